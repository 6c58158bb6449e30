/*
 * Records an incoming phone call by running the Speedy_InserisciChiamata stored procedure with the
 * caller's number and a fixed user name. One overload runs it whenever the number is not empty.
 * The other also requires a matching PDA license token and license module 228.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
									
namespace VelroVel.Service
{
    public class TelefonoService : BaseDALService, ITelefono
    {
        #region Private properties
        private CommonServices _commonServices { get; }
        #endregion Private properties

        public TelefonoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _commonServices = new CommonServices(optionManagerIdentifier);
        }

        public void insertCall(DTOTelefono dTOTelefono)
        {
            using (var context = new VelroVelModelContext())
            {
                // An empty number skips the procedure silently, though the context is still opened
                // and disposed.
                if (dTOTelefono.Numero != "")
                {
                    context.Database.ExecuteSqlCommand("exec dbo.Speedy_InserisciChiamata @Telefono, @user", new SqlParameter("@Telefono", dTOTelefono.Numero), new SqlParameter("@user", "selvaRioCallerIdMobile"));
                }
            }
        }

        public void insertCall(DTOTelefono dTOTelefono, string tokenVerifica)
        {
            using (var context = new VelroVelModelContext())
            {
                // All three conditions must hold: a row in PIZ_tabLicenzePDA whose c equals
                // tokenVerifica, module 228 allowed by CommonServices, and a non-empty number.
                // Otherwise nothing is written and no error is raised.
                if (context.PIZ_tabLicenzePDA.Where(x => x.c == tokenVerifica).Any() && _commonServices.existAllowedLicenseModule(228) && dTOTelefono.Numero != "")
                {
                    context.Database.ExecuteSqlCommand("exec dbo.Speedy_InserisciChiamata @Telefono, @user", new SqlParameter("@Telefono", dTOTelefono.Numero), new SqlParameter("@user", "selvaRioCallerIdMobile"));
                }
            }
        }

        public List<DTOTelefono> GetAll()
        {
            throw new NotImplementedException();
        }

        public DTOTelefono GetById(int id)
        {
            throw new NotImplementedException();
        }

        public int? Insert(DTOTelefono dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOTelefono dtoEntity)
        {
            throw new NotImplementedException();
        }

    }
}
