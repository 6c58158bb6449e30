/*
 * Fills an acquired-barcode entry from its article in the same way as CaricaDatiArticolo, with
 * extra rules for the till description. The description prefers DescrizioneCassa and falls back to
 * Descrizione. When an option is on, the article's VAT code is appended between a configured
 * prefix and postfix. Extra text from GetStringaDatiUlteriori is then added. That helper reads one
 * row of AdditionalDataByProductId from the company database for the entry's idArticolo. It fills
 * a configured template by replacing each $column_value$ placeholder with that column's formatted
 * value and each $CRLF$ with a line break.
 */
using System.Linq.Expressions;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace VelroVel.Service.Documento
{
    public class CaricaDatiArticoloPuntoCassa : BaseOperazioneTrasformazione
    {
        public override List<DTO.DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(
            ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override List<DTO.DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(
            ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            var bc = entita.Barcode;
            var barcode = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc).FirstOrDefault();
            if (barcode == null) return null;
            var articolo = barcode.tabArticoli;
            if (articolo == null) return null;

            if (string.IsNullOrEmpty(entita.Descrizione))
            {
                entita.Descrizione = articolo.DescrizioneCassa;
            }
            // This second check also replaces a blank or whitespace-only description with
            // Descrizione, whether the blank came from the entry or from DescrizioneCassa.
            if (string.IsNullOrEmpty(entita.Descrizione) || entita.Descrizione.Trim() == "")
            {
                entita.Descrizione = articolo.Descrizione;
            }
            // For example, with prefix "IVA ", an empty postfix and CodiceIva 22, "PENNA" becomes
            // "PENNA IVA 22".
            if (PreProcessor.GestoreOpzioni.PrintAliquotavenditaProdotti.OptionValue)
            {
                entita.Descrizione = entita.Descrizione + " " + PreProcessor.GestoreOpzioni.PrefissoPrintAliquotaVendita +
                                     articolo.CodiceIva +
                                     PreProcessor.GestoreOpzioni.PostfissoPrintAliquotaVendita;
            }

            // The helper returns either an empty string or text that starts with a space, so
            // appending it unconditionally is harmless.
            entita.Descrizione = entita.Descrizione + GetStringaDatiUlteriori(entita);
            
            if (string.IsNullOrEmpty(entita.CodiceArticolo))
            {
                entita.CodiceArticolo = articolo.CodiceArticolo;
            }
            if (entita.ArticoloDaStampare)
            {
                entita.ArticoloDaStampare = !(articolo.ScontriniNonStampare.HasValue &&
                                              articolo.ScontriniNonStampare.Value);
            }
            if (entita.idReparto < 0)
            {
                if (articolo.idFamiglia.HasValue)
                {
                    entita.idReparto = articolo.idFamiglia.Value;
                }
            }
            entita.idArticolo = articolo.idArticolo;
            return null;
        }

        /// <summary>
        /// Returns an empty string unless the option is on, the template is non-empty and the
        /// company context uses a SqlConnection. Otherwise it returns the filled template with a
        /// leading space.
        /// </summary>
        private string GetStringaDatiUlteriori(DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            if (!PreProcessor.GestoreOpzioni.AppendDatiUlterioriToDescription.OptionValue)
                return string.Empty;

            var query = PreProcessor.GestoreOpzioni.AppendDatiUlterioriToDescription_TagString.OptionValue;
            if (string.IsNullOrEmpty(query))
                return string.Empty;

            var sqlConn = PreProcessor._dbAzienda.Database.Connection as SqlConnection;
            if (sqlConn == null)
                return string.Empty;
            using (var cmd = new SqlCommand("select * from [due_prd].[AdditionalDataByProductId] where idarticolo = @idarticolo", sqlConn))
            {
                cmd.Parameters.AddWithValue("@idarticolo", entita.idArticolo);

                // apro la connessione
                if (sqlConn.State != ConnectionState.Open)
                    sqlConn.Open();
                // eseguo la query
                var reader = cmd.ExecuteReader();
                // Only the first row is used. If there is none, result is false and every column's
                // placeholder becomes empty.
                var result = reader.Read();
                // The loop runs over all columns even without a row, so no $column_value$
                // placeholder for a returned column survives.
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    var fieldName = reader.GetName(i);
                    var fieldValue = reader.GetValue(i);
                    var fieldType = reader.GetFieldType(i);
                    var stringToWrite = "";
                    if (result)
                    {
                        if (!reader.IsDBNull(i))
                        {
                            switch (Type.GetTypeCode(fieldType))
                            {
                                case TypeCode.Byte:
                                case TypeCode.SByte:
                                case TypeCode.UInt16:
                                case TypeCode.UInt32:
                                case TypeCode.UInt64:
                                case TypeCode.Int16:
                                case TypeCode.Int32:
                                case TypeCode.Int64:
                                case TypeCode.Decimal:
                                case TypeCode.Double:
                                case TypeCode.Single:
                                    stringToWrite = fieldValue.ToString();
                                    break;
                                case TypeCode.Boolean:
                                    // Booleans are written as "Si" or "No".
                                    stringToWrite = (bool)fieldValue ? "Si" : "No";
                                    break;
                                case TypeCode.DateTime:
                                    // Dates keep only day/month/year; the time part is dropped.
                                    stringToWrite = reader.GetDateTime(i).ToString("dd/MM/yyyy");
                                    break;
                                default:
                                    stringToWrite = fieldValue.ToString();
                                    break;
                            }
                        }
                        else
                        {
                            stringToWrite = "";
                        }
                    }
                    else
                    {
                        stringToWrite = "";
                    }
                    // Matching ignores case. For example, for column Colore with value Rosso,
                    // "Col: $COLORE_value$" becomes "Col: Rosso". Placeholders that name columns
                    // not returned stay in the text.
                    query = Regex.Replace(query, @"\$" + fieldName + "_value" + @"\$", stringToWrite,
                        RegexOptions.IgnoreCase);
                }

                reader.Close();
            }

            if (!string.IsNullOrEmpty(query))
            {
                // Any $CRLF$ in any case becomes a CR LF pair.
                query = Regex.Replace(query, @"\$CRLF\$", "\r\n",
                    RegexOptions.IgnoreCase); // Scrittura/Sostituzione caratteri speciali
            }

            if (!string.IsNullOrEmpty(query))
                return " " + query;
            
            return string.Empty;
        }


        public override DTO.DTOOperazioneInterazioneBarcode StrategiaRisoluzione(
            ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } =
            EnumTipoOperazioneTrasformazioneBarcode.CaricaDatiArticolo;
    }
}
