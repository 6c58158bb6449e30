/*
 * Translates supplier-article records between DTOArticoloFornitore and the TabArticoliFornitori
 * table, opening a fresh model context on each write. Insert and Update both validate the DTO
 * first and then let FillDBfromDTO copy every field, so any default applied there reaches the
 * database. Reads go the other way through FillDTOfromDB, which copies values unchanged. The
 * lookup by the supplier's own article code returns the first match.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class ArticoloFornitoreService: BaseService<DTOArticoloFornitore, TabArticoliFornitori, GenericContext>, IArticoloFornitoreService
    {
        public ArticoloFornitoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        public ArticoloFornitoreService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOArticoloFornitore source, TabArticoliFornitori destination)
        {
            destination.IdArticolo = source.IdArticolo;
            destination.IdFornitore = source.IdFornitore;
            destination.CodiceArticoloFornitore = source.CodiceArticoloFornitore;
            destination.Predefinito = source.Predefinito;

            // A null creation or update stamp on the DTO becomes the current time, so a DTO
            // without dates still saves with all four set; each Data and Ora pair receives the
            // full DateTime.Now.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.OraAgg = source.OraAgg ?? DateTime.Now;

            destination.descrizione = source.Descrizione;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.TempoMedioConsegna = source.TempoMedioConsegna;
            destination.QtaMaxEvadibileUnicoOF = source.QtaMaxEvadibileUnicoOF;
        }

        public override bool FillDTOfromDB(TabArticoliFornitori source, DTOArticoloFornitore destination)
        {
            destination.IdArticolo = source.IdArticolo;
            destination.IdFornitore = source.IdFornitore;
            destination.CodiceArticoloFornitore = source.CodiceArticoloFornitore;
            destination.Predefinito = source.Predefinito;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataAgg = source.DataAgg;
            destination.OraAgg = source.OraAgg;
            destination.Descrizione = source.descrizione;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.TempoMedioConsegna = source.TempoMedioConsegna;
            destination.QtaMaxEvadibileUnicoOF = source.QtaMaxEvadibileUnicoOF;

            return true;
        }

        public int? Insert(DTOArticoloFornitore dtoEntity)
        {
            int? newId = null;

            this.AnnotationValidation(dtoEntity);

            using (var dbEntities = GetVelroVelModelContext())
            {
                TabArticoliFornitori dbArticoloFornitore = new TabArticoliFornitori();
                // The entity is attached before its fields are filled; SaveChanges inserts the
                // values it holds at that point.
                dbEntities.TabArticoliFornitori.Add(dbArticoloFornitore);

                FillDBfromDTO(dtoEntity, dbArticoloFornitore);

                dbEntities.SaveChanges();
            }

            return newId;
        }

        public void Update(DTOArticoloFornitore dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);
            using (var dbEntities = GetVelroVelModelContext())
            {
                // A new, untracked entity is built from the DTO, and AddOrUpdate matches it to the
                // stored row by its entity key, so the key fields must be set on the DTO. Null
                // date stamps are replaced with now by FillDBfromDTO and overwrite the stored
                // ones.
                TabArticoliFornitori dbArticoliFornitore = new TabArticoliFornitori();

                FillDBfromDTO(dtoEntity, dbArticoliFornitore);


                dbEntities.TabArticoliFornitori.AddOrUpdate(dbArticoliFornitore);
                dbEntities.SaveChanges();
            }

        }

        public DTOArticoloFornitore GetByCodiceArticoloFornitore(string codiceArticoloFornitore)
        {
            // A null or empty code returns null without querying; otherwise only the first
            // matching row is returned, even when several rows share the code.
            if (!String.IsNullOrEmpty(codiceArticoloFornitore))
                return GetByCondition(x => x.CodiceArticoloFornitore == codiceArticoloFornitore).FirstOrDefault();

            return null;
        }

    }
}
