/*
 * Reads and adds article-variant rows, each keyed by an article id plus three variant ids and
 * carrying a status. Reads go through the base GetByCondition, which maps rows with FillDTOfromDB.
 * Writes go only through Insert, which builds the entity itself, because FillDBfromDTO, Remove,
 * Update, GetById and GetAll all throw NotSupportedException. InsertByDTOArticoloVariante is the
 * get-or-create entry point: it returns a matching row if one exists, and otherwise inserts one
 * marked active and used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

using VelroVel.Service.OrdineCliente;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class ArticoloVarianteService : BaseService<DTOArticoloVariante, tabarticoli_varianti, ArticoloVarianteContext>, IArticoloVarianteService
    {
        public override void FillDBfromDTO(DTOArticoloVariante source, tabarticoli_varianti destination)
        {
            throw new NotSupportedException();
        }

        public override bool FillDTOfromDB(tabarticoli_varianti source, DTOArticoloVariante destination)
        {
            destination.IdArticolo = source.idArticolo;
            destination.IdVariante1 = source.idVariante1;
            destination.IdVariante2 = source.idVariante2;
            destination.IdVariante3 = source.idVariante3;
            // A null status becomes the enum value -1 rather than null, so the DTO property is
            // never null after this mapping.
            destination.IdStatoVariante = (TipoStatoVariante?)(source.idStatoVariante != null ? source.idStatoVariante : -1);
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            return true;
        }

        public int? Insert(DTOArticoloVariante dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // Status, dates and user are set here whatever the DTO holds, so any
                // IdStatoVariante passed in is ignored. Both dates take the local time at insert.
                var item = new tabarticoli_varianti
                {
                    idArticolo = dtoEntity.IdArticolo,
                    idVariante1 = dtoEntity.IdVariante1,
                    idVariante2 = dtoEntity.IdVariante2,
                    idVariante3 = dtoEntity.IdVariante3,
                    idStatoVariante = (int?)TipoStatoVariante.kStatoVariante_AttivaEUsata,
                    DataCreaz = DateTime.Now,
                    DataAgg = DateTime.Now,
                    UtenteUltimoAccesso = FwkMessage.NoUser,
                };

                context.tabarticoli_varianti.Add(item);
                context.SaveChanges();
            }

            // Always returns null, so callers get no key back. InsertByDTOArticoloVariante returns
            // the DTO it built instead.
            return null;

        }

        public DTOArticoloVariante InsertByDTOArticoloVariante(DTOArticoloVariante dtoArticoloVariante)
        {
            AnnotationValidation(dtoArticoloVariante);

            // Matches on all four ids with no status filter, so an existing inactive combination
            // is returned as it stands rather than re-created or reactivated.
            DTOArticoloVariante outDtoArticoloVariante = GetByCondition(x=> x.idArticolo == dtoArticoloVariante.IdArticolo && x.idVariante1 == dtoArticoloVariante.IdVariante1 && x.idVariante2 == dtoArticoloVariante.IdVariante2 && x.idVariante3 == dtoArticoloVariante.IdVariante3, (DTOConnToken)null).FirstOrDefault();
            if (outDtoArticoloVariante != null)
                return outDtoArticoloVariante;

            // The returned DTO holds only the ids and the status. The dates and user that Insert
            // writes go on the entity and do not come back here.
            outDtoArticoloVariante = new DTOArticoloVariante
            {
                IdArticolo = dtoArticoloVariante.IdArticolo,
                IdVariante1 = dtoArticoloVariante.IdVariante1,
                IdVariante2 = dtoArticoloVariante.IdVariante2,
                IdVariante3 = dtoArticoloVariante.IdVariante3,
                IdStatoVariante = TipoStatoVariante.kStatoVariante_AttivaEUsata,
            };
            Insert(outDtoArticoloVariante);
            return outDtoArticoloVariante;
        }

        public void Remove(int id)
        { 
            throw new NotSupportedException();
        }

        public void Update(DTOArticoloVariante dtoEntity)
        {
            throw new NotSupportedException();
        }

        public DTOArticoloVariante GetById(int id)
        {
            throw new NotSupportedException();
        }

        public List<DTOArticoloVariante> GetAll()
        {
            throw new NotSupportedException();
        }
        public List<DTOArticoloVariante> GetByIdArticolo(int idArticolo)
        {
            // Keeps only the two active statuses. Rows with a null or any other status are left
            // out, so an article whose variants are all inactive gives an empty list.
            return GetByCondition(x => x.idArticolo == idArticolo && (x.idStatoVariante == (Int32)TipoStatoVariante.kStatoVariante_AttivaEUsata || x.idStatoVariante == (Int32)TipoStatoVariante.kStatoVariante_Attiva), (DTOConnToken)null);
        }

        public ArticoloVarianteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public ArticoloVarianteService(OptionManagerIdentifier optionManagerIdentifier, ArticoloVarianteContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }
    }
}
