/*
 * Maps cash-register rows between the tabCasse table and DTOCassa objects on top of BaseService,
 * and reads the connection settings of the receipt printer linked to a register. GetAll and
 * GetById both query through the inherited GetByCondition. The printer lookup opens its own
 * context and returns its values through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace VelroVel.Service
{
    public class CassaService : BaseService<DTO.DTOCassa, ORM.tabCasse, GenericContext>, ICassaService
    {
        #region costruttori
        public CassaService(DTO.OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {

        }

        public CassaService(DTO.OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) :
            base(optionManagerIdentifier, tcontext)
        {

        }
        #endregion costruttori

        #region implementa ECRPizzium
        /// <summary>
        /// The DTO's ID becomes idCassa, and dataAgg is set to the local current time on every
        /// fill, so each save overwrites the update timestamp.
        /// </summary>
        public override void FillDBfromDTO(DTO.DTOCassa source, ORM.tabCasse destination)
        {
            destination.idCassa = source.ID;
            destination.CodiceCassa = source.CodiceCassa;
            destination.Descrizione = source.Descrizione;
            destination.idMagazzino = source.idMagazzino;
            destination.dataAgg = DateTime.Now;
        }

        public override bool FillDTOfromDB(ORM.tabCasse source, DTO.DTOCassa destination)
        {
            destination.ID = source.idCassa;
            destination.CodiceCassa = source.CodiceCassa;
            destination.Descrizione = source.Descrizione;
            destination.idMagazzino = source.idMagazzino;

            // Always reports success; no field is checked before returning.
            return true;
        }
        public List<DTO.DTOCassa> GetAll()
        {
            return GetByCondition(null).ToList();
        }

        public DTO.DTOCassa GetById(int id)
        {
            // Returns null when no register has this id.
            return GetByCondition(x => x.idCassa == id).FirstOrDefault();
        }

        #endregion

        public void GetDataConfigStampanteEpsonRtLan(int idCassa, out string ip, out string webServerNameEpsonRTPrinter, out string webServerPwdEpsonRTPrinter, out string mf)
        {
            // The context is disposed when the lookup ends, including when the exception below is
            // thrown.
            using (var ctx = GetVelroVelModelContext())
            {
                // Matches a printer owned by this register that uses the LAN protocol, is flagged
                // for receipts and has the RT LAN TipoEcr; if several match, only the first one
                // returned is used.
                var printer = ctx.PIZ_tabStampanti.Where(x => x.idCassaCompetenza == idCassa && x.Protocollo == "LAN" && x.isStampaScontrini == true && x.TipoEcr == (int)DTO.Enum.TipoEcr.EpsonRTLAN).FirstOrDefault();
                // With no match, FwkException with code -999 is thrown and no out value reaches
                // the caller.
                if (printer == null)
                    throw new FwkException(string.Format("Stampante RT Epson associata al totem non trovata per id cassa: {0}. Impossibile stampare lo scontrino", idCassa), -999);

                ip = printer.IP; if (string.IsNullOrEmpty(ip)) ip = "";
                // An empty or null username or password falls back to a fixed default credential.
                webServerNameEpsonRTPrinter = printer.TotemRT_WebServerUsername; if (string.IsNullOrEmpty(webServerNameEpsonRTPrinter)) webServerNameEpsonRTPrinter = "epson";
                webServerPwdEpsonRTPrinter = printer.TotemRT_WebServerPassword; if (string.IsNullOrEmpty(webServerPwdEpsonRTPrinter)) webServerPwdEpsonRTPrinter = "epson";
                // mf is taken from LastStatusDescription, with null turned into an empty string.
                mf = printer.LastStatusDescription; if (string.IsNullOrEmpty(mf)) mf = "";
            }
        }
    }
}
