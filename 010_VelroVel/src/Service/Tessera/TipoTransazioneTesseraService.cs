/*
 * Maps transaction types between DTOTipoTransazioneTessera and tabFidelity_TipoTransazione, and
 * exposes only GetAll and GetById; Insert, Update and Remove throw NotSupportedException. Reads go
 * through the base GetByCondition, which converts each row with FillDTOfromDB.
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
    public class TipoTransazioneTesseraService : BaseService<DTOTipoTransazioneTessera, tabFidelity_TipoTransazione, GenericContext>, ITipoTransazioneTesseraService, IService<DTOTipoTransazioneTessera>
    {
        private OptionManagerService _optionManagerService { get; set; }
        public TipoTransazioneTesseraService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }
        public TipoTransazioneTesseraService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }
        public override void FillDBfromDTO(DTOTipoTransazioneTessera source, tabFidelity_TipoTransazione destination)
        {
            destination.ID = source.Id;
            destination.Descrizione = source.Descrizione;
            // Only an exact true IsAccumulo gives 1; anything else gives -1. isSistema and
            // isPrepagata are always written false.
            destination.FlagCoefficiente = (source.IsAccumulo == true) ? 1 : -1;
            destination.isSistema = false;
            destination.isPrepagata = false;
            destination.DataAgg = source.DataAgg;
        }

        public override bool FillDTOfromDB(tabFidelity_TipoTransazione source, DTOTipoTransazioneTessera destination)
        {
            destination.Id = source.ID;
            destination.Descrizione = source.Descrizione;
            // Any value other than -1 counts as accumulo, so a null or 0 FlagCoefficiente reads as
            // true. A write followed by a read round-trips: true becomes 1 and reads back true,
            // and false becomes -1 and reads back false.
            destination.IsAccumulo = (source.FlagCoefficiente != -1);
            // No creation column is read, so DataCreaz takes DataAgg, and null becomes
            // DateTime.MinValue.
            destination.DataCreaz = source.DataAgg ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;
            return true;
        }

        public List<DTOTipoTransazioneTessera> GetAll()
        {
            return GetByCondition();
        }

        public DTOTipoTransazioneTessera GetById(int id)
        {
            // Returns null when no row has this ID.
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public Nullable<int> Insert(DTOTipoTransazioneTessera dtoEntity)
        {
            throw new NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new NotSupportedException();
        }

        public void Update(DTOTipoTransazioneTessera dtoEntity)
        {
            throw new NotSupportedException();
        }
    }
}
