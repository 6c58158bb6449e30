/*
 * Maps family records between the DTOFamiglia shape and the TabFamiglie table, and offers insert,
 * find-or-insert, update and lookup operations on them. Writes go through FillDBfromDTO, which
 * fills the audit dates and the last user when the DTO leaves them null. Reads go through the base
 * service's GetByCondition. Insert takes the key from GetNewId before copying, so the DTO passed
 * in comes back carrying its new IdFamiglia. Update builds a detached entity and relies on
 * AddOrUpdate to match it by key.
 */
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Migrations;


namespace VelroVel.Service
{
    /// <summary>
    /// Rappresenta il service di <see cref="TabFamiglie"/>
    /// </summary>
    public class FamigliaService : BaseService<DTOFamiglia, TabFamiglie, GenericContext>, IFamigliaService
    {
        #region Ctor
        public FamigliaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public FamigliaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
        #endregion

        #region Override

        /// <summary>
        /// Copies every column from the DTO. Null creation and update stamps become DateTime.Now,
        /// and a null UtenteUltimoAccesso becomes the current user name, so the same call serves
        /// both Insert and Update. On Update, a DTO whose stamps are null writes the current time
        /// over the stored ones.
        /// </summary>
        public override void FillDBfromDTO(DTOFamiglia source, TabFamiglie destination)
        {
            destination.IdFamiglia = source.IdFamiglia;
            destination.NomeFamiglia = source.NomeFamiglia;
            destination.Locked = source.Locked;
            destination.DataCreaz = source.DataCreaz ?? System.DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? System.DateTime.Now;
            destination.DataAgg = source.DataAgg ?? System.DateTime.Now;
            destination.OraAgg = source.OraAgg ?? System.DateTime.Now;
            destination.AliquotaIva = source.AliquotaIva;
            destination.CodiceIva = source.CodiceIva;
            destination.UM = source.UM;
            destination.VisibilePCassa = source.VisibilePCassa;
            destination.InsVelocePCassa = source.InsVelocePCassa;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.IsNonStampare = source.IsNonStampare;
            destination.Codice = source.Codice;
            destination.IdOrdinamento = source.IdOrdinamento;
            destination.ColoreSfondo = source.ColoreSfondo;
            destination.ColoreTesto = source.ColoreTesto;
            destination.Coeff_Conv_Permuta = source.Coeff_Conv_Permuta;
            destination.DescrizioneGenerica = source.DescrizioneGenerica;
            destination.DescriptionID = source.DescriptionID;
        }

        public override bool FillDTOfromDB(TabFamiglie source, DTOFamiglia destination)
        {
            destination.IdFamiglia = source.IdFamiglia;
            destination.NomeFamiglia = source.NomeFamiglia;

            // Locked is trimmed only when present; a null column leaves the DTO's Locked at
            // whatever value it already held.
            if (source.Locked != null)
            {
                destination.Locked = source.Locked.Trim();
            }

            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataAgg = source.DataAgg;
            destination.OraAgg = source.OraAgg;
            destination.AliquotaIva = source.AliquotaIva;
            destination.CodiceIva = source.CodiceIva;
            destination.UM = source.UM;
            destination.VisibilePCassa = source.VisibilePCassa;
            destination.InsVelocePCassa = source.InsVelocePCassa;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IsNonStampare = source.IsNonStampare;
            destination.Codice = source.Codice;
            destination.IdOrdinamento = source.IdOrdinamento;
            destination.ColoreSfondo = source.ColoreSfondo;
            destination.ColoreTesto = source.ColoreTesto;
            destination.Coeff_Conv_Permuta = source.Coeff_Conv_Permuta;
            destination.DescrizioneGenerica = source.DescrizioneGenerica;
            destination.DescriptionID = source.DescriptionID;
            return true;
        }
        #endregion

        #region context

        public int? Insert(DTOFamiglia dtoEntity)
        {
            int? idNewEntity = null;
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                var dbentity = new TabFamiglie();
                db.TabFamiglie.Add(dbentity);
                // The new key is taken after the entity is added but before the DTO is copied, so
                // FillDBfromDTO writes this id into IdFamiglia in place of the DTO's earlier
                // value.
                idNewEntity = db.GetNewId("dbo", "TabFamiglie", "IdFamiglia");
                dtoEntity.IdFamiglia = idNewEntity.Value;
                FillDBfromDTO(dtoEntity, dbentity);
                db.SaveChanges();
            }
            return idNewEntity;
        }

        /// <summary>
        /// Find-or-create by exact family name. A null or empty name returns null, and an existing
        /// match is returned unchanged. Otherwise a family holding only the name and the defaulted
        /// audit fields is inserted.
        /// </summary>
        public DTOFamiglia InsertByNomeFamiglia(string nomeFamiglia)
        {
            if (string.IsNullOrEmpty(nomeFamiglia))
                return null;

            var dtoFamiglia = GetByCondition(x => x.NomeFamiglia == nomeFamiglia).FirstOrDefault();

            if (dtoFamiglia != null)
                return dtoFamiglia;

            dtoFamiglia = new DTOFamiglia()
            {
                NomeFamiglia = nomeFamiglia
            };

            var id = Insert(dtoFamiglia);

            if (id != null)
            {
                // Insert has already stored the id on this DTO; this repeats it on the returned
                // object.
                dtoFamiglia.IdFamiglia = id.Value;
            }

            return dtoFamiglia;
        }

        public void Update(DTOFamiglia dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // A fresh entity carrying the DTO's key lets AddOrUpdate match on that key. It
                // updates the row when the key exists and inserts it when it does not, with every
                // mapped column overwritten from the DTO.
                var dbentity = new TabFamiglie();
                FillDBfromDTO(dtoEntity, dbentity);
                db.TabFamiglie.AddOrUpdate(dbentity);
                db.SaveChanges();
            }
        }

        public DTOFamiglia GetById(int id)
        {
            return GetByCondition(x => x.IdFamiglia == id).FirstOrDefault();
        }

        public System.Collections.Generic.List<DTOFamiglia> GetAll()
        {
            return GetByCondition();
        }
        #endregion
    }
}
