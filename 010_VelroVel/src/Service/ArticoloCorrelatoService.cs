/*
 * Stores links between an article and its related articles in tabArticoliCorrelati. Each new link
 * gets its id from GetNewId. FillDBfromDTO fills in the sort order, update time and user when the
 * DTO leaves them null. InsertByCodiciArticoloCorrelati turns a list of article codes into links
 * for one article, using ArticoloService to look up the codes and reusing any link that already
 * exists. Update upserts through AddOrUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Migrations;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ArticoloCorrelatoService : BaseService<DTOArticoloCorrelato, VelroVel.ORM.tabArticoliCorrelati, GenericContext>, IArticoloCorrelatoService
    {
        private readonly ArticoloService _articoloService;

        public ArticoloCorrelatoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _articoloService = new ArticoloService(OptionManagerIdentifier);
        }

        public ArticoloCorrelatoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier,tcontext)
        {
            _articoloService = new ArticoloService(OptionManagerIdentifier);
        }
        public override void FillDBfromDTO(DTOArticoloCorrelato source, tabArticoliCorrelati destination)
        {
            destination.id = source.Id;
            destination.idArticolo = source.IdArticolo;
            destination.idArticoloCorrelato = source.IdArticoloCorrelato;
            // destination.id has just been set from the DTO, so a link without an explicit
            // Ordinamento sorts by its own id.
            destination.Ordinamento = source.Ordinamento ?? destination.id;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabArticoliCorrelati source, DTOArticoloCorrelato destination)
        {
            destination.Id = source.id;
            destination.IdArticolo = source.idArticolo;
            destination.IdArticoloCorrelato = source.idArticoloCorrelato;
            destination.Ordinamento = source.Ordinamento;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            return true;
        }

        public int? Insert(DTOArticoloCorrelato dtoEntity)
        {
            int? newRecordId = null;
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                var o = new tabArticoliCorrelati();
                dbContext.tabArticoliCorrelati.Add(o);
                // The new id goes into the DTO before mapping, so it ends up both in the row and
                // in the returned value.
                newRecordId = dbContext.GetNewId("dbo", "tabArticoliCorrelati", "id");
                dtoEntity.Id = newRecordId.Value;
                FillDBfromDTO(dtoEntity, o);
                dbContext.SaveChanges();
            }
            return newRecordId;
        }

        public List<DTOArticoloCorrelato> InsertByCodiciArticoloCorrelati(ImportArticoliCorrelati importArticoliCorrelati)
        {
            AnnotationValidation(importArticoliCorrelati);
            var articoloCorrelatoDtoList = new List<DTOArticoloCorrelato>();
            foreach (var codiceArticoloCorrelato in importArticoliCorrelati.CodiciArticoliCorrelati)
            {
                // Only the first article found for a code is used. Codes that match no article,
                // and codes that name the article itself, are skipped without error.
                var articoloCorrelato = _articoloService.GetByCodice(codiceArticoloCorrelato).FirstOrDefault();
                if (articoloCorrelato != null && importArticoliCorrelati.IdArticolo != articoloCorrelato.Id)
                {
                    var articoloCorrelatoDto = GetByCondition(x => x.idArticolo == importArticoliCorrelati.IdArticolo && x.idArticoloCorrelato == articoloCorrelato.Id).FirstOrDefault();
                    // An existing link for the pair is returned as it is, so importing the same
                    // codes again adds no rows. A code repeated within one list finds the link
                    // created for its first occurrence and so appears twice in the result.
                    if (articoloCorrelatoDto != null)
                    {
                        articoloCorrelatoDtoList.Add(articoloCorrelatoDto);
                        continue;
                    }

                    articoloCorrelatoDto = new DTOArticoloCorrelato()
                    {
                        IdArticolo = importArticoliCorrelati.IdArticolo,
                        IdArticoloCorrelato = articoloCorrelato.Id
                    };

                    var newId = Insert(articoloCorrelatoDto);
                    if (newId.HasValue)
                    {
                        articoloCorrelatoDto.Id = newId.Value;
                    }
                    articoloCorrelatoDtoList.Add(articoloCorrelatoDto);

                }
            }
            // The result follows the input order and mixes existing links with newly created ones.
            return articoloCorrelatoDtoList;
        }

        public void Update(DTOArticoloCorrelato dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var Dbcontext = GetVelroVelModelContext())
            {
                tabArticoliCorrelati o = new tabArticoliCorrelati();
                FillDBfromDTO(dtoEntity, o);
                // AddOrUpdate matches on the entity key and inserts when no row has that key, so
                // the DTO's Id decides between update and insert.
                Dbcontext.tabArticoliCorrelati.AddOrUpdate(o);
                Dbcontext.SaveChanges();
            }
        }
    }

    /// <summary>
    /// Input for InsertByCodiciArticoloCorrelati: the article that receives the links and the codes
    /// of the articles to link to it. AnnotationValidation checks these attributes before the code
    /// list is read.
    /// </summary>
    public class ImportArticoliCorrelati
    {
        [Required]
        public int IdArticolo { get; set; }

        [Required]
        public List<string> CodiciArticoliCorrelati { get; set; }
    }
}
