/*
 * Reads and writes rows of tabDatiUlteriori_Dati, each holding one value for a definition attached
 * to a referenced record, by copying fields between DTO and entity through the two Fill overrides.
 * Insert obtains a new id from the context, writes it onto the DTO and saves. InsertByValoreText
 * and Update first look for an existing row and call Insert only when none is found. Reads go
 * through the base GetByCondition, except the query on the W_DATIULTERIORI view.
 */
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace VelroVel.Service
{
    public class DatoUlterioreDatoService : BaseService<DTODatoUlterioreDato, tabDatiUlteriori_Dati, GenericContext>, IDatoUlterioreDatoService
    {


        public DatoUlterioreDatoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public DatoUlterioreDatoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        /// <summary>
        /// Copies every DTO field, Id included, onto the entity, so callers must set Id first:
        /// Insert and Update both rely on it to decide which row is written.
        /// </summary>
        public override void FillDBfromDTO(DTODatoUlterioreDato source, tabDatiUlteriori_Dati destination)
        {
            destination.id = source.Id;
            destination.idRiferimento = source.IdRiferimento;
            destination.idTipoTabella = source.IdTipoTabella;
            destination.idDefinizioneDatoUlteriore = source.IdDefinizioneDatoUlteriore;
            destination.ValoreText = source.ValoreText;
            destination.ValoreMemo = source.ValoreMemo;
            destination.ValoreBoolean = source.ValoreBoolean;
            destination.ValoreDate = source.ValoreDate;
            destination.ValoreLong = source.ValoreLong;
            destination.ValoreFloat = source.ValoreFloat;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DescriptionID = source.DescriptionID;
            destination.Description2ID = source.DescriptionID;
            destination.ImageURI = source.ImageURI;
        }


        /// <summary>
        /// Reverse of FillDBfromDTO, field by field; it always returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabDatiUlteriori_Dati source, DTODatoUlterioreDato destination)
        {
            destination.Id = source.id;
            destination.IdRiferimento = source.idRiferimento;
            destination.IdTipoTabella = source.idTipoTabella;
            destination.IdDefinizioneDatoUlteriore = source.idDefinizioneDatoUlteriore;
            destination.ValoreText = source.ValoreText;
            destination.ValoreMemo = source.ValoreMemo;
            destination.ValoreBoolean = source.ValoreBoolean;
            destination.ValoreDate = source.ValoreDate;
            destination.ValoreLong = source.ValoreLong;
            destination.ValoreFloat = source.ValoreFloat;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DescriptionID = source.DescriptionID;
            destination.Description2ID = source.DescriptionID;
            destination.ImageURI = source.ImageURI;
            return true;
        }

        /// <summary>
        /// The empty entity is added first and filled only afterwards; because the context tracks
        /// that same instance, the values set by FillDBfromDTO are the ones written at SaveChanges.
        /// The new id is also stored on dtoEntity, so the caller's object carries it.
        /// </summary>
        public int? Insert(DTODatoUlterioreDato dtoEntity)
        {
            int? newId = null;
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabDatiUlteriori_Dati dbEntity = new()
                {
                };

                context.tabDatiUlteriori_Dati.Add(dbEntity);

                // If GetNewId yields null, reading newId.Value on the next line throws
                // InvalidOperationException and nothing is saved.
                newId = context.GetNewId("dbo", "tabDatiUlteriori_Dati", "id");
                dtoEntity.Id = newId.Value;
                this.FillDBfromDTO(dtoEntity, dbEntity);

                context.SaveChanges();
            }
            return newId;
        }

        /// <summary>
        /// Find-or-create that matches on all four of reference, table type, definition and exact
        /// text. Example: importing "A" twice for the same reference and definition returns the
        /// first row both times; importing "B" afterwards adds a second row instead of replacing
        /// "A".
        /// </summary>
        public DTODatoUlterioreDato InsertByValoreText(ImportDato importDato)
        {
            this.AnnotationValidation(importDato);
            DTODatoUlterioreDato result = this.GetByCondition(x => x.idRiferimento == importDato.IdRiferimento && x.idTipoTabella == importDato.IdTipoTabella && x.idDefinizioneDatoUlteriore == importDato.IdDefinizioneDatoUlteriore && x.ValoreText == importDato.ValoreText).FirstOrDefault();
            if (result != null)
            {
                return result;
            }
            result = new DTODatoUlterioreDato
            {
                IdTipoTabella = importDato.IdTipoTabella,
                IdDefinizioneDatoUlteriore = importDato.IdDefinizioneDatoUlteriore,
                IdRiferimento = importDato.IdRiferimento,
                ValoreText = importDato.ValoreText,
            };

            // Insert has already written the new id into result, so the returned DTO carries it
            // either way.
            int? id = Insert(result);
            if (id.HasValue)
                result.Id = id.Value;
            return result;
        }

        /// <summary>
        /// Upsert keyed on reference, table type and definition only; ValoreText and the incoming
        /// Id are ignored for matching. With no match it falls back to Insert, which assigns a
        /// fresh id.
        /// </summary>
        public void Update(DTODatoUlterioreDato dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var itemFromdb = this.GetByCondition(x => x.idRiferimento == dtoEntity.IdRiferimento && x.idTipoTabella == dtoEntity.IdTipoTabella && x.idDefinizioneDatoUlteriore == dtoEntity.IdDefinizioneDatoUlteriore).FirstOrDefault();

                if (itemFromdb == null)
                {
                    Insert(dtoEntity);
                    return;
                }

                tabDatiUlteriori_Dati dbEntity = new()
                {
                };

                // Taking the id of the first match makes AddOrUpdate, which matches on the key,
                // overwrite that row's columns instead of inserting a new row.
                dtoEntity.Id = itemFromdb.Id;
                this.FillDBfromDTO(dtoEntity, dbEntity);
                context.tabDatiUlteriori_Dati.AddOrUpdate([dbEntity]);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Yields null when no row has that id.
        /// </summary>
        public DTODatoUlterioreDato GetById(int id)
        {
            return this.GetByCondition(x => x.id == id).FirstOrDefault();
        }

        /// <summary>
        /// ToList runs the query while the context is still open; a deferred query returned from
        /// inside the using block could not run after disposal. No matching view rows give an empty
        /// list.
        /// </summary>
        public List<W_DATIULTERIORI> GetDatiUlterioriById(int id)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                return context.W_DATIULTERIORI.Where(x => x.IDRIFERIMENTO == id).ToList();
            }
        }
    }
}
