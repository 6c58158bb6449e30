/*
 * Maps sub-family records between DTOSottofamiglia and TabSottoFamiglie; each sub-family belongs
 * to a family through IdFamiglia. Insert reserves IdSottoFamiglia through GetNewId before copying,
 * and find-or-create matches on name and family together. Update hands a detached entity to
 * AddOrUpdate. Audit stamps and the last user are defaulted on every write when the DTO leaves
 * them null.
 */
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Migrations;

namespace VelroVel.Service
{
    /// <summary>
    /// Rappresenta il service di <see cref="TabSottoFamiglie"/>
    /// </summary>
    public class SottofamigliaService : BaseService<DTOSottofamiglia, TabSottoFamiglie, GenericContext>, ISottofamigliaService
    {
        #region Ctor
        public SottofamigliaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public SottofamigliaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
        #endregion

        #region Override

        public override void FillDBfromDTO(DTOSottofamiglia source, TabSottoFamiglie destination)
        {
            // The parent family id is copied as given, without any lookup of the family.
            destination.IdFamiglia = source.IdFamiglia;
            destination.IdSottoFamiglia = source.IdSottoFamiglia;
            destination.NomeSottoFamiglia = source.NomeSottoFamiglia;
            destination.Locked = source.Locked;
            destination.DataCreaz = source.DataCreaz ?? System.DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? System.DateTime.Now;
            destination.DataAgg = source.DataAgg ?? System.DateTime.Now;
            destination.OraAgg = source.OraAgg ?? System.DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? this.getNomeUtenteCorrente();
            destination.Tipo_Permuta = source.Tipo_Permuta;
        }

        public override bool FillDTOfromDB(TabSottoFamiglie source, DTOSottofamiglia destination)
        {
            destination.IdFamiglia = source.IdFamiglia;
            destination.IdSottoFamiglia = source.IdSottoFamiglia;
            destination.NomeSottoFamiglia = source.NomeSottoFamiglia;

            // Locked is trimmed only when the column is not null; otherwise the DTO's Locked is
            // left as it was.
            if (source.Locked != null)
            {
                destination.Locked = source.Locked.Trim();
            }

            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataAgg = source.DataAgg;
            destination.OraAgg = source.OraAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Tipo_Permuta = source.Tipo_Permuta;
            return true;
        }
        #endregion

        #region context

        public int? Insert(DTOSottofamiglia dtoEntity)
        {
            int? idNewEntity = null;
            AnnotationValidation(dtoEntity);

            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                var dbentity = new TabSottoFamiglie();
                db.TabSottoFamiglie.Add(dbentity);

                // The key is reserved after Add and stored on the DTO before filling, so the
                // inserted row gets it as IdSottoFamiglia.
                idNewEntity = db.GetNewId("dbo", "TabSottoFamiglie", "IdSottoFamiglia");

                dtoEntity.IdSottoFamiglia = idNewEntity.Value;

                FillDBfromDTO(dtoEntity, dbentity);

                db.SaveChanges();
            }
            return idNewEntity;
        }

        /// <summary>
        /// Returns null when the name is empty or no family is given. The same name under two
        /// families counts as two sub-families: a lookup for name "A" in family 3 ignores an "A" in
        /// family 4 and inserts a new row.
        /// </summary>
        public DTOSottofamiglia InsertByNomeSottoFamiglia(string nomeSottoFamiglia, int? idFamiglia)
        {
            if (string.IsNullOrEmpty(nomeSottoFamiglia))
                return null;

            if (idFamiglia == null)
                return null;


            var dtoSottoFamiglia = GetByCondition(x => x.NomeSottoFamiglia == nomeSottoFamiglia && x.IdFamiglia == idFamiglia).FirstOrDefault();

            if (dtoSottoFamiglia != null)
                return dtoSottoFamiglia;

            dtoSottoFamiglia = new DTOSottofamiglia()
            {
                NomeSottoFamiglia = nomeSottoFamiglia,
                IdFamiglia = idFamiglia.Value
            };

            var id = Insert(dtoSottoFamiglia);

            if (id != null)
            {
                // Insert already wrote the id onto this DTO; this repeats it for the returned
                // object.
                dtoSottoFamiglia.IdSottoFamiglia = id.Value;
            }

            return dtoSottoFamiglia;
        }

        public void Update(DTOSottofamiglia dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // AddOrUpdate matches the detached entity on its key, inserting or updating, and
                // overwrites every mapped column from the DTO.
                var dbentity = new TabSottoFamiglie();
                FillDBfromDTO(dtoEntity, dbentity);
                db.TabSottoFamiglie.AddOrUpdate(dbentity);
                db.SaveChanges();
            }
        }

        #endregion
    }
}
