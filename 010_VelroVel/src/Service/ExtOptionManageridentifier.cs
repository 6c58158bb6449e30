/*
 * Builds and caches one process-wide OptionManagerIdentifier. It holds the current warehouse id,
 * read from the tabImpostazioni setting idMagazzinoCorrente, and the cash register id of the
 * tabCasse row whose PostazioneAssociata equals the machine name. The first read finds the cache
 * null and builds it while holding the reader lock. Once set, later reads return the same object.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using VelroVel.DTO;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using log4net;
using Newtonsoft.Json;
using RestSharp;

namespace VelroVel.Service
{
    public static class ExtOptionManageridentifier
    {
        #region More performent locked for singla opt mag idet

        /// <summary>
        /// Milliseconds to wait for the reader lock or the upgrade; on timeout ReaderWriterLock
        /// throws ApplicationException.
        /// </summary>
        const int TimeOut = 1000;
        static System.Threading.ReaderWriterLock rwl = new System.Threading.ReaderWriterLock();

        private static OptionManagerIdentifier _SingleOptionManagerIdentifier;

        /// <summary>
        /// The reader lock stays held while the setter runs, because the setter upgrades that same
        /// lock. The catch releases it before rethrowing so a failed load does not leave the lock
        /// held.
        /// </summary>
        private static OptionManagerIdentifier _GetSingleOptionManagerIdentifier()
        {
            rwl.AcquireReaderLock(TimeOut);
            try
            {
                // It's safe for this thread to read from the shared resource.
                if (_SingleOptionManagerIdentifier == null)
                {
                    _SetSingleOptionManagerIdentifier();
                }
            }
            catch (Exception)
            {
                rwl.ReleaseReaderLock();
                throw;
            }
            rwl.ReleaseReaderLock();

            return _SingleOptionManagerIdentifier;
        }

        private static void _SetSingleOptionManagerIdentifier()
        {
            var optioManagerIdentifier = new OptionManagerIdentifier();
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                //IdMagazzino 
                int valGMD = -1;
                // A missing row or a non-integer value leaves IdMagazzino null, since TryParse of
                // null returns false.
                var t = context.tabImpostazioni.Where(x => x.descrizione == "idMagazzinoCorrente").FirstOrDefault();
                var isValGMD = Int32.TryParse(t?.Valore, out valGMD);

                if (isValGMD)
                {
                    optioManagerIdentifier.IdMagazzino = valGMD;
                }
                else
                {
                    optioManagerIdentifier.IdMagazzino = null;
                }


                //IdCassa ********
                optioManagerIdentifier.IdCassa = context.tabCasse.FirstOrDefault(x => x.PostazioneAssociata.Equals(Environment.MachineName))?.idCassa;

            }

            // The upgrade needs the reader lock the caller took. Other writers may get in while it
            // waits, so two threads that both saw null each build an object and the last
            // assignment wins. Downgrading gives the reader lock back, which the caller's
            // ReleaseReaderLock then balances.
            System.Threading.LockCookie lc = rwl.UpgradeToWriterLock(TimeOut);
            try
            {
                // It's safe for this thread to access from the shared resource.        
                _SingleOptionManagerIdentifier = optioManagerIdentifier;
            }
            catch (Exception err)
            {
                rwl.DowngradeFromWriterLock(ref lc);
                throw;
            }
            rwl.DowngradeFromWriterLock(ref lc);
        }

        /// <summary>
        /// Public entry point, which loads the value on first access.
        /// </summary>
        public static OptionManagerIdentifier GetSingleOptionManagerIdentifier { get { return _GetSingleOptionManagerIdentifier(); } }


        #endregion
    }
}
