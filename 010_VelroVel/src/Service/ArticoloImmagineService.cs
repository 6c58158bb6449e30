using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Images of articles and variants (tabImmaginiProdotti).
    /// </summary>
    public class ArticoloImmagineService : BaseService<DTOArticoloImmagine, tabImmaginiProdotti, GenericContext>
    {
        public ArticoloImmagineService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void FillDBfromDTO(DTOArticoloImmagine source, tabImmaginiProdotti destination)
        {
            destination.idImmagine = source.IdImmagine;
            destination.idArticolo = source.IdArticolo;
            destination.idVariante1 = source.IdVariante1;
            destination.idVariante2 = source.IdVariante2;
            destination.idVariante3 = source.IdVariante3;
            destination.percorsoImmagine = source.PercorsoImmagine;
            destination.nomeFileAnteprima = source.NomeFileAnteprima;
        }

        public override bool FillDTOfromDB(tabImmaginiProdotti source, DTOArticoloImmagine destination)
        {
            destination.IdImmagine = source.idImmagine;
            destination.IdArticolo = source.idArticolo;
            destination.IdVariante1 = source.idVariante1;
            destination.IdVariante2 = source.idVariante2;
            destination.IdVariante3 = source.idVariante3;
            destination.PercorsoImmagine = source.percorsoImmagine;
            destination.NomeFileAnteprima = source.nomeFileAnteprima;
            return true;
        }

        /// <summary>
        /// Adds the image of the article/variant found by its path, unless that path is already
        /// stored for the same article and variants; an empty path adds nothing.
        /// </summary>
        public DTOArticoloImmagine InsertByPercorsoImmagine(DTOArticoloImmagine dtoEntity)
        {
            if (string.IsNullOrEmpty(dtoEntity?.PercorsoImmagine))
                return null;

            using (var context = GetVelroVelModelContext())
            {
                var esistente = GetByCondition(x => x.idArticolo == dtoEntity.IdArticolo && x.idVariante1 == dtoEntity.IdVariante1
                    && x.idVariante2 == dtoEntity.IdVariante2 && x.idVariante3 == dtoEntity.IdVariante3
                    && x.percorsoImmagine == dtoEntity.PercorsoImmagine, context).FirstOrDefault();
                if (esistente != null)
                    return esistente;

                var dbEntity = new tabImmaginiProdotti();
                context.tabImmaginiProdotti.Add(dbEntity);
                dtoEntity.IdImmagine = context.GetNewId("dbo", "tabImmaginiProdotti", "idImmagine");
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
                return dtoEntity;
            }
        }
    }
}
