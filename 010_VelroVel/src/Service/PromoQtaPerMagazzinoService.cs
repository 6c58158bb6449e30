/*
 * Stores, for each promotion, detail, promotion type, warehouse and basket code, the quantity
 * counted against that promotion. Quantities are kept in one row per key. Insert and Update both
 * upsert through insertOrUpdate, and SaveQueue adds incoming quantities to whatever is already
 * stored. The five-part key is built by FindRowCondition and is matched again in SaveQueue.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity;
using System.Linq.Expressions;
using System;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class PromoQtaPerMagazzinoService : BaseService<DTOQtaPromozionataMagazzino, tabPromoQuantitaPerMagazzino, GenericContext>, IPromoQtaPerMagazzinoService, IService<DTOQtaPromozionataMagazzino>
    {
        /// <summary>
        /// A row is identified by promotion, detail, promotion type, warehouse and basket code.
        /// </summary>
        public Expression<Func<tabPromoQuantitaPerMagazzino, bool>> FindRowCondition(DTOQtaPromozionataMagazzino dtoEntity)
        {
            // The enum is cast to an int outside the lambda, so the predicate compares the int
            // column with a captured integer.
            int tp = (int)dtoEntity.TipoPromo;
            return x => x.IdPromo == dtoEntity.IdPromo &&
                                x.idDettaglioPromo == dtoEntity.HashSetDettaglio &&
                                x.TipoPromo == tp &&
                                x.idMagazzino == dtoEntity.idMagazzino &&
                                x.codicePaniere == dtoEntity.CodicePaniere;
        }


        public override void FillDBfromDTO(DTOQtaPromozionataMagazzino source, tabPromoQuantitaPerMagazzino destination)
        {
            destination.TipoPromo = (int)source.TipoPromo;
            destination.IdPromo = source.IdPromo;
            destination.QtaScaricata = source.Quantita;
            destination.idDettaglioPromo = source.HashSetDettaglio;
            destination.idMagazzino = source.idMagazzino;
            destination.codicePaniere = source.CodicePaniere;
            // DataAgg is stamped with local time on every write, whether the row is being inserted
            // or updated.
            destination.DataAgg = DateTime.Now;
        }

        public override bool FillDTOfromDB(tabPromoQuantitaPerMagazzino source, DTOQtaPromozionataMagazzino destination)
        {
            destination.IdPromo = source.IdPromo;
            destination.HashSetDettaglio = source.idDettaglioPromo;
            destination.Quantita = (double)source.QtaScaricata;
            // An unknown stored type code leaves destination.TipoPromo at its default instead of
            // producing an undefined enum value.
            if (Enum.IsDefined(typeof(TipoPromo), source.TipoPromo))
            {
                destination.TipoPromo = (TipoPromo)source.TipoPromo;
            }
            destination.idMagazzino = source.idMagazzino;
            destination.CodicePaniere = source.codicePaniere;
            return true;
        }


        /// <summary>
        /// Upsert on the five-part key, saved at once in its own context. The entity state is set
        /// before the fill, and SaveChanges writes the values filled afterwards.
        /// </summary>
        private void insertOrUpdate(DTOQtaPromozionataMagazzino dtoEntity)
        {
            using (var dbContext = base.GetVelroVelModelContext())
            {
                var currentRow = dbContext.tabPromoQuantitaPerMagazzino
                           .FirstOrDefault(FindRowCondition(dtoEntity));

                if (currentRow == null)
                {
                    currentRow = new tabPromoQuantitaPerMagazzino();
                    dbContext.Entry(currentRow).State = EntityState.Added;
                }
                else
                {
                    dbContext.Entry(currentRow).State = EntityState.Modified;
                }
                this.FillDBfromDTO(dtoEntity, currentRow);
                dbContext.SaveChanges();
            }
        }

        public int? Insert(DTOQtaPromozionataMagazzino dtoEntity)
        {
            insertOrUpdate(dtoEntity);
            // The return value does not carry a key; callers get -1 in every case.
            return -1;
        }



        /// <summary>
        /// Deletes the row matching the five-part key, if there is one; when no row matches it does
        /// nothing.
        /// </summary>
        public void Remove(DTOQtaPromozionataMagazzino dtoEntity)
        {
            using (var dbContext = base.GetVelroVelModelContext())
            {
                var currentRow = dbContext.tabPromoQuantitaPerMagazzino
                           .FirstOrDefault(FindRowCondition(dtoEntity));

                if (currentRow == null)
                {
                    return;
                }
                else
                {
                    dbContext.Entry(currentRow).State = EntityState.Deleted;
                }

                dbContext.SaveChanges();
            }
        }



        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOQtaPromozionataMagazzino dtoEntity)
        {
            insertOrUpdate(dtoEntity);
        }


        public DTOQtaPromozionataMagazzino GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOQtaPromozionataMagazzino> GetAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Each pending entry is read and saved on its own, so entries with the same key add up in
        /// sequence. For example, a stored 5 followed by two entries of 3 and 2 ends as 10.
        /// </summary>
        public void SaveQueue(List<DTOQtaPromozionataMagazzino> pendingDetails)
        {
            foreach (var detail in pendingDetails)
            {
                int tp = (int)detail.TipoPromo;
                DTOQtaPromozionataMagazzino currentRow = GetByCondition(x => x.IdPromo == detail.IdPromo &&
                                x.idDettaglioPromo == detail.HashSetDettaglio &&
                                x.idMagazzino == detail.idMagazzino &&
                                x.codicePaniere == detail.CodicePaniere &&
                   x.TipoPromo == tp)
                   .FirstOrDefault(); 

                if (currentRow == null)
                {
                    // With no stored row, the count starts from 0, so the first save stores just
                    // the incoming quantity.
                    currentRow = new DTOQtaPromozionataMagazzino()
                    {
                        CodicePaniere = detail.CodicePaniere,
                        HashSetDettaglio = detail.HashSetDettaglio,
                        idMagazzino = detail.idMagazzino,
                        IdPromo = detail.IdPromo,
                        Quantita = 0,
                        TipoPromo = detail.TipoPromo
                    };
                }

                currentRow.Quantita += detail.Quantita;

                insertOrUpdate(currentRow);
            }
        }

        public PromoQtaPerMagazzinoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public PromoQtaPerMagazzinoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
    }


}
