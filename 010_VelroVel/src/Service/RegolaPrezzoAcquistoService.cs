/*
 * Looks up the purchase price rule that applies to an article or a supplier and returns the first
 * matching row as a DTOOutputGetRegolaPrezzo. If no row matches, it returns a default result with
 * IdListino -999. GetRegolaPrezzo first reads the article and its default supplier through the ORM
 * context, then closes that context. It then opens a plain SqlConnection on the same connection
 * string, lets QuerySQLRegoleArticolo or QuerySQLRegoleCliente fill in the command text and
 * parameters, and hands the first row to FillOutput. The query builders leave CommandType to the
 * caller, which sets it before executing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class RegolaPrezzoAcquistoService : BaseDALService
    {
        public RegolaPrezzoAcquistoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public DTOOutputGetRegolaPrezzo GetRegolaPrezzo(DTOInputGetRegolaPrezzoAcquisto dtoInputGetRegolaPrezzoAcquisto)
        {
            if (dtoInputGetRegolaPrezzoAcquisto == null)
            {
                throw new FwkException("L'input della funzione non è valorizzato", (int)EnumeratoriDTO.EnumErrorDtoService.NoInputEntered);
            }

            int? idFornitorePredefinitoArticolo = null;
            tabArticoli tabArticolo = null;

            // The context is disposed before any SQL runs, so the article entity and the default
            // supplier id are kept in locals for the query builder.
            using (var velroVelModelContext = GetVelroVelModelContext())
            {
                if (dtoInputGetRegolaPrezzoAcquisto.IdArticolo != null)
                {
                    tabArticolo = velroVelModelContext.tabArticoli
                        .FirstOrDefault(x => x.idArticolo == dtoInputGetRegolaPrezzoAcquisto.IdArticolo);
                    // An IdArticolo with no matching row throws ARTProCodeNotFound instead of
                    // falling back to the supplier or default branch.
                    if (tabArticolo == null)
                    {
                        throw new FwkException("Articolo non trovato. Id/Barcode: {0}",
                            (int)EnumeratoriDTO.EnumErrorDtoService.ARTProCodeNotFound);
                    }

                    // Only a supplier link flagged Predefinito counts. If there is none, the id
                    // stays null and is bound as DBNull. Since idFornitore = NULL is never true in
                    // SQL, only rules whose idFornitore is null or -1 can then match.
                    var fornitoreArticoloPredefinito = velroVelModelContext.TabArticoliFornitori.FirstOrDefault(x => x.IdArticolo == dtoInputGetRegolaPrezzoAcquisto.IdArticolo && x.Predefinito);
                    idFornitorePredefinitoArticolo = fornitoreArticoloPredefinito?.IdFornitore;
                }
            }

            if (dtoInputGetRegolaPrezzoAcquisto.IdArticolo != null)
            {
                using (var connection = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
                {
                    connection.Open();
                    using (var regoleArticoloCommand = connection.CreateCommand())
                    {
                        QuerySQLRegoleArticolo(dtoInputGetRegolaPrezzoAcquisto, regoleArticoloCommand, idFornitorePredefinitoArticolo, tabArticolo);
                        regoleArticoloCommand.CommandType = CommandType.Text;
                        using (SqlDataReader reader = regoleArticoloCommand.ExecuteReader())
                        {
                            //Lettura 
                            while (reader.Read())
                            {
                                // The return inside the loop means only the first row in the
                                // query's ORDER BY is used. With no rows, execution falls through
                                // to the default result.
                                return FillOutput(reader, "Acquisto - Listino per articolo");
                            }
                        }
                    }
                }
            }
            else if (dtoInputGetRegolaPrezzoAcquisto.IdFornitore != null)
            {
                using (var connection = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
                {
                    connection.Open();
                    using (var regoleClienteCommand = connection.CreateCommand())
                    {
                        QuerySQLRegoleCliente(dtoInputGetRegolaPrezzoAcquisto, regoleClienteCommand);
                        regoleClienteCommand.CommandType = CommandType.Text;
                        using (SqlDataReader reader = regoleClienteCommand.ExecuteReader())
                        {
                            //Lettura 
                            while (reader.Read())
                            {
                                // The supplier query has no ORDER BY, so the server decides which
                                // matching row comes first.
                                return FillOutput(reader, "Acquisto - Listino per fornitore");
                            }
                        }
                    }
                }
            }

            // This is reached when neither id is given or when no rule row matched. Only IdListino
            // and Info are set; all other output fields keep their defaults.
            return new DTOOutputGetRegolaPrezzo
                       {
                           IdListino = -999,
                           Info =  "Acquisto - Listino Predefinito"
                       };
        }

        /// <summary>
        /// Selects rules with TipoRegola 'C' whose idCliente equals the given IdFornitore,
        /// excluding rows whose idListino is -999.
        /// </summary>
        private static void QuerySQLRegoleCliente(
           DTOInputGetRegolaPrezzoAcquisto dtoInputGetRegolaPrezzoVendita, 
           SqlCommand regoleClienteCommand)
        {
            regoleClienteCommand.CommandText = @"  SELECT  idListino, idScontoListini, Sconto1, Sconto2, Sconto3, Sconto4
                                                                FROM tabRegolePrezziVendita
                                                                WHERE idCliente= @idCliente and TipoRegola='C' and idListino <> -999";

            
            regoleClienteCommand.Parameters.Add("@idCliente", SqlDbType.Int);
            regoleClienteCommand.Parameters["@idCliente"].Value = (object)dtoInputGetRegolaPrezzoVendita.IdFornitore ?? DBNull.Value;
        }

        /// <summary>
        /// Copies the reader's current row into a new DTO. A DBNull column leaves the matching
        /// property at its default. The casts are unboxing casts, so they succeed only when the
        /// column's runtime type is exactly int or double.
        /// </summary>
        private static DTOOutputGetRegolaPrezzo FillOutput(SqlDataReader reader, string info)
        {
            var dtoOutput = new DTOOutputGetRegolaPrezzo
                                {
                                    Info = info
                                };


            object idListinoOutput = reader["idListino"];
            if (idListinoOutput != DBNull.Value)
            {
                dtoOutput.IdListino = (int)idListinoOutput;
            }

            object idScontoListiniOutput = reader["idScontoListini"];
            if (idScontoListiniOutput != DBNull.Value)
            {
                // A value of 1 maps to Sconto and any other non-null value maps to Ricarico; for
                // example, 0 or 2 both give Ricarico.
                dtoOutput.ScontoRicarico = (int)idScontoListiniOutput == 1 ? EnumeratoriDTO.ScontoRicarico.Sconto : EnumeratoriDTO.ScontoRicarico.Ricarico;
            }

            object sconto1Output = reader["Sconto1"];
            if (sconto1Output != DBNull.Value)
            {
                dtoOutput.Sconto1 = (double)sconto1Output;
            }

            object sconto2Output = reader["Sconto2"];
            if (sconto2Output != DBNull.Value)
            {
                dtoOutput.Sconto2 = (double)sconto2Output;
            }

            object sconto3Output = reader["Sconto3"];
            if (sconto3Output != DBNull.Value)
            {
                dtoOutput.Sconto3 = (double)sconto3Output;
            }

            object sconto4Output = reader["Sconto4"];
            if (sconto4Output != DBNull.Value)
            {
                dtoOutput.Sconto4 = (double)sconto4Output;
            }

            object importoOutput = reader["Importo"];
            if (importoOutput != DBNull.Value)
            {
                dtoOutput.Importo = (double)importoOutput;
            }

            object imponibileOutput = reader["Imponibile"];
            if (imponibileOutput != DBNull.Value)
            {
                dtoOutput.Imponibile = (double)imponibileOutput;
            }

            return dtoOutput;
        }

        /// <summary>
        /// Builds a query over rules with idListino -999. Every dimension of the rule must either
        /// equal the article's value or be a wildcard, which means null or -1. The ORDER BY then
        /// decides which of the matching rules wins.
        /// </summary>
        private void QuerySQLRegoleArticolo(
                   DTOInputGetRegolaPrezzoAcquisto dtoInputGetRegolaPrezzoAcquisto,
                   SqlCommand regoleArticoloCommand,
                   int? idFornitorePredefinitoArticolo,
                   tabArticoli tabArticolo)
        {
            // Each dimension follows the same pattern. For example, an article whose idFamiglia is
            // 5 matches rules with idReparto 5, null or -1, and never matches a rule with
            // idReparto 7.
            regoleArticoloCommand.CommandText = @"  SELECT  idListino, idScontoListini, 
                                                                        Sconto1, Sconto2, Sconto3, Sconto4, TipoRegola, 
                                                                        datainizio, datafine, Importo, Imponibile
                                                                FROM tabRegolePrezziVendita 
                                                                WHERE   idListino = -999
                                                                        and (idCliente= @idCliente or idCliente =-1 or idCliente Is Null)
                                                                        and (idFornitore = @idFornitorePredefinito  or idFornitore Is Null or idFornitore =-1)
                                                                        and (idReparto = @idReparto or idReparto Is Null or idReparto =-1)
                                                                        and (IdSottoReparto = @idSottoReparto or IdSottoReparto Is Null or IdSottoReparto =-1)
                                                                        and (IdCategoria = @idCategoria or IdCategoria Is Null OR IdCategoria =-1)
                                                                        and (IdSottoCategoria = @idSottoCategoria  or IdSottoCategoria Is Null or IdSottoCategoria = -1)
                                                                        and (idProduttore = @idProduttore or idProduttore Is Null or idProduttore =-1)
                                                                        and (idArticolo = @idArticolo or idArticolo Is Null or idArticolo =-1)
                                                                        and (idCli_Categoria = @idCategoriaAttivita or idCli_Categoria Is Null or idCli_Categoria =-1)
                                                                        and (idCli_Settore = @idAttivita or idCli_Settore Is Null or idCli_Settore =-1)";

            // With fidelity requested, only rules flagged isClienteFidelity=1 qualify. Otherwise
            // only rules with that flag null or 0 qualify, so the two sets never overlap.
            if (dtoInputGetRegolaPrezzoAcquisto.IsApplyFidelity )
            {
                regoleArticoloCommand.CommandText += " and isClienteFidelity=1";
            } else
            {
                regoleArticoloCommand.CommandText += " and (isClienteFidelity is null or isClienteFidelity=0)";
            }

            // Both quantity bounds are inclusive. For example, qta 10 matches a rule with quantita
            // 5 and quantitaMassima 20, and also matches a rule with quantita 10. For season
            // fields, an empty string or null acts as the wildcard.
            regoleArticoloCommand.CommandText += @"    and (quantita <= @qta or quantita Is Null )
                                                            and (quantitaMassima >= @qta or quantitaMassima Is Null or quantitaMassima =-1 )
                                                            and (Stagione_Anno= @anno or Stagione_Anno=''  or Stagione_Anno is null)
                                                            and (Stagione_Periodicita= @periodicita or Stagione_Periodicita=''  or Stagione_Periodicita is null)";

            regoleArticoloCommand.Parameters.Add("@idCliente", SqlDbType.Int);
            // The supplier id is compared against the rule's idCliente column, not its idFornitore
            // column.
            regoleArticoloCommand.Parameters["@idCliente"].Value = (object)dtoInputGetRegolaPrezzoAcquisto.IdFornitore ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idFornitorePredefinito", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idFornitorePredefinito"].Value = (object)idFornitorePredefinitoArticolo ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idReparto", SqlDbType.Int);
            // The article's idFamiglia and idSottoFamiglia feed the rule's idReparto and
            // IdSottoReparto filters.
            regoleArticoloCommand.Parameters["@idReparto"].Value = (object)tabArticolo?.idFamiglia ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idSottoReparto", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idSottoReparto"].Value = (object)tabArticolo?.idSottoFamiglia ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idCategoria", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idCategoria"].Value = (object)tabArticolo?.IdCategoria ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idSottoCategoria", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idSottoCategoria"].Value = (object)tabArticolo?.IdSottoCategoria ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idProduttore", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idProduttore"].Value = (object)tabArticolo?.IdProduttore ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idArticolo", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idArticolo"].Value = (object)dtoInputGetRegolaPrezzoAcquisto.IdArticolo ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idCategoriaAttivita", SqlDbType.Int);
            // These two parameters are always DBNull, so only rules that leave idCli_Categoria and
            // idCli_Settore null or -1 can match.
            regoleArticoloCommand.Parameters["@idCategoriaAttivita"].Value = DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@idAttivita", SqlDbType.Int);
            regoleArticoloCommand.Parameters["@idAttivita"].Value = DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@qta", SqlDbType.Decimal);
            // If Quantity is null, the comparisons with @qta are unknown. Only rules with a null
            // quantita and a null or -1 quantitaMassima then match.
            regoleArticoloCommand.Parameters["@qta"].Value = (object)dtoInputGetRegolaPrezzoAcquisto.Quantity ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@anno", SqlDbType.NVarChar);
            // Unlike the parameters above, this line and the next dereference tabArticolo without
            // the ?. operator. The only caller passes a non-null article whenever IdArticolo is
            // set.
            regoleArticoloCommand.Parameters["@anno"].Value = (object)tabArticolo.Stagione_Anno ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@periodicita", SqlDbType.NVarChar);
            regoleArticoloCommand.Parameters["@periodicita"].Value = (object)tabArticolo.Stagione_Periodicita ?? DBNull.Value;

            // This text is appended after parameters were added. That order is harmless because
            // parameters bind by name.
            regoleArticoloCommand.CommandText += @"    and (isAttiva = 1) 
                                                            and (DataInizio is null or DataInizio <= @dataInizio)
                                                            and (DataFine is null or DataFine >= @dataFine)";            
            // Only when both dates are missing are they set to today, and they are written back
            // onto the caller's input DTO. If just one date is missing, it binds as DBNull and
            // that condition then matches only rules whose column is null.
            if (!dtoInputGetRegolaPrezzoAcquisto.DataInizio.HasValue )
            {
                if (!dtoInputGetRegolaPrezzoAcquisto.DataFine.HasValue)
                {
                    dtoInputGetRegolaPrezzoAcquisto.DataInizio = DateTime.Now.Date;
                    dtoInputGetRegolaPrezzoAcquisto.DataFine = DateTime.Now.Date;
                }                 
            }

            regoleArticoloCommand.Parameters.Add("@dataInizio", SqlDbType.DateTime);
            regoleArticoloCommand.Parameters["@dataInizio"].Value = (object)dtoInputGetRegolaPrezzoAcquisto.DataInizio ?? DBNull.Value;

            regoleArticoloCommand.Parameters.Add("@dataFine", SqlDbType.DateTime);
            regoleArticoloCommand.Parameters["@dataFine"].Value = (object)dtoInputGetRegolaPrezzoAcquisto.DataFine ?? DBNull.Value;

            // Without AttivaBestOffer, the most specific rule wins. In SQL Server, nulls sort last
            // under DESC, and -1 sorts below any positive id. With AttivaBestOffer, rows are
            // ranked by Importo, then Imponibile, then the sum of the four discounts. That sum is
            // null if any discount is null.
            if (!OptionManagerService.AttivaBestOffer.OptionValue)
            {
                regoleArticoloCommand.CommandText += " ORDER BY idArticolo DESC , Quantita DESC,QuantitaMassima DESC , idCategoria DESC , idSottoCategoria DESC , idReparto DESC , idSottoReparto DESC , idProduttore DESC, idFornitore DESC, Stagione_Anno DESC,Stagione_Periodicita DESC, idCli_Settore DESC, idCli_Categoria DESC , idCliente DESC,isClienteFidelity DESC";
            } else
            {
                regoleArticoloCommand.CommandText += " ORDER BY importo DESC,Imponibile DESC , (sconto1 + sconto2 + sconto3 + sconto4) DESC";
            }
        }
    }
}
