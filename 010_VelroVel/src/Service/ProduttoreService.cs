/*
 * Maps producer records between DTOProduttore and tabProduttori, and provides insert,
 * find-or-create by name, update and lookups. Insert reserves the key through GetNewId before the
 * DTO is copied, which also lets a missing producer code default to that key. Update sends a
 * detached entity to AddOrUpdate, which matches on the key.
 */
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Migrations;

namespace VelroVel.Service
{
    /// <summary>
    /// Rappresenta il service di <see cref="tabProduttori"/>
    /// </summary>
    public class ProduttoreService : BaseService<DTOProduttore, tabProduttori, GenericContext>, IProduttoreService
    {
        #region Ctor
        public ProduttoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public ProduttoreService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
        #endregion

        #region Override

        public override void FillDBfromDTO(DTOProduttore source, tabProduttori destination)
        {
            destination.IdProduttore = source.IdProduttore;
            destination.Produttore = source.Produttore;
            // A null code falls back to the id as text. In Insert the id is set first, so a new
            // producer with id 42 and no code is stored with CodiceProduttore "42".
            destination.CodiceProduttore = source.CodiceProduttore ?? source.IdProduttore.ToString();
            destination.Locked = source.Locked;
            destination.DataCreaz = source.DataCreaz ?? System.DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? System.DateTime.Now;
            destination.DataAgg = source.DataAgg ?? System.DateTime.Now;
            destination.OraAgg = source.OraAgg ?? System.DateTime.Now;
            // Null audit stamps become the current time and a null user becomes the current user
            // name, on insert and on update alike.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabProduttori source, DTOProduttore destination)
        {
            destination.IdProduttore = source.IdProduttore;
            destination.Produttore = source.Produttore;
            destination.CodiceProduttore = source.CodiceProduttore;

            // Locked is trimmed only when present; otherwise the DTO keeps its existing value.
            if (source.Locked != null)
            {
                destination.Locked = source.Locked.Trim();
            }

            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataAgg = source.DataAgg;
            destination.OraAgg = source.OraAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            return true;
        }
        #endregion

        #region context

        public int? Insert(DTOProduttore dtoEntity)
        {
            int? idNewEntity = null;
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                var dbentity = new tabProduttori();
                db.tabProduttori.Add(dbentity);
                // The key is fetched after Add and stored on the DTO before filling, so both the
                // row and the caller's DTO end up with the new IdProduttore.
                idNewEntity = db.GetNewId("dbo", "tabProduttori", "IdProduttore");
                dtoEntity.IdProduttore = idNewEntity.Value;
                FillDBfromDTO(dtoEntity, dbentity);
                db.SaveChanges();
            }
            return idNewEntity;
        }

        /// <summary>
        /// Returns null for an empty description. Otherwise it returns the first producer whose
        /// name matches exactly, or, if none does, a newly inserted producer whose code defaults to
        /// its id.
        /// </summary>
        public DTOProduttore InsertByProduttore(string descrizione)
        {
            if (string.IsNullOrEmpty(descrizione))
                return null;

            var dtoProduttore = GetByName(descrizione);

            if (dtoProduttore != null)
                return dtoProduttore;

            dtoProduttore = new DTOProduttore()
            {
                Produttore = descrizione                
            };

            var id = Insert(dtoProduttore);

            if (id != null)
            {
                dtoProduttore.IdProduttore = id.Value;
            }

            return dtoProduttore;
        }

        public void Update(DTOProduttore dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // AddOrUpdate matches the detached entity by key, and every mapped column is
                // overwritten from the DTO.
                var dbentity = new tabProduttori();
                FillDBfromDTO(dtoEntity, dbentity);
                db.tabProduttori.AddOrUpdate(dbentity);
                db.SaveChanges();
            }
        }

        public DTOProduttore GetByName(string nameProduttore)
        {
            // Null or empty names are not queried and give null.
            if (!string.IsNullOrEmpty(nameProduttore))
                return GetByCondition(x => x.Produttore == nameProduttore).FirstOrDefault();

            return null;
        }

        public DTOProduttore GetById(int id)
        {
            return GetByCondition(x => x.IdProduttore == id).FirstOrDefault();
        }

        public System.Collections.Generic.List<DTOProduttore> GetAll()
        {
            return GetByCondition();
        }
        #endregion
    }
}
