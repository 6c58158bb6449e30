/*
 * Defines the barcode transformation steps: an abstract base plus concrete steps, each tagged with
 * a TipoOperazione value, that check or fill a scanned entry. Each step offers three entry points.
 * OperazioneAutomatica runs without the user. StrategiaRisoluzione builds the question to show.
 * ElaboraRispostaRicevuta applies the user's answer. Steps work by mutating the entry passed by
 * ref (quantity, price, discounts, UserMessage, ProssimaOperazione.Stato), and every concrete
 * method shown here returns null or throws. SetProcessor must be called before any step runs,
 * because the database contexts, warehouse and options are all read through the stored
 * PreProcessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Linq.Expressions;

using Tipi = VelroVel.DTO.EnumeratoriDTO.EnumTipoOperazioneTrasformazioneBarcode;

namespace VelroVel.Service.Documento
{
    public abstract class BaseOperazioneTrasformazione : ElaboratoreRisultati, IOperazioneTrasformazione
    {
        public abstract List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita);

        public abstract DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita);

        public abstract List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita);

        public abstract Tipi TipoOperazione
        {
            get;
        }

        /// <summary>
        /// Stores the preprocessor and copies its identifier, so that idUtente and the services
        /// built from OptionManagerIdentifier share its context. It returns the same instance so
        /// the call can be chained.
        /// </summary>
        public IOperazioneTrasformazione SetProcessor(BaseBarcodePreprocessorService preprocessor)
        {
            PreProcessor = preprocessor;
            OptionManagerIdentifier= preprocessor.OptionManagerIdentifier;
            return this;

        }

        /// <summary>
        /// Expiry barcodes of the entry's article with stock in the current warehouse, earliest
        /// expiry first (the FEFO order the sale split relies on).
        /// </summary>
        protected List<DTOSelezioneBarcode> getScadenzeDisponibili(DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            // The article comes from the company tabBarcode row for the scanned code, falling back
            // to entita.idArticolo when no row matches.
            int idArticolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.idArticolo ?? entita.idArticolo;
            int idMagazzino = PreProcessor.idMagazzino;
            // The first ToList runs the joined query. The DTOs, including DataScadenza.Value and
            // the double cast, are then built in memory. Only barcodes with a non-null expiry and
            // positive stock in this warehouse are kept.
            return (from b in PreProcessor._dbAzienda.tabBarcode
                    join g in PreProcessor._dbAzienda.tabGiacenze on b.BarCode equals g.Barcode
                    where b.idArticolo == idArticolo && b.DataScadenza != null && g.IdMagazzino == idMagazzino && g.Giacenza > 0
                    orderby b.DataScadenza
                    select new { b.BarCode, b.DataScadenza, g.Giacenza }).ToList()
                .Select(x => new DTOSelezioneBarcode { Barcode = x.BarCode, DataScadenza = x.DataScadenza.Value, OutGiacenza = (double)x.Giacenza }).ToList();
        }

        /// <summary>
        /// Serial barcodes of the article that have no stock in the current warehouse, i.e. the
        /// serials that a load may still bring in.
        /// </summary>
        protected List<DTOSelezioneBarcode> getSerialiGiacenzaZero(int idArticolo)
        {
            // A serial qualifies when no stock row for this warehouse has a positive quantity.
            // Rows with zero or negative stock, or rows in other warehouses, do not exclude it.
            // Returned items start with InQtaUtente and OutGiacenza at 0.
            int idMagazzino = PreProcessor.idMagazzino;
            return (from b in PreProcessor._dbAzienda.tabBarcode
                    where b.idArticolo == idArticolo && b.isNumSeriale == true
                        && !PreProcessor._dbAzienda.tabGiacenze.Any(g => g.Barcode == b.BarCode && g.IdMagazzino == idMagazzino && g.Giacenza > 0)
                    select b.BarCode).ToList()
                .Select(x => new DTOSelezioneBarcode { Barcode = x, InQtaUtente = 0, OutGiacenza = 0 }).ToList();
        }
    }//class

    /// <summary>
    /// Picking variant: a positive quantity is kept as scanned, but the user is asked to confirm it
    /// when the article requires a manual quantity.
    /// </summary>
    public class CaricaQuantitaPicking : BaseOperazioneTrasformazione
    {
        public override Tipi TipoOperazione { get; } = Tipi.CaricaQuantita;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            DTOStrutturaAcquisizioneBarcode bc = entita;
            // Quantities up to 1e-07, including zero and negatives, leave the entry untouched. For
            // example, quantity 3 on a QuantitaManuale article requests interaction, while
            // quantity 0 does nothing.
            if (entita.Quantita <= 1e-07)
                return null;
            // A ref parameter cannot be captured by a lambda, so the entry is copied to a local
            // first.
            var articolo = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc.Barcode).FirstOrDefault()?.tabArticoli;
            // A barcode with no article counts as not manual.
            if (articolo?.QuantitaManuale??false)
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            return null;
        }//metodo

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Asks for a quantity, prefilled with the current one.
            return new DTOOperazioneInterazioneBarcode()
            {
                OutIsRequiredQuantita = true,
                InQuantita = entita.Quantita,
            };
        }//metodo

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Copies the quantity typed in the dialog onto the entry, using 0 when none was given.
            CheckCampiObbligatori(ref entita);
            return null;
        }//metodo
    }//class

    /// <summary>
    /// Fills in a quantity when the scan arrives with none, trying the barcode type, the article's
    /// default quantity and an option before asking the user.
    /// </summary>
    public class CaricaQuantita : BaseOperazioneTrasformazione
    {
        public override Tipi TipoOperazione { get; } = Tipi.CaricaQuantita;

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            CheckCampiObbligatori(ref entita);
            return null;
        }//metodo

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Any quantity whose magnitude is at least 1e-07 is kept as is, negatives included.
            if (Math.Abs(entita.Quantita) >= 1e-07)
                return null;


            // Expiry barcodes get quantity 1 without any database lookup.
            if (entita.Tipo == EnumTipoBarcode.bcDataScadenza)
            {
                entita.Quantita = 1;
                return null;
            }
            DTOStrutturaAcquisizioneBarcode bc = entita;
            var tabBarcode = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc.Barcode).FirstOrDefault();
            // Unknown barcodes are left for other steps.
            if (tabBarcode == null )
                return null;

  
            if (entita.Quantita!=0)
                return null;

            tabArticoli articolo = tabBarcode.tabArticoli;
            if (articolo == null)
                return null;

            if (!articolo.QuantitaManuale)
            {
                // Articles without manual quantity use their positive default quantity, unless the
                // document row type is rigaControvalore. For example, articolo.Quantita 6 sets
                // entita.Quantita to 6.
                if (articolo.Quantita != null && articolo.Quantita > 0 && PreProcessor.TipoDoc != TipoRigaDocumento.rigaControvalore)
                {
                    entita.Quantita = (double)articolo.Quantita;
                    return null; ;
                }
            }
            if (entita.Quantita!=0)
                return null;

            // When this option is on, quantity 1 is set instead of asking.
            if (PreProcessor.GestoreOpzioni.PuntoCassa_ByPassQtaManualeSeAPeso.OptionValue)
            {
                entita.Quantita = 1;
                return null;
            }
            // No quantity could be derived, so the user is asked through StrategiaRisoluzione.
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            return null;


        }//metodo

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return new DTOOperazioneInterazioneBarcode()
            {
                OutIsRequiredQuantita = true,
                InQuantita = entita.Quantita,
            };
        }//metodo
    }//class



    /// <summary>
    /// Blocks acquisition when the owner record for the article in the current warehouse marks it
    /// as not visible. This only runs when owner products are active.
    /// </summary>
    public class ControlloOwnerShip : BaseOperazioneTrasformazione
    {

        public override Tipi TipoOperazione { get; } = Tipi.ControlloOwnerShip;

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }//metodo

        /// <summary>
        /// Controlla se l'articolo è visibile nel magazzino corrente
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            if (PreProcessor.GestoreOpzioni.ActiveOwnerProducts.OptionValue == false)
                return null;

            DTOStrutturaAcquisizioneBarcode bc = entita;
            var articolo = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc.Barcode).FirstOrDefault()?.tabArticoli;
            // A barcode with no article is marked Gestito through ForzaTipoAcquisibile, so it does
            // not stop here.
            if (articolo == null)
                return ForzaTipoAcquisibile(ref entita);
            var ownerShip = Utilities.GetOwnerbyIdArticolo(PreProcessor._dbPos, articolo.idArticolo, PreProcessor.GestoreOpzioni.IdMagazzinoCorrente.OptionValue);
            if (ownerShip != null)
            {
                // A null Visibile counts as visible, so only an explicit false blocks. The entry
                // then ends InErrore with the shown message.
                if (!(ownerShip.Visibile ?? true))
                {
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                    entita.UserMessage = "L'articolo non è acquisibile in questo negozio";
                }
            }
            return null;
        }//metodo

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }//metodo
    }//class

    /// <summary>
    /// Handles inactive articles: users holding the blocked-articles permission get a yes/no
    /// question, everyone else gets an error.
    /// </summary>
    public class ControlloArticoloBloccato : BaseOperazioneTrasformazione
    {
        public override Tipi TipoOperazione { get; } = Tipi.ControlloArticoloBloccato;

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta
            (ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // "Si" keeps the scanned quantity, while "No" or no selected answer sets InErrore with
            // an empty message.
            ElaboraRisultatoDomanda(ref entita);
            return null;
        }//metodo

        /// <summary>
        /// Solo un controllo e non un'operazione semiautomatica
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            PermessoService permessi = new PermessoService(OptionManagerIdentifier);

            DTOStrutturaAcquisizioneBarcode bc = entita;
            tabArticoli articolo = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc.Barcode).FirstOrDefault()?.tabArticoli;
            if (articolo == null)
                return ForzaTipoAcquisibile(ref entita);

            if (!(articolo.Attivo))
            {
                // Only inactive articles are checked; active ones pass with no change.
                if (permessi.PossiedePermesso(idUtente, PermessiUtente.kPermUsaArticoliBlocccati))
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
                else
                {
                    entita.UserMessage = "Attenzione **ARTICOLO BLOCCATO**";
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                }
            }
            return null;
        }//metodo

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // CreateYesNo appends the "Acquisire comunque?" question to this text.
            return CreateYesNo(entita, "Attenzione **ARTICOLO BLOCCATO**");
        }
    }//class

    /// <summary>
    /// Step chosen for barcodes missing from the master data. It never asks the user and always
    /// ends the entry InErrore.
    /// </summary>
    public class GestisciBarcodeInesistente : BaseOperazioneTrasformazione
    {
        public override Tipi TipoOperazione { get; } = Tipi.GestisciBarcodeInesistente;

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }//metodo

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato =  EnumStatoOperazioneTrasformazioneBarcode.InErrore;
            // The message includes the scanned barcode so the user can see which code failed.
            entita.UserMessage = String.Format("Il Barcode {0} non è stato trovato nell'anagrafica", entita?.Barcode);
            return null;
        }//metodo

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }//metodo
    }//class


    /// <summary>
    /// Fills purchase price and discounts from the barcode's default purchase price, without user
    /// interaction.
    /// </summary>
    public class CaricaPrezziAcquisto : BaseOperazioneTrasformazione
    {
        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }
        public override Tipi TipoOperazione { get; } = Tipi.CaricaPrezziAcquisto;

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }//metodo

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {

            PrezzoAcquistoRetailService prezzoAcquistoService = new PrezzoAcquistoRetailService(OptionManagerIdentifier);

            string locbc = entita.Barcode;
            // Only the first matching default purchase price record is used. With no record, the
            // entry is left unchanged.
            var infoBC = prezzoAcquistoService.GetprezziAcquistoPredefinitiBytabBarcode(x=>x.BarCode==locbc).FirstOrDefault();
            if (infoBC == null)
                return null;
            // Each value is overwritten only when the record has one, so missing discounts keep
            // whatever the entry already held.
            if (infoBC.Prezzo.HasValue)
                entita.Prezzo = (Double)infoBC.Prezzo.Value;
            if (infoBC.Sconto1.HasValue)
                entita.Sconto1 = (Double)infoBC.Sconto1.Value;
            if (infoBC.Sconto2.HasValue)
                entita.Sconto2 = (Double)infoBC.Sconto2.Value;
            if (infoBC.Sconto3.HasValue)
                entita.Sconto3 = (Double)infoBC.Sconto3.Value;
            if (infoBC.Sconto4.HasValue)
                entita.Sconto4 = (Double)infoBC.Sconto4.Value;
            return null;
        }//metodo
    }//class
}//ns
