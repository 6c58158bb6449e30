/*
 * Decodes a scale-printed barcode with a stored layout: it cuts the article code and either a
 * weight or a price field out of the scan, scales that field by its decimal digits, then resolves
 * the code to a stored barcode and article id. Weight labels set the quantity and are done. Price
 * labels set the price and wait for user interaction, unless the article allows manual quantity
 * and has a nonzero default selling price; then quantity is derived from the price and the step is
 * marked Gestito.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public class CaricaPesoFromBarcodeBilancia : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.CaricaPesoDaBarcode;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // The layout record is chosen by entita.idBarcodePesoStruct; without one, the entity
            // is marked InErrore and no user message is set.
            BarcodePesoStructService serv = new BarcodePesoStructService(OptionManagerIdentifier, true);
            var r = serv.GetById(entita.idBarcodePesoStruct);
            if (r == null)
            {
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                return null;
            }

            var bc = entita.Barcode;
            var idarticolo = 0.0;
            var datastring = "";
            // Layout positions are 1-based, hence the -1: start 3 with length 5 on 2012345012349
            // yields 12345. The original scan stays in bc for the field cut below.
            entita.Barcode = bc.Substring(r.codiceArticolo_inizio - 1, r.codiceArticolo_Lunghezza);
            if (r.TipobcBilancia == TipoBarcodeBilancia.Peso)
            {
                datastring = bc.Substring(r.pesata_inizio - 1, r.pesata_lunghezza);
            }
            else
            {
                datastring = bc.Substring(r.prezzo_inizio - 1, r.prezzo_lunghezza);
            }

            // idarticolo receives the weight or price field, not an article id. A field that does
            // not parse leaves quantity and price unchanged; otherwise 01234 with 3 decimals
            // becomes 1234 / 10^3 = 1.234.
            if (double.TryParse(datastring, out idarticolo))
            {
                var numerodecimali = 0;
                numerodecimali = r.TipobcBilancia == TipoBarcodeBilancia.Prezzo ? r.prezzo_numeroCifreDecimali : r.pesata_numeroCifreDecimali;
                if (r.TipobcBilancia == TipoBarcodeBilancia.Peso)
                {
                    entita.Quantita = Math.Round(idarticolo / Math.Pow(10, numerodecimali), numerodecimali);
                }
                else
                {
                    entita.Prezzo = Math.Round(idarticolo / Math.Pow(10, numerodecimali), numerodecimali);
                }
            }
            // The extracted code is matched against either the PLU code or the article code as
            // text.
            bc = entita.Barcode;
            var dbRecordBarcode =
                Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.tabArticoli.CodicePluBilancia == bc || x.tabArticoli.CodiceArticolo.ToString() == bc)
                    .FirstOrDefault();
            if (dbRecordBarcode == null)
            {
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                entita.UserMessage = "Il Codice PLU non è stato trovato nell'anagrafica";
                return null;
            }
            else
            {
                entita.Barcode = dbRecordBarcode.BarCode;
                entita.idArticolo = dbRecordBarcode.idArticolo;
            }
            // Price labels default to needing user interaction; only the manual-quantity branch
            // below can settle them automatically.
            if (r.TipobcBilancia == TipoBarcodeBilancia.Prezzo)
            {
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            }
            if (r.TipobcBilancia == TipoBarcodeBilancia.Prezzo)
            {
                var dbRecordArticolo =
                Utilities.GetArticoloByCondition(PreProcessor._dbPos,
                    x => x.idArticolo == dbRecordBarcode.idArticolo)
                        .FirstOrDefault();
                if (dbRecordArticolo.QuantitaManuale)
                {
                    var dbprezzo =
                    Utilities.GetPrezzoVenditaPredefinitoByCondition(PreProcessor._dbPos,
                        x => x.IdArticolo == dbRecordArticolo.idArticolo)
                        .FirstOrDefault();
                    if ((dbprezzo != null) && (dbprezzo.PrezzoVendita.GetValueOrDefault(0) != 0))
                    {
                        // Quantity is label price over unit price, rounded to 5 decimals: 3.50 /
                        // 14.00 = 0.25. The price is then replaced by the unit price.
                        entita.Quantita = Math.Round((entita.Prezzo / dbprezzo.PrezzoVendita.Value), 5);
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
                        entita.Prezzo = dbprezzo.PrezzoVendita.Value;
                    }
                }
            }


            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }
    }
}
