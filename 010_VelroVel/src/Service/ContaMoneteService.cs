/*
 * Stores and reads the count rows (Quantita, Taglio, Valuta) attached to a cash-drawer movement,
 * mapping between DTOContaMoneteMovimento and tabContaMoneteMovimento. Reads go through
 * GetByIdMovimento. Writes go through InsertOrUpdate, which replaces a movement's whole set of
 * rows instead of editing rows one by one. Every database context is opened on the connection
 * token given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public  class ContaMoneteService : BaseDALService
    {
        private DTOConnToken ConnToUse;
        public ContaMoneteService(OptionManagerIdentifier optionManagerIdentifier, DTOConnToken connToUse) : base(optionManagerIdentifier)
        {
            ConnToUse = connToUse;
        }

        /// <summary>
        /// Builds a new table row from a DTO. A separate short-lived context is opened only to draw
        /// a fresh id from GetNewId when DTO.ID is 0 or negative. An empty Valuta falls back to the
        /// ValutaAziendale option, and Quantita and Taglio are converted from double to decimal.
        /// </summary>
        private tabContaMoneteMovimento FillDB(DTOContaMoneteMovimento DTO)
        {
            using (VelroVelModelContext ctx = GetVelroVelModelContext(ConnToUse))
            {
                    tabContaMoneteMovimento result = new tabContaMoneteMovimento()
                    {
                        idMovimentoCassetto = DTO.IdMovimentoCassetto,
                        Quantita = Convert.ToDecimal(DTO.Quantita),
                        Taglio = Convert.ToDecimal(DTO.Taglio),
                        Valuta = string.IsNullOrEmpty(DTO.Valuta) ? OptionManagerService.ValutaAziendale.OptionValue : DTO.Valuta,
                        id = DTO.ID>0? DTO.ID : ctx.GetNewId("dbo", "tabContaMoneteMovimento", "ID")
                    };
                return result;
            }
        }

        private DTOContaMoneteMovimento FillDTO(tabContaMoneteMovimento tab)
        {
            return new DTOContaMoneteMovimento()
            {
                ID = tab.id,
                IdMovimentoCassetto = tab.idMovimentoCassetto,
                Quantita = (double)tab.Quantita,
                Taglio = (double)tab.Taglio,
                Valuta = (string)tab.Valuta
            };
        }


        /// <summary>
        /// Loads every row whose idMovimentoCassetto matches. The first ToList runs the query, so
        /// FillDTO maps the rows in memory. Returns an empty list when nothing matches.
        /// </summary>
        public List<DTOContaMoneteMovimento> GetByIdMovimento(int idMovimento)
        {
            using (VelroVelModelContext ctx = GetVelroVelModelContext(ConnToUse))
            {
                return
                    ctx.tabContaMoneteMovimento
                    .Where(x => x.idMovimentoCassetto == idMovimento)
                    .ToList()
                    .Select(FillDTO)
                    .ToList();

            }
        }

        /// <summary>
        /// Replaces a movement's rows. A null list leaves the stored rows untouched and returns
        /// true, while an empty list deletes them all and adds none.
        /// </summary>
        public bool InsertOrUpdate( List<DTOContaMoneteMovimento> lstDTO , int idTestataMovimento)
        {
            if (lstDTO == null) return true;

            using (VelroVelModelContext ctx = GetVelroVelModelContext(ConnToUse))
            {

                ctx.tabContaMoneteMovimento.RemoveRange
                    (
                    ctx.tabContaMoneteMovimento
                    .Where(x => x.idMovimentoCassetto == idTestataMovimento)
                    );

                // Setting ID to -1 makes FillDB draw a new id for every row, so re-saved rows
                // never keep their old ids. The caller's DTOs are changed in place.
                lstDTO.ForEach(x =>
                {
                    x.IdMovimentoCassetto = idTestataMovimento;
                    x.ID = -1;
                });

                

                foreach (var tab in lstDTO.Select(FillDB))
                {
                    ctx.Entry(tab).State = System.Data.Entity.EntityState.Added;
                }

                // The deletes and the inserts are committed together in this single SaveChanges
                // call.
                ctx.SaveChanges();

            }

            return true;
        }





    }
}
