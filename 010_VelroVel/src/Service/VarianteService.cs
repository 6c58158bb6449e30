/*
 * Maps variant records between the tabAnagraficaVarianti table and DTOVariante, and exposes
 * insert, update and lookup operations on them. Every write goes through FillDBfromDTO, and the
 * reads use GetByCondition from the base service, which produces DTOs with FillDTOfromDB.
 * InsertByDescrizione first searches for a variant with the same description, level and group, and
 * calls Insert only when there is no match, so repeated imports reuse existing rows.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class ImportVariante
    {
        [Required]
        public String DescrizioneVariante { get; set; }
        [Required]
        public Int32 IdGruppoVariante { get; set; }
        [Required]
        public Int32 LivelloVariante { get; set; }
    }

    public class VarianteService : BaseService<DTOVariante, tabAnagraficaVarianti, GenericContext>, IVarianteService
    {
        public VarianteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public VarianteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOVariante source, tabAnagraficaVarianti destination)
        {
            destination.ID = source.Id;
            destination.Livello = source.Livello;
            // When Codice is null, the description is stored as the Sigla.
            destination.Sigla = source.Codice ?? source.Descrizione;
            destination.descrizione = source.Descrizione;
            // The stored order adds the Id to the DTO's order, so Ordinamento 0 with Id 15 stores
            // 15.
            destination.Ordinamento = source.Ordinamento + source.Id;
            // Both timestamps are set to now on every fill, so an Update also overwrites
            // DataCreaz.
            destination.DataCreaz = DateTime.Now;
            destination.DataAgg = DateTime.Now;
            destination.idGruppo = source.IdGruppoVariante;
            destination.UtenteUltimoAccesso = this.getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabAnagraficaVarianti source, DTOVariante destination)
        {
            destination.Id = source.ID;
            destination.Livello = source.Livello;
            destination.Codice = source.Sigla;
            destination.Descrizione = source.descrizione;
            destination.Ordinamento = source.Ordinamento ?? 0;
            destination.DataCreaz = source.DataAgg ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;

            destination.IdGruppoVariante = source.idGruppo;
            // Each DTO with a group opens its own context for this lookup, and a group id with no
            // matching row leaves DescrizioneGruppoVariante unset.
            if (source.idGruppo != null)
            {
                using (var db = this.GetVelroVelModelContext())
                {
                    var gruppovar = db.tabAnagraficaGruppiVarianti.FirstOrDefault(x => x.ID == source.idGruppo.Value);
                    if (gruppovar != null)
                    {
                        destination.DescrizioneGruppoVariante = gruppovar.descrizione;
                    }
                }
            }

            return true;
        }

        public Int32? Insert(DTOVariante dtoEntity)
        {
            Int32? retVal = null;

            AnnotationValidation(dtoEntity);

            using (var db = GetVelroVelModelContext())
            {
                var dbEntry = new tabAnagraficaVarianti();
                // The entity is added before the id is requested, and the id is copied to the DTO
                // before FillDBfromDTO, so both ID and Ordinamento are built from it.
                db.tabAnagraficaVarianti.Add(dbEntry);
                retVal = db.GetNewId("dbo", "tabAnagraficaVarianti", "ID");
                dtoEntity.Id = retVal.Value;

                FillDBfromDTO(dtoEntity, dbEntry);

                db.SaveChanges();
            }

            return retVal;
        }

        public DTOVariante InsertByDescrizione(ImportVariante importVariante)
        {
            // An empty or null description returns null before annotation validation runs.
            if (String.IsNullOrEmpty(importVariante.DescrizioneVariante))
            {
                return null;
            }

            AnnotationValidation(importVariante);

            // An existing variant matches only if description, level and group are all equal.
            var varianti = GetByCondition(x => x.descrizione == importVariante.DescrizioneVariante && x.Livello == importVariante.LivelloVariante && x.idGruppo == importVariante.IdGruppoVariante);

            var retVal = varianti.FirstOrDefault();

            if (retVal != null)
            {
                return retVal;
            }

            retVal = new DTOVariante()
            {
                Descrizione = importVariante.DescrizioneVariante,
                IdGruppoVariante = importVariante.IdGruppoVariante,
                Livello = importVariante.LivelloVariante
            };

            var returningInsert = Insert(retVal);
            if (returningInsert != null)
                retVal.Id = returningInsert.Value;

            return retVal;
        }

        public void Update(DTOVariante dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var db = GetVelroVelModelContext())
            {
                // A new entity is filled from the DTO, so every mapped column is overwritten with
                // the DTO's values and not merged with the stored row.
                var oldEntity = new tabAnagraficaVarianti();

                FillDBfromDTO(dtoEntity, oldEntity);
                // With no identifier expression, AddOrUpdate matches the existing row by primary
                // key, which is the DTO Id.
                db.tabAnagraficaVarianti.AddOrUpdate(oldEntity);

                db.SaveChanges();
            }
        }

        public DTOVariante GetById(int id)
        {
            var list = GetByCondition(x => x.ID == id);
            return list.FirstOrDefault();
        }

        public List<DTOVariante> GetAll()
        {
            // Rows whose Livello is null are left out.
            var list = GetByCondition(x => x.Livello != null);
            return list;
        }
    }
}
