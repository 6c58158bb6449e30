/*
 * Manages sales price lists stored in TabTipoListini: it maps them to DTOListinoVenditaRetail,
 * writes them, and finds the lists in force on a date or marked as default. Reads of lists in
 * force combine a filter on tipoListino "V" with the validity window built by
 * GetValidListinoExpression. GetAll then feeds those ids back into GetByCondition to get DTOs. The
 * default lookups throw FwkException when nothing matches, while InsertListinoWebPredefinito
 * creates the default web list when it is missing.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class ListinoVenditaRetailService : BaseService<DTOListinoVenditaRetail, TabTipoListini, GenericContext>, IListinoVenditaRetailService
    {
        #region CTOR
        public ListinoVenditaRetailService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public ListinoVenditaRetailService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        #endregion CTOR
        #region METODI E FUNZIONI

        /// <summary>
        /// Audit fields do not come from the DTO: the user comes from getNomeUtenteCorrente, and
        /// OraCreaz and OraAgg are set to now on every write, so an Update refreshes both. A
        /// missing DataInizioVal, DataCreaz or DataAgg also becomes now.
        /// </summary>
        public override void FillDBfromDTO(DTOListinoVenditaRetail source, TabTipoListini destination)
        {
            destination.IdListino = source.Id;
            destination.NomeListino = source.Descrizione;
            destination.note_listino = source.Note;
            destination.predefinito = source.IsPredefinito;
            destination.DataInizioVal = source.DataInizioVal ?? DateTime.Now;
            destination.DataFineVal = source.DataFineVal;
            destination.isWeb = source.IsWeb;
            destination.isWebDefault = source.IsWebDefault;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
            destination.Valuta = source.Valuta;
            destination.tipoListino = source.TipoListino;
            destination.OraCreaz = DateTime.Now;
            destination.OraAgg = DateTime.Now;
            destination.PrezzoDaSincronizzare = source.PrezzoDaSincronizzare ?? 0;
        }

        /// <summary>
        /// Returns true for every row; the user, the times and PrezzoDaSincronizzare are not read
        /// back.
        /// </summary>
        public override bool FillDTOfromDB(TabTipoListini source, DTOListinoVenditaRetail destination)
        {
            destination.Id = source.IdListino;
            destination.Descrizione = source.NomeListino;
            destination.Note = source.note_listino;
            destination.IsPredefinito = source.predefinito;
            destination.DataInizioVal = source.DataInizioVal;
            destination.DataFineVal = source.DataFineVal;
            destination.IsWeb = source.isWeb;
            destination.IsWebDefault = source.isWebDefault;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.Valuta = source.Valuta;
            destination.TipoListino = source.tipoListino;
            return true;
        }

        /// <summary>
        /// The new entity is added before its id is known. GetNewId then supplies IdListino, which
        /// is written into the DTO before mapping so the key reaches the entity, and SaveChanges
        /// stores the tracked entity's values. The id is returned and also left in the caller's
        /// DTO.
        /// </summary>
        public int? Insert(DTOListinoVenditaRetail dtoEntity)
        {
            int? id = null;
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                TabTipoListini dbEntity = new TabTipoListini();
                context.TabTipoListini.Add(dbEntity);
                id = context.GetNewId("dbo", "TabTipoListini", "IdListino");
                dtoEntity.Id = id.Value;
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
            }

            return id;
        }

        /// <summary>
        /// An existing list flagged both isWeb and isWebDefault is returned as is, whatever its
        /// type. Otherwise a type "V" list in the company currency is inserted. Insert already
        /// stores the id in the DTO, so the assignment below repeats it.
        /// </summary>
        public DTOListinoVenditaRetail InsertListinoWebPredefinito()
        {
            DTOListinoVenditaRetail listino = GetByCondition(x => x.isWeb && x.isWebDefault).FirstOrDefault();
            if (listino != null) {
                return listino;
            }

            listino = new DTOListinoVenditaRetail
            {
                IsWeb = true,
                IsWebDefault = true,
                Descrizione = "LISTINO WEB PREDEFINITO",
                Valuta = OptionManagerService.ValutaAziendale.OptionValue,
                TipoListino = "V",
                PrezzoDaSincronizzare = 0
            };

            int? id = Insert(listino);
            if(id != null) {
                listino.Id = id.Value;
            }

            return listino;
        }

        public void Update(DTOListinoVenditaRetail dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The entity is built from the DTO alone: the DTO's Id becomes IdListino, and
                // every mapped column is rewritten through AddOrUpdate.
                TabTipoListini dbEntity = new TabTipoListini();
                FillDBfromDTO(dtoEntity, dbEntity);
                context.TabTipoListini.AddOrUpdate(dbEntity);
                context.SaveChanges();
            }
        }

        public DTOListinoVenditaRetail GetById(int id)
        {
            return GetByCondition(x => x.IdListino == id).FirstOrDefault();
        }

        /// <summary>
        /// Runs two queries, first the ids of sales lists valid right now, then their DTOs. Lists
        /// of other types, or outside their dates, are left out.
        /// </summary>
        public List<DTOListinoVenditaRetail> GetAll()
        {
            List<int> ids = GetIdListiniValidi(DateTime.Now);
            return GetByCondition(x => ids.Contains(x.IdListino));
        }

        /// <summary>
        /// Missing dates mean open ends, and both bounds are inclusive. With both dates null a list
        /// is always valid; with only a start date it is valid from that moment on; with only an
        /// end date, valid up to it; with both, valid between them. A list whose start equals the
        /// given date therefore counts as valid.
        /// </summary>
        private Expression<Func<TabTipoListini, bool>> GetValidListinoExpression(DateTime date)
        {
            return x => (x.DataInizioVal == null && x.DataFineVal == null)
                        || (x.DataInizioVal != null && x.DataFineVal == null && date >= x.DataInizioVal)
                        || (x.DataInizioVal == null && x.DataFineVal != null && date <= x.DataFineVal)
                        || (x.DataInizioVal != null && x.DataFineVal != null && date >= x.DataInizioVal && date <= x.DataFineVal);
        }

        /// <summary>
        /// The validity test is built as an Expression so Entity Framework can translate it to SQL
        /// instead of running it in memory.
        /// </summary>
        public List<int> GetIdListiniValidi(DateTime date)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                return context.TabTipoListini
                    .Where(x => x.tipoListino == "V")
                    .Where(GetValidListinoExpression(date))
                    .Select(x => x.IdListino)
                    .ToList();
            }
        }

        /// <summary>
        /// Returns the id of the first sales list flagged predefinito, ignoring validity dates, and
        /// throws FwkException when there is none.
        /// </summary>
        public int GetListinoPredefinito()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                TabTipoListini listino = context.TabTipoListini.FirstOrDefault(x => x.tipoListino == "V" && x.predefinito);
                if (listino == null)
                {
                    throw new FwkException("Non è stato trovato nessun listino predefinito di vendita.", -35);
                }

                return listino.IdListino;
            }
        }

        /// <summary>
        /// Runs the same lookup for the web default, but returns the TabTipoListini entity itself
        /// rather than a DTO or an id, read from a context that is disposed on return.
        /// </summary>
        public TabTipoListini GetListinoWebPredefinito()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                TabTipoListini listino = context.TabTipoListini.FirstOrDefault(x => x.tipoListino == "V" && x.isWeb && x.isWebDefault);
                if (listino == null)
                {
                    throw new FwkException("Non è stato trovato nessun listino web predefinito di vendita.", -77);
                }

                return listino;
            }
        }
        #endregion METODI E FUNZIONI
    }
}
