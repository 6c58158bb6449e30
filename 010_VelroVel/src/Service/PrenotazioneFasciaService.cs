/*
 * Reads and writes booking time bands together with their child time intervals through the Entity
 * Framework model context. The two Fill methods map field by field between the DTO and the table
 * row. Reading also loads each band's intervals from a separate query. Insert writes the band and
 * its intervals in one SaveChanges. Remove deletes the intervals first and then the band. Update
 * rewrites only the band row, leaving its intervals untouched.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using LinqKit;
using Expr = System.Linq.Expressions.Expression;

namespace VelroVel.Service
{
    public class PrenotazioneFasciaService : BaseService<DTOPrenotazioneFascia, PIZ_tabPrenotazioniFasce, GenericContext>,
        IPrenotazioneFasciaService
    {
        public PrenotazioneFasciaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public PrenotazioneFasciaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) :
            base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        /// Id is copied as well, so Update can match the existing row by key.
        /// </summary>
        public override void FillDBfromDTO(DTOPrenotazioneFascia source, PIZ_tabPrenotazioniFasce destination)
        {
            destination.Descrizione = source.Descrizione;
            destination.CostoCadauno = source.CostoCadauno;
            destination.CostoComplessivo = source.CostoComplessivo;
            destination.DataSpecifica = source.DataSpecifica;
            destination.MaxCoperti = source.MaxCoperti;
            // The enum is stored as its integer value and cast back in FillDTOfromDB.
            destination.TipoFascia = (int) source.TipoFascia;
            destination.TogliCopertiDaCapacitaStandard = source.TogliCopertiDaStandard;
            destination.id = source.Id;
            destination.isAccontoObbligatorio = source.IsAccontoObbligatorio;
            destination.IsValidaDom = source.IsValidaDom;
            destination.IsValidaLun = source.IsValidaLun;
            destination.IsValidaMar = source.IsValidaMar;
            destination.IsValidaMer = source.IsValidaMer;
            destination.IsValidaGio = source.IsValidaGio;
            destination.IsValidaVen = source.IsValidaVen;
            destination.IsValidaSab = source.IsValidaSab;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
        }

        /// <summary>
        /// Besides copying the columns, this opens its own context to load the band's intervals, so
        /// mapping N bands runs N extra queries.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabPrenotazioniFasce source, DTOPrenotazioneFascia destination)
        {
            destination.Descrizione = source.Descrizione;
            destination.CostoCadauno = source.CostoCadauno;
            destination.CostoComplessivo = source.CostoComplessivo;
            destination.DataSpecifica = source.DataSpecifica;
            destination.MaxCoperti = source.MaxCoperti;
            destination.TipoFascia = (TipoFascia) source.TipoFascia;
            destination.TogliCopertiDaStandard = source.TogliCopertiDaCapacitaStandard;
            destination.Id = source.id;
            destination.IsAccontoObbligatorio = source.isAccontoObbligatorio;
            destination.IsValidaDom = source.IsValidaDom;
            destination.IsValidaLun = source.IsValidaLun;
            destination.IsValidaMar = source.IsValidaMar;
            destination.IsValidaMer = source.IsValidaMer;
            destination.IsValidaGio = source.IsValidaGio;
            destination.IsValidaVen = source.IsValidaVen;
            destination.IsValidaSab = source.IsValidaSab;
            // Nullable creation and update dates become DateTime.MinValue, never null, on the DTO
            // side.
            destination.DataCreaz = source.DataCreaz ?? System.DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? System.DateTime.MinValue;

            using (var ctx = GetVelroVelModelContext())
            {
                // Intervals are appended to the list already on the DTO, which is not cleared
                // first.
                foreach (var intervallo in ctx.PIZ_tabPrenotazioniIntervalli.Where(x=>x.idFascia == source.id))
                {
                    destination.Intervalli.Add(new DTOIntervallo()
                    {
                        Id = intervallo.id,
                        IdFascia = source.id,
                        OraInizio =intervallo.OraInizio,
                        DurataMinuti =intervallo.DurataMinuti,
                        DataCreaz = intervallo.DataCreaz ?? System.DateTime.MinValue,
                        DataAgg = intervallo.DataAgg ?? System.DateTime.MinValue
                    } );
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the id assigned to the new band; the DTO's Id, DataCreaz and DataAgg are
        /// overwritten in place. Validation runs before the context opens, so invalid input throws
        /// without touching the database.
        /// </summary>
        public int? Insert(DTOPrenotazioneFascia dtoEntity)
        {
            int? newId = null;
            AnnotationValidation(dtoEntity);
            using (var ctx = GetVelroVelModelContext())
            {
                var ormEnt = new PIZ_tabPrenotazioniFasce();
                // The id is taken before FillDBfromDTO so the row and each interval's idFascia
                // carry the same value.
                dtoEntity.Id = ctx.GetNewId("dbo", "PIZ_tabPrenotazioniFasce", "Id");
                dtoEntity.DataCreaz =System.DateTime.Now;
                dtoEntity.DataAgg = System.DateTime.Now;
                FillDBfromDTO(dtoEntity, ormEnt);
                ctx.PIZ_tabPrenotazioniFasce.Add(ormEnt);
                foreach (var intervallo in dtoEntity.Intervalli)
                {
                    ctx.PIZ_tabPrenotazioniIntervalli.Add(
                        new PIZ_tabPrenotazioniIntervalli() {
                            id = ctx.GetNewId("dbo", "PIZ_tabPrenotazioniFasce", "Id"),
                            idFascia = dtoEntity.Id,
                            OraInizio = intervallo.OraInizio,
                            DurataMinuti = intervallo.DurataMinuti,
                            DataCreaz = System.DateTime.Now,
                            DataAgg = System.DateTime.Now
                        }
                    );
                    
                }
                // One SaveChanges commits the band and all its intervals together.
                ctx.SaveChanges();
                newId = dtoEntity.Id;
            }

            return newId;
        }
        
        public void Remove(int id)
        {
            using (var ctx = GetVelroVelModelContext())
            {

                // Intervals are queued for deletion before the band so the whole removal is saved
                // in one call; an unknown id deletes nothing and does not throw.
                ctx.PIZ_tabPrenotazioniIntervalli.RemoveRange(ctx.PIZ_tabPrenotazioniIntervalli.Where(x=>x.idFascia == id));
                ctx.PIZ_tabPrenotazioniFasce.RemoveRange(ctx.PIZ_tabPrenotazioniFasce.Where(x => x.id == id));
                
                ctx.SaveChanges();
            }
        }
        /// <summary>
        /// Only the band row is written; the DTO's Intervalli are ignored. DataCreaz is copied from
        /// the DTO as given, so the caller must carry the original value.
        /// </summary>
        public void Update(DTOPrenotazioneFascia dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var ctx = GetVelroVelModelContext())
            {
                var ormEnt = new PIZ_tabPrenotazioniFasce();
                dtoEntity.DataAgg = System.DateTime.Now;
                FillDBfromDTO(dtoEntity, ormEnt);
                // AddOrUpdate matches the freshly built entity by its key and updates the row, or
                // inserts it when no row matches.
                ctx.PIZ_tabPrenotazioniFasce.AddOrUpdate(ormEnt);
                ctx.SaveChanges();
            }
        }

        public  DTOPrenotazioneFascia GetById(int id)
        {
            // Returns null when no band has this id.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }
        public System.Collections.Generic.List<DTOPrenotazioneFascia> GetAll()
        {
            return GetByCondition();
        }
    }
}
