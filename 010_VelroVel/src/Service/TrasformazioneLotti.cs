/*
 * Marks the weighings of a lot as completed. TerminatePesate loads the tabTestateLotto row by ID,
 * sets IsPesateCompletate and saves it through a fresh context. The constructor also creates the
 * shared GlobalSettings.Log logger if none exists yet.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class TrasformazioneLotti : BaseDALService
    {
        private OptionManagerService _optionManagerService;

        public TrasformazioneLotti(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            if (GlobalSettings.Log == null)
            {
                // The logger is created only when GlobalSettings.Log is null, so an instance that
                // is already set is kept for the whole process.
                GlobalSettings.Log = new Logger("C:\\AppVendor\\AppServerLog\\VendorAppServer.log", true);
            }
        }

        public void TerminatePesate(int idLotto)
        {
            using (var db = GetVelroVelModelContext())
            {
                // When no row has idLotto, lotto is null, and the assignment that follows throws
                // NullReferenceException.
                var lotto = db.tabTestateLotto.Where(x => x.ID == idLotto).FirstOrDefault();
                lotto.IsPesateCompletate = true;
                // AddOrUpdate matches on the key, so the loaded row is updated rather than
                // inserted again. SaveChanges then writes the flag.
                db.tabTestateLotto.AddOrUpdate(lotto);
                db.SaveChanges();
            }
        }
        }
}
