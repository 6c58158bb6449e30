/*
 * Copies one promo detail table from the back-office context to the front end, then has the
 * subclass adjust back-office reorder prices. Subclasses supply the read, write and price steps.
 */
using VelroVel.ORM;
using VelroVel.TableSync;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace VelroVel.MotorePromo.SyncTables
{
    public abstract class BasePromoSync<T> : ITableSync where T : class
    {
        /// <summary>
        /// Holds the last dotted segment of T's full name; for a T named A.B.tabX it holds tabX.
        /// </summary>
        private string className;
        public BasePromoSync()
        {
            string name = typeof(T).ToString();
            this.className = name.Split('.').Last();
            
        }


        public void SyncTable(VelroVelModelContext backOffice, VelroVelModelContext FrontEnd)
        {
            var dati = this.getDati(backOffice,-1).ToList();
            // Detached so that the front-end context can add these same objects while the
            // back-office context no longer tracks them.
            foreach (var Riga in dati)
                backOffice.Entry(Riga).State = EntityState.Detached;
            setDati(FrontEnd, dati);
            SetPrezziRiordino(backOffice);
            

        }

        public abstract IEnumerable<T> getDati(VelroVelModelContext Context, int filtolistino);
        public abstract void setDati(VelroVelModelContext Context, IEnumerable<T> Dati);

        public abstract void SetPrezziRiordino(VelroVelModelContext ctx);
    }
}
