/*
 * Records loyalty card transactions in tabFidelity_Transazioni and reads them back as
 * DTOTransazioneTessera. Converting in either direction first loads the card through
 * TesseraService and then its model through ModelloTesseraService. The model's Tipologia decides
 * whether the amount lives in Punti_Conteggio or Punti_Valore, and the card supplies the customer
 * id. Insert validates the DTO, checks that the card exists, allocates a new ID from the database,
 * and then fills and saves the row. Transactions cannot be updated, and Remove refuses; listing is
 * by ID, by card ID or by card code.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service.Tessera
{
    public class TransazioneTesseraService : BaseService<DTOTransazioneTessera, tabFidelity_Transazioni, GenericContext>, ITransazioneTesseraService, IService<DTOTransazioneTessera>
    {
        private OptionManagerService _optionManagerService { get; set; }
        /// <summary>
        /// Both Fill methods use these to resolve each transaction's card and its model; they are
        /// built from the identifier only and do not share a passed context.
        /// </summary>
        private TesseraService _tesseraService { get; set; }
        private ModelloTesseraService _modelloTesseraService { get; set; }
        public TransazioneTesseraService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
            _modelloTesseraService = new ModelloTesseraService(optionManagerIdentifier);
        }
        public TransazioneTesseraService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
            _modelloTesseraService = new ModelloTesseraService(optionManagerIdentifier);
        }

        /// <summary>
        /// A missing card or model raises a plain Exception before any field of destination is
        /// written, so a failed lookup leaves the row untouched. idCliente comes from the stored
        /// card, not from the DTO.
        /// </summary>
        public override void FillDBfromDTO(DTOTransazioneTessera source, tabFidelity_Transazioni destination)
        {
            DTOTessera _tessera = _tesseraService.GetById(source.IdTessera);
            if (_tessera == null)
            {
                throw new Exception($"Tessera non esistente per id {source.IdTessera}");
            }
            DTOModelloTessera _modello = _modelloTesseraService.GetById(_tessera.IdModelloTessera);
            if (_modello == null)
            {
                throw new Exception($"Modello tessera non esistente per id {_tessera.Id}");
            }
            destination.ID = source.Id;
            destination.idMagazzino = source.IdMagazzino;
            destination.idCassa = source.IdCassa;
            destination.idTessera = source.IdTessera;
            destination.idCliente = _tessera.IdCliente;
            destination.idTipoTransazione = source.IdTipoTransazione;
            // DateTime.MinValue marks an unset date in the DTO; in that case the column keeps
            // whatever destination already holds.
            if (source.DataTransazione != DateTime.MinValue)
            {
                destination.DataTransazione = source.DataTransazione;
            }
            destination.ImportoTransazione = (double)source.ImportoTransazione;
            // The amount goes to a different column depending on the card model: points cards use
            // Punti_Conteggio, Borsello stores nothing, and every other type uses Punti_Valore.
            switch (_modello.Tipologia)
            {
                case EnumeratoriDTO.EnumTesseraTipologia.Punti:                    
                    destination.Punti_Conteggio = (double)source.MovimentoCard ;
                    break;
                case EnumeratoriDTO.EnumTesseraTipologia.Borsello:                    
                    break;
                default:                    
                    destination.Punti_Valore = (double)source.MovimentoCard;                    
                    break;
            }
            destination.Descrizione = source.DescrizioneMovimentoCard;
            // Each closing form is stored as a one-letter code that FillDTOfromDB decodes with the
            // same pairs. A null DocumentoTipo or any other enum value leaves tipoDocumento unset.
            if (source.DocumentoTipo != null)
            {
                switch (source.DocumentoTipo)
                {
                    case EnumeratoriDTO.EnumFormaDiChiusuraConto.Ricevuta:
                        destination.tipoDocumento = "F";
                        break;
                    case EnumeratoriDTO.EnumFormaDiChiusuraConto.PrecontoDefinitivo:
                        destination.tipoDocumento = "R";
                        break;
                    case EnumeratoriDTO.EnumFormaDiChiusuraConto.Preconto:
                        destination.tipoDocumento = "P";
                        break;
                    case EnumeratoriDTO.EnumFormaDiChiusuraConto.Sospeso:
                        destination.tipoDocumento = "S";
                        break;
                }
            }
            destination.NumeroScontrino = source.DocumentoNumero;
            if (source.DocumentoData != DateTime.MinValue)
            {
                destination.DataScontrino = source.DocumentoData;
            }
            destination.isElaborato = source.IsElaborato;
            // A missing creation or update time is filled with the current local time; Insert
            // overwrites DataAgg with DateTime.Now afterwards in any case.
            if (source.DataCreaz != DateTime.MinValue)
            {
                destination.DataCreaz = source.DataCreaz;
            }
            else
            {
                destination.DataCreaz = DateTime.Now;
            }
            if (source.DataAgg != DateTime.MinValue)
            {
                destination.DataAgg = source.DataAgg;
            }
            else
            {
                destination.DataAgg = DateTime.Now;
            }
        }

        /// <summary>
        /// Unlike FillDBfromDTO, failures here raise FwkException with code -999. Each row
        /// converted costs a card lookup and a model lookup, so listing N transactions makes 2N
        /// further calls through the two helper services.
        /// </summary>
        public override bool FillDTOfromDB(tabFidelity_Transazioni source, DTOTransazioneTessera destination)
        {
            if (source.idTessera == null)
            {
                throw new FwkException("ID Tessera non specificato.", -999);                
            }
            DTOTessera _tessera = _tesseraService.GetById(source.idTessera.Value);
            if (_tessera == null)
            {
                throw new FwkException($"Tessera non esistente per id {source.idTessera}",-999);                
            }
            DTOModelloTessera _modello = _modelloTesseraService.GetById(_tessera.IdModelloTessera);
            if (_modello == null)
            {
                throw new FwkException($"Modello tessera non esistente per id {_tessera.Id}", -999);
            }
            destination.Id = source.ID;
            destination.IdCassa = source.idCassa ?? -1;
            destination.IdMagazzino = source.idMagazzino ?? -1;
            // The null check above means IdTessera never takes the -1 fallback; the other nullable
            // ids read as -1 when empty.
            destination.IdTessera = source.idTessera ?? -1;
            destination.IdTipoTransazione = source.idTipoTransazione ?? -1;
            destination.DataTransazione = source.DataTransazione ?? DateTime.MinValue;
            destination.ImportoTransazione = (decimal)(source.ImportoTransazione ?? 0);
            // Reading mirrors FillDBfromDTO, except that Borsello cards read Punti_Valore even
            // though writing leaves it empty.
            if (_modello.Tipologia == EnumeratoriDTO.EnumTesseraTipologia.Punti)
            {
                destination.MovimentoCard = (decimal)(source.Punti_Conteggio ?? 0);
            }
            else{
                destination.MovimentoCard = (decimal)(source.Punti_Valore ?? 0);
            }
            destination.DescrizioneMovimentoCard = source.Descrizione;
            // Decodes the letters written by FillDBfromDTO; a null or unknown code leaves
            // DocumentoTipo as destination already held it.
            if (source.tipoDocumento == "S")
            {
                destination.DocumentoTipo = EnumeratoriDTO.EnumFormaDiChiusuraConto.Sospeso;
            }else
            {
                if(source.tipoDocumento=="F")
                {
                    destination.DocumentoTipo = EnumeratoriDTO.EnumFormaDiChiusuraConto.Ricevuta;
                }else
                {
                    if(source.tipoDocumento=="R")
                    {
                        destination.DocumentoTipo = EnumeratoriDTO.EnumFormaDiChiusuraConto.PrecontoDefinitivo;
                    }else
                    {
                        if(source.tipoDocumento=="P")
                        {
                            destination.DocumentoTipo = EnumeratoriDTO.EnumFormaDiChiusuraConto.Preconto;
                        }
                    }                    
                }
            }
            destination.DocumentoNumero = source.NumeroScontrino;
            destination.DocumentoData = source.DataScontrino;
            destination.IsElaborato = source.isElaborato ?? false;
            // Null dates read as DateTime.MinValue, the same value FillDBfromDTO treats as unset.
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;
            return true;
        }

        public List<DTOTransazioneTessera> GetAll()
        {
            return GetByCondition();
        }

        public DTOTransazioneTessera GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }
        public List<DTOTransazioneTessera> GetByIdTessera(int idTessera)
        {
            // Returns the transactions of one card; unlike GetByCodiceTessera, it does not check
            // that the card exists.
            return GetByCondition(x => x.idTessera == idTessera);
        }
        public List<DTOTransazioneTessera> GetByCodiceTessera(string CodiceTessera)
        {
            // An unknown code raises FwkException; otherwise the card's ID filters the
            // transactions.
            DTOTessera tess = _tesseraService.GetByCodice(CodiceTessera);
            if (tess == null)
            {
                throw new FwkException($"Tessera non esistente con codice {CodiceTessera}", -999);
            }
            return GetByCondition(x => x.idTessera == tess.Id);
        }
        /// <summary>
        /// Inserimento transazione su db.
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns></returns>
        public Nullable<int> Insert(DTOTransazioneTessera dtoEntity)
        {
            // Validation runs before the context is opened and before any database access.
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // A positive Id is rejected only if that ID is already taken, and zero or negative
                // skips the check. Either way the ID is replaced below: for example, a DTO with a
                // free Id of 50 still gets whatever GetNewId returns.
                if (dtoEntity.Id > 0)
                {
                    if (db.tabFidelity_Transazioni.Any(x => x.ID == dtoEntity.Id))
                    {
                        throw new FwkException($"Errore inserimento nuova transazione con ID specificato in DTO:{dtoEntity.Id}", -999);
                    }
                }
                // A missing card fails here with code -123, before FillDBfromDTO would fail with a
                // plain Exception on its own lookup.
                if(!db.tabFidelity_Tessere.Any(x=>x.ID==dtoEntity.IdTessera))
                {
                    throw new FwkException($"Tessera con codice {dtoEntity.IdTessera} non valida o non esistente.", -123);
                }
                // The new ID is written back into dtoEntity, so the caller's object carries it
                // after the call, as well as the return value.
                dtoEntity.Id = db.GetNewId("dbo", "tabFidelity_Transazioni", "ID");
                tabFidelity_Transazioni _entityToInsert = new tabFidelity_Transazioni();                
                FillDBfromDTO(dtoEntity, _entityToInsert);
                _entityToInsert.DataAgg = DateTime.Now;
                db.tabFidelity_Transazioni.Add(_entityToInsert);
                // The using block disposes the context whether SaveChanges succeeds or throws.
                db.SaveChanges();
                return dtoEntity.Id;
            }
        }

        public void Remove(int id)
        {
            // Transactions are append-only, so this always throws FwkException with code -999.
            throw new FwkException("Funzionalita di eliminazione non possibile. Creare una nuova transazione di rettifica.", -999);
        }
        public void Update(DTOTransazioneTessera dtoEntity)
        {
            throw new NotSupportedException();
        }
    }
}
