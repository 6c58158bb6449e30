/*
 * Maps card models between the DTOModelloTessera used by callers and the
 * tabFidelity_ModelloTessera row, and offers read-only lookups; Insert, Update and Remove all
 * throw NotSupportedException. GetById and GetAll go through the base GetByCondition, which uses
 * FillDTOfromDB to turn rows into DTOs. The card type is stored as three separate boolean columns,
 * and the expiry rule as an integer plus either a date range or a day count. FillDBfromDTO and
 * FillDTOfromDB must therefore stay symmetric for a model to survive a write and a read unchanged.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service.Tessera
{
    public class ModelloTesseraService : BaseService<DTOModelloTessera, tabFidelity_ModelloTessera, GenericContext>, IModelloTesseraService, IService<DTOModelloTessera>
    {
        private OptionManagerService _optionManagerService { get; set; }
        private TesseraService _tesseraService { get; set; }
        public ModelloTesseraService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
        }
        /// <summary>
        /// Only the base receives tcontext; the helper services created here get the identifier
        /// alone, so they do not share the passed context.
        /// </summary>
        public ModelloTesseraService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
        }
        /// <summary>
        /// Inserimento nuovo modello ( non implementata )
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns></returns>
        public Nullable<int> Insert(DTOModelloTessera dtoEntity)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Rimozione modello tessera ( non implementata )
        /// </summary>
        /// <param name="id"></param>
        public void Remove(int id)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Aggiornamento modello tessera ( non implementata )
        /// </summary>
        /// <param name="dtoEntity"></param>
        public void Update(DTOModelloTessera dtoEntity)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Raccupera il modello tessera dato l' identificativo
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DTOModelloTessera GetById(int id)
        {
            // FirstOrDefault gives null when no row has this ID, so callers must check for null,
            // as TransazioneTesseraService does.
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }
        /// <summary>
        /// Recupera tutti i modelli presenti.
        /// </summary>
        /// <returns></returns>
        public List<DTOModelloTessera> GetAll()
        {
            // Calling GetByCondition with no filter returns every model row converted through
            // FillDTOfromDB.
            return GetByCondition();
        }
        /// <summary>
        /// All three mode flags are reset to false first, so exactly one ends up true, and a
        /// Tipologia outside the three handled values falls back to points.
        /// </summary>
        public override void FillDBfromDTO(DTOModelloTessera source, tabFidelity_ModelloTessera destination)
        {
            destination.ID = source.Id;
            destination.idTipoTessera = 1; // in questa versione il tipo sara sempre standard.
            destination.Descrizione = source.Descrizione;
            destination.isModoPunti = false;
            destination.isModoImporto = false;
            destination.isModoPrepagata = false;
            // The flag names do not match the enum names one to one: Prepagata sets isModoImporto
            // and Borsello sets isModoPrepagata. FillDTOfromDB reads them back with the same
            // pairing, so both must change together.
            switch (source.Tipologia)
            {
                case EnumTesseraTipologia.Punti:
                    destination.isModoPunti = true;
                    break;
                case EnumTesseraTipologia.Prepagata:
                    destination.isModoImporto = true;
                    break;
                case EnumTesseraTipologia.Borsello:
                    destination.isModoPrepagata = true;
                    break;
                default:
                    destination.isModoPunti = true;
                    break;
            }
            // The enum is stored as its integer value and FillDTOfromDB casts it back, so the
            // enum's numeric values must not change. Only AllaData copies the date range and only
            // DopoTotGiorni copies the day count; any other mode leaves those columns as they
            // already were on destination.
            destination.idTipoValidita = (int)(source.ModoScadenza);
            switch (source.ModoScadenza)
            {
                case EnumTesseraModoScadenza.AllaData:
                    destination.DataInizioValidita = source.AttivaDal;
                    destination.DataFineValidita = source.DisattivaDal;
                    break;
                case EnumTesseraModoScadenza.DopoTotGiorni:
                    destination.GiorniValidita = source.ValidaPerTotGiorni;
                    break;
            }
            destination.isPredefinito = source.IsPredefinito;
            // ScontoPrepagata is written for every type but read back only for Borsello.
            destination.sconto = (double)(source.ScontoPrepagata);
            destination.DataAgg = source.DataAgg;

        }

        /// <summary>
        /// The three flags are checked in order and a later true one overrides an earlier one, so a
        /// row with both isModoPunti and isModoPrepagata set reads as Borsello. A row with no flag
        /// set leaves Tipologia at whatever destination already held.
        /// </summary>
        public override bool FillDTOfromDB(tabFidelity_ModelloTessera source, DTOModelloTessera destination)
        {
            destination.Id = source.ID;
            destination.Descrizione = source.Descrizione;
            if (source.isModoPunti == true)
            {
                destination.Tipologia = EnumTesseraTipologia.Punti;
            }
            if (source.isModoImporto == true)
            {
                destination.Tipologia = EnumTesseraTipologia.Prepagata;
            }
            if (source.isModoPrepagata == true)
            {
                destination.Tipologia = EnumTesseraTipologia.Borsello;
                // A null sconto reads as 0.
                destination.ScontoPrepagata = (decimal)(source.sconto ?? 0);
            }
            // .Value throws InvalidOperationException when idTipoValidita is null, so every row
            // read through this service must have a validity type.
            destination.ModoScadenza = (EnumTesseraModoScadenza)source.idTipoValidita.Value;

            switch ((EnumTesseraModoScadenza)destination.ModoScadenza)
            {
                case EnumTesseraModoScadenza.AllaData:
                    destination.AttivaDal = source.DataInizioValidita;
                    destination.DisattivaDal = source.DataFineValidita;
                    break;
                case EnumTesseraModoScadenza.DopoTotGiorni:
                    destination.ValidaPerTotGiorni = source.GiorniValidita;
                    break;
            }
            // A null isPredefinito reads as false, and a null DataAgg reads as DateTime.MinValue.
            destination.IsPredefinito = source.isPredefinito ?? false;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;
            // No creation column is read, so DataCreaz repeats DataAgg.
            destination.DataCreaz = source.DataAgg ?? DateTime.MinValue;
            return true;
        }
    }
}
