/*
 * Reads causali from tabCausali into DTOCausale objects and resolves the links between them. A
 * causale can name another by code in CausaleMovimentoSecondario; GetChild follows that chain from
 * a starting causale and collects each one it reaches, stopping at a missing code or one already
 * collected. The transfer and secondary lookups query their own tables through a fresh context,
 * then reload the matched row through GetById so the result is mapped like every other read.
 * Insert, Update, Remove and FillDBfromDTO throw NotImplementedException, so the service only
 * reads.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public partial class CausaleService : BaseService<DTOCausale, tabCausali, GenericContext>, ICausaleService, IService<DTOCausale>
    {
        #region Constructor
        /// <summary>
        /// Both constructor forms defer to BaseService, as in the other services.
        /// </summary>
        public CausaleService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }
        public CausaleService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }
        #endregion

        #region Overrides

        #region FillDTOfromDB
        /// <summary>
        /// Riempie la tabella DTO con i dati della tabella ORM
        /// </summary>
        /// <param name="source">Causale (ORM)</param>
        /// <param name="destination">DTOCausale</param>
        public override bool FillDTOfromDB(tabCausali source, DTOCausale destination)
        {
            // Maps the ORM key IdCausale onto Id and copies the other columns by name;
            // IsCausaleDaValidare, used as a filter further down, is not copied into the DTO.
            destination.Id = source.IdCausale;
            destination.Causale = source.Causale;
            destination.CausaleMovimentoSecondario = source.CausaleMovimentoSecondario;
            destination.TipoCausale = source.TipoCausale;
            destination.TipoMovimento = source.TipoMovimento;
            destination.Memo = source.Memo;
            destination.Gestionale = source.Gestionale;
            destination.Ddt = source.Ddt;
            destination.Fatture = source.Fatture;
            destination.RiferimentoDDT = source.RiferimentoDDT;
            destination.Magazzino = source.Magazzino;
            destination.Cliente = source.Cliente;
            destination.FlagVendita = source.FlagVendita;
            destination.CausaleDiSistema = source.CausaleDiSistema;
            destination.StatFatturato = source.StatFatturato;
            destination.StatVendutoCassa = source.StatVendutoCassa;
            destination.StatAcquistato = source.StatAcquistato;
            destination.MovimentaDistinta = source.MovimentaDistinta;
            destination.IsMagDestinazionePrincipale = source.IsMagDestinazionePrincipale;
            destination.AggiornaCosti = source.AggiornaCosti;
            destination.IdMagazzinoPartenza = source.IdMagazzinoPartenza;
            destination.IdMagazzinoDestinazione = source.IdMagazzinoDestinazione;
            destination.dataAgg = source.dataAgg;
            destination.Preventivo = source.Preventivo;
            destination.CausalePrincipale = source.CausalePrincipale;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.isPredefinita = source.isPredefinita;
            destination.GestioneVuoti = source.GestioneVuoti;
            destination.AggiornaPrezziAcquisto = source.AggiornaPrezziAcquisto;
            destination.Nascosta = source.Nascosta;
            destination.CausaleEsterna = source.CausaleEsterna;
            destination.CausaleEsternaTrasporto = source.CausaleEsternaTrasporto;
            destination.isMovimentaCodiceSN = source.isMovimentaCodiceSN;
            destination.OC = source.OC;
            destination.TipoDocumentoPA = source.TipoDocumentoPA;
            destination.ConcorrePMA = source.ConcorrePMA;
            destination.CausaleDiContoVendita = source.CausaleDiContoVendita;
            destination.DescriptionID = source.DescriptionID;
            destination.ReportPredefinito = source.ReportPredefinito;
            return true;
        }
        #endregion FillDTOfromDB
        #endregion Overrides

        #region Interface
        #region GetById
        /// <summary>
        /// Ritorna la causale cercandola per ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns>DTOCausale</returns>
        public DTOCausale GetById(int id)
        {
            // Filters on IdCausale, the column FillDTOfromDB maps to Id; null when absent.
            return GetByCondition(x => x.IdCausale == id).FirstOrDefault();
        }
        #endregion GetById

        #region GetByCode
        /// <summary>
        /// Ritorna la causale cercandola tramite il codice
        /// </summary>
        /// <param name="code"></param>
        /// <returns>DTOCausale</returns>
        public DTOCausale GetByCode(string code)
        {
            // Matches on the Causale code column; unlike the web category lookups there is no
            // empty-string guard, so the code reaches the query as given.
            return GetByCondition(x => x.Causale == code).FirstOrDefault();
        }
        #endregion GetByCode

        #region GetAll
        /// <summary>
        /// Ritorna una lista di causali
        /// </summary>
        /// <returns>List<DTOCausale></returns>
        public List<DTOCausale> GetAll()
        {
            // ToList builds a new list from the one GetByCondition returns.
            return GetByCondition().ToList();
        }
        #endregion GetAll
        #endregion Interface

        public List<DTOCausale> GetByCodeRecursive(string code)
        {
            List<DTOCausale> result = new List<DTOCausale>();
            // The result lists the starting causale first, then each secondary in chain order, and
            // is empty when the code is unknown.
            GetChild(GetByCode(code), result);
            return result;
        }

        public IEnumerable<DTOCausale> GetByIdRecursive(int id)
        {
            List<DTOCausale> result = new List<DTOCausale>();
            // Same walk as GetByCodeRecursive, started from an id; an unknown id gives an empty
            // list.
            GetChild(GetById(id), result);
            return result;
        }

        /// <summary>
        /// Recupera la causale da utilizzare per il trasferimento tra magazzini in base al magazzino di partenza e quello di destinazione
        /// </summary>
        /// <param name="idMagazzinoPartenza"></param>
        /// <param name="idMagazzinoDestinazione"></param>
        /// <returns></returns>
        public DTOCausale GetCausaleTrasferimentoMagazzini(int idMagazzinoPartenza, int idMagazzinoDestinazione)
        {
            using (var dbContext = GetVelroVelModelContext())
            {
                // Looks for the mapping of this exact pair of warehouses; when none exists, -1 is
                // used so the method still ends in a GetById lookup instead of dereferencing null.
                int idCausale = dbContext.tabCausaliTrasferimentoAMagazzino.FirstOrDefault(x => x.idMagazzinoPartenza == idMagazzinoPartenza && x.idMagazzinoArrivo == idMagazzinoDestinazione)?.idCausale ?? -1;
                return GetById(idCausale);
            }
        }

        /// <summary>
        /// Recupera la causale secondaria da utilizzare per la corrispondente causale primaria
        /// </summary>
        /// <param name="idCausalePrimaria"></param>
        public DTOCausale GetCausaleSecondaria(int idCausalePrimaria)
        {
            using (var dbContext = GetVelroVelModelContext())
            {
                var causale = dbContext.tabCausali.FirstOrDefault(x => x.IdCausale == idCausalePrimaria);
                // Returns null both when the primary causale does not exist and when it names no
                // secondary; the null-conditional covers the first case.
                if (string.IsNullOrEmpty(causale?.CausaleMovimentoSecondario))
                    return null;
                var causaleSecondaria = dbContext.tabCausali.FirstOrDefault(x => x.Causale == causale.CausaleMovimentoSecondario);
                // A secondary code that is set but absent from tabCausali raises FwkException
                // instead of returning null, so the caller can tell it apart from "no secondary".
                if (causaleSecondaria == null)
                    throw new FwkException(string.Format("Causale secondaria non trovata in anagrafica. Causale secondaria: {0}", causale.CausaleMovimentoSecondario), -57);
                // The row is re-read through GetById so the caller gets a mapped DTO, not the ORM
                // entity.
                return GetById(causaleSecondaria.IdCausale);
            }
        }

        public List<DTOCausale> GetCausaliValidazioneMovimentoMagazzino()
        {
            // Returns every causale whose IsCausaleDaValidare is true.
            return GetByCondition(x => x.IsCausaleDaValidare == true);
        }

        #region Private Methods
        /// <summary>
        /// Recupera il profilo di validazione in base alla causale del documento
        /// </summary>
        /// <param name="constCausaliDocumento"></param>
        public EnumTipoProfilo GetProfiloValidazione(ConstCausaliDocumento constCausaliDocumento)
        {
            // Only the warehouse load reason maps to the supplier profile; every other value,
            // including ones added later, falls to customer, contact or supplier.
            switch (constCausaliDocumento)
            {
                case ConstCausaliDocumento.CaricoMagazzino:
                    return EnumTipoProfilo.Fornitore;
                default:
                    return EnumTipoProfilo.Tutti;
            }
        }

        private void GetChild(DTOCausale dtoCausale, List<DTOCausale> dtoCausali)
        {
            // A null causale ends the walk, which is how an unknown start code or a dangling
            // secondary code stops the recursion.
            if (dtoCausale == null)
                return;
            dtoCausali.Add(dtoCausale);
            // The Any check stops cycles: with A pointing to B and B back to A, the walk adds A,
            // then B, and stops because A is already listed; a causale naming itself stops the
            // same way.
            if (!string.IsNullOrEmpty(dtoCausale.CausaleMovimentoSecondario) && !dtoCausali.Any(x => x.Causale == dtoCausale.CausaleMovimentoSecondario))
                GetChild(GetByCode(dtoCausale.CausaleMovimentoSecondario), dtoCausali);
        } 
        #endregion Private Methods

        /// <summary>
        /// The write members of the interface are not supported here; each throws.
        /// </summary>
        public int? Insert(DTOCausale dtoEntity) { throw new System.NotImplementedException(); }

        public void Remove(int id) { throw new System.NotImplementedException(); }

        public void Update(DTOCausale dtoEntity) { throw new System.NotImplementedException(); }

        public override void FillDBfromDTO(DTOCausale source, tabCausali destination) { throw new System.NotImplementedException(); }
    }
}
