/*
 * Converts between promotion-detail records and the flat rows of a spreadsheet, in both
 * directions, for import and export of promotion offers. Export goes through Convert, which opens
 * a database context for each row and looks up the article code, barcode and promotion-type
 * description. Import goes through ValidateAll, which checks each row with DtoValidation and
 * rejects duplicates. The rows that pass can then be handed to InsertAll. Every lookup and write
 * goes through the OffertaPromozioneDettaglioService built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Documento;

namespace VelroVel.Service
{
    public class OffertaPromozioneExcel : BaseDALService, IService<DTOOffertaPromozioneExcel>
    {
        /// <summary>
        /// Supplies the promotion types, the mandatory-field rules, the duplicate check and the
        /// write. It is created in the constructor, so every method depends on it.
        /// </summary>
        private OffertaPromozioneDettaglioService OffertaPromozioneDettaglioService;

        public List<DTOOffertaPromozioneExcel> Convert(List<DTOOffertaPromozioneDettaglio> dettagli)
        {
            // Each element goes through the single-row overload, so a list of N details opens N
            // contexts and reads the promotion types N times.
            return dettagli.Select(Convert).ToList();
        }

        public DTOOffertaPromozioneExcel Convert(DTOOffertaPromozioneDettaglio datoin)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                var tipiPromo = OffertaPromozioneDettaglioService.GetTipiPromo();
                var datoOut = new DTOOffertaPromozioneExcel();

                // When the detail carries no barcode, the first barcode whose article and all
                // three variant ids match is used, or null if none matches.
                if (string.IsNullOrEmpty(datoin.barcode))
                {
                    datoOut.Barcode = ctx.GetBarcodeByCondition(x => x.idArticolo == datoin.idArticolo && x.idVariante1 == datoin.idVariante1 && x.idVariante2 == datoin.idVariante2 && x.idVariante3 == datoin.idVariante3).FirstOrDefault()?.BarCode;
                }

                datoOut.CodiceArticolo = ctx.tabArticoli.FirstOrDefault(x => x.idArticolo == datoin.idArticolo)?.CodiceArticolo;
                datoOut.TipoApplicazione = datoin.TipoApplicazione.GetDescription();
                // The detail stores the type as an int, so the enum id is cast before comparing;
                // an unknown id gives a null description.
                datoOut.TipoPromozione = tipiPromo.FirstOrDefault(x => (int)x.idTipoPromo == datoin.idTipoPromo)?.Descrizione;
                datoOut.CodicePaniere = datoin.CodicePaniere;

                if (datoin.TipoApplicazione == TipoApplicazionePromo.ArticoloScadenza)
                {
                    // The "d" format is the short date pattern of the current culture, so the
                    // exported text depends on the machine's locale.
                    datoOut.DataScadenza = datoin.DataScadenza.ToString("d");
                }

                datoOut.PaghiN = datoin.PaghiN;
                datoOut.PrendiM = datoin.PrendiM;
                datoOut.PrezzoImposto = datoin.PrezzoImposto;
                datoOut.ScontoPercentuale = datoin.ScontoPercentuale;
                datoOut.QuantitaMassima = datoin.QuantitaMassima;

                return datoOut;
            }
        }

        /// <summary>
        /// Turns one spreadsheet row into an importable detail, or throws ArgumentException with a
        /// user-facing message at the first rule the row breaks. The checks run in order: promotion
        /// type, then barcode or article code, then application type, then expiry date, then
        /// mandatory fields.
        /// </summary>
        private DTOOffertaPromozioneDettaglio DtoValidation(DTOOffertaPromozioneExcel datoin)
        {
            var datoOut = new DTOOffertaPromozioneDettaglio();
            var tipiPromo = OffertaPromozioneDettaglioService.GetTipiPromo();

            // The promotion type is matched case-insensitively with the invariant culture, so
            // "sconto" and "SCONTO" find the same type.
            var tipoPromo = tipiPromo.FirstOrDefault(x => x.Descrizione.Equals(datoin.TipoPromozione, StringComparison.InvariantCultureIgnoreCase));

            if (tipoPromo == null)
            {
                throw new ArgumentException($"Il campo TipoPromo deve avere uno dei seguenti valori: \r\n" +
                                            $"{string.Join("\r\n", tipiPromo.Select(x => x.Descrizione).ToList())}");
            }

            datoOut.idTipoPromo = (int)tipoPromo.idTipoPromo;

            using (var ctx = GetVelroVelModelContext())
            {
                // A row is accepted if its barcode exists, or else if its article code exists;
                // when neither is found it is rejected.
                if (!ctx.tabBarcode.Any(x => x.BarCode == datoin.Barcode))
                { //se non ho barcode
                    if (!ctx.tabArticoli.Any(x => x.CodiceArticolo == datoin.CodiceArticolo))
                    {
                        throw new ArgumentException("Codice Articolo o Barcode devono essere valorizzati");
                    }
                }

                string codiceArticolo = datoin.CodiceArticolo;
                string barcode = datoin.Barcode;

                if (string.IsNullOrEmpty(codiceArticolo))
                {
                    // A missing article code is taken from the article linked to the barcode.
                    codiceArticolo = ctx.tabBarcode.FirstOrDefault(x => x.BarCode.Equals(datoin.Barcode))
                        ?.tabArticoli.CodiceArticolo;
                }

                if (string.IsNullOrEmpty(barcode))
                {
                    // A missing barcode is taken from the first barcode of the resolved article.
                    // For a variant-based application, the variant ids of that barcode are the
                    // ones used.
                    barcode = ctx.GetBarcodeByCondition(x => x.tabArticoli.CodiceArticolo.Equals(codiceArticolo))
                        .Select(x => x.BarCode).FirstOrDefault();
                }

                //Se sono qui c'è uno dei due che ci dice il codice articolo (codice del padre +varianti) 



                var enumValori = Enum.GetValues(typeof(TipoApplicazionePromo)).Cast<TipoApplicazionePromo>().ToList();

                // Unlike the promotion type, the application type must equal an enum description
                // exactly, including case.
                if (!enumValori.Any(x => x.GetDescription().Equals(datoin.TipoApplicazione)))
                {
                    throw new ArgumentException($"TipoApplicazione deve avere uno dei seguenti valori: \r\n{string.Join("\r\n", enumValori.Select(x => x.GetDescription()).ToList())}");
                }

                TipoApplicazionePromo enType = enumValori.FirstOrDefault(x => x.GetDescription().Equals(datoin.TipoApplicazione));

                DateTime tempData = DateTime.MinValue;
                // The date is parsed with the current culture and is required only for
                // ArticoloScadenza; for other types tempData stays at MinValue.
                if (enType == TipoApplicazionePromo.ArticoloScadenza && !DateTime.TryParse(datoin.DataScadenza, out tempData))
                {
                    throw new ArgumentException($"la Data di scadenza deve essere valorizzata");
                }

                // The ids below come from the barcode resolved above. If no barcode row exists
                // they fall back to -1.
                var dbBarcode = ctx.GetBarcodeByCondition(x => x.BarCode.Equals(barcode)).FirstOrDefault();

                switch (enType)
                {
                    case TipoApplicazionePromo.ArticoloVariante:
                        datoOut.idArticolo = dbBarcode?.idArticolo ?? -1;
                        datoOut.idVariante1 = dbBarcode?.idVariante1 ?? -1;
                        datoOut.idVariante2 = dbBarcode?.idVariante2 ?? -1;
                        datoOut.idVariante3 = dbBarcode?.idVariante3 ?? -1;
                        break;
                    case TipoApplicazionePromo.ArticoloScadenza:
                        datoOut.idArticolo = dbBarcode?.idArticolo ?? -1;
                        datoOut.idVariante1 = dbBarcode?.idVariante1 ?? -1;
                        datoOut.idVariante2 = dbBarcode?.idVariante2 ?? -1;
                        datoOut.idVariante3 = dbBarcode?.idVariante3 ?? -1;
                        datoOut.DataScadenza = tempData;
                        break;
                    // For a barcode-based application, only the barcode is set; the article and
                    // variant ids keep their defaults.
                    case TipoApplicazionePromo.Barcode:
                        datoOut.barcode = dbBarcode?.BarCode;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            #region V1
            // These field types are already handled above, or are not checked here, so they are
            // removed from the mandatory-field check.
            var escludi = new List<TipoCampoPromo>()
            {
                TipoCampoPromo.Barcode,
                TipoCampoPromo.Stringa,
                TipoCampoPromo.TipoApplicazione,
                TipoCampoPromo.TipoPromo
            };
            #endregion

            var campiTocheck = Enum.GetValues(typeof(TipoCampoPromo))
                .Cast<TipoCampoPromo>().Except(escludi).ToList();

            // Only visible fields of the remaining types count, as defined for this promotion
            // type. For example, a type requiring PrezzoImposto rejects a row whose PrezzoImposto
            // is empty.
            foreach (var campiObbligatori in OffertaPromozioneDettaglioService.getCampiObbligatori(tipoPromo.idTipoPromo)
                .Where(x => x.isVisible && campiTocheck.Contains(x.type)))
            {
                if (string.IsNullOrEmpty(datoin.getValore(new DTOCampiObbligatoriPromo()
                {
                    NomeCampo = campiObbligatori.NomeCampo
                })))
                {
                    throw new ArgumentException($"Il campo " +
                                                $" {campiObbligatori.NomeCampo} deve essere valorizzato per le promozioni di tipo {tipoPromo.Descrizione}");
                }

                // The value is read from the row by the field's name and copied onto the detail as
                // text, leaving setValore to convert it.
                var valore = datoin.GetPropertyValue(campiObbligatori.NomeCampo)?.ToString();
                datoOut.setValore(campiObbligatori, valore);
            }

            return datoOut;
        }
        public OffertaPromozioneExcel(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            OffertaPromozioneDettaglioService = new OffertaPromozioneDettaglioService(OptionManagerIdentifier);
        }

        /// <summary>
        /// Builds one result per input row, in input order. A failing row does not stop the others:
        /// its exception is stored in ErroriDiValidazione.
        /// </summary>
        public List<EsitoValidazioneDTOOffertaPromozioneExcel> ValidateAll(List<DTOOffertaPromozioneExcel> dati, int idTestataPromo)
        {
            var esitosGlobale = new List<EsitoValidazioneDTOOffertaPromozioneExcel>();

            foreach (var riga in dati)
            {
                var esito = new EsitoValidazioneDTOOffertaPromozioneExcel();
                try
                {
                    // The row is stored before validating, so even a rejected row is reported with
                    // its data.
                    esito.Dettaglio = riga;
                    var dettaglioImportabile = DtoValidation(riga);
                    esito.DettaglioImportabile = dettaglioImportabile;

                    // A row that validates but matches a detail already in this promotion header
                    // is turned into an error as well.
                    if (OffertaPromozioneDettaglioService.EsisteDettaglioIdentico(idTestataPromo, string.Empty, dettaglioImportabile))
                    {
                        throw new Exception("L'articolo con codice  " + riga.CodiceArticolo + " Esiste già in questa promozione");
                    }

                }
                catch (Exception excp)
                {
                    esito.ErroriDiValidazione = excp;
                }

                esitosGlobale.Add(esito);
            }

            return esitosGlobale;
        }

        /// <summary>
        /// Writes each detail as given, one call per detail. It does no validation itself, so
        /// callers pass details that have already passed ValidateAll.
        /// </summary>
        public void InsertAll(List<DTOOffertaPromozioneDettaglio> dettaglios, int idTestataPromo)
        {
            foreach (var dettaglio in dettaglios)
            {
                OffertaPromozioneDettaglioService.SetDettaglioPromo(idTestataPromo, string.Empty, dettaglio);
            }
        }

        #region single transactions

        public int? Insert(DTOOffertaPromozioneExcel dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOOffertaPromozioneExcel dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOOffertaPromozioneExcel GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOOffertaPromozioneExcel> GetAll()
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
