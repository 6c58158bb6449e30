using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Printers of the operating system (the spooler's list).
    /// </summary>
    public class StampanteService : BaseDALService
    {
        public StampanteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public List<DTOStampante> GetStampantiSO()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>()
                .Select(nome => new DTOStampante { NomeStampante = nome, TipoStampante = TipoStampante.Windows })
                .ToList();
        }

        /// <summary>
        /// The default printer of the operating system; null when there is none.
        /// </summary>
        public static DTOStampante GetStampanteDefaultSO()
        {
            var printerSettings = new PrinterSettings();
            if (!printerSettings.IsDefaultPrinter || string.IsNullOrEmpty(printerSettings.PrinterName))
                return null;
            return new DTOStampante { NomeStampante = printerSettings.PrinterName, TipoStampante = TipoStampante.Windows };
        }

        /// <summary>
        /// The order printers of the restaurant (PIZ_tabStampanti flagged isStampaComande).
        /// </summary>
        public List<DTOStampante> GetStampantiComande()
        {
            using (var context = GetVelroVelModelContext())
            {
                return context.PIZ_tabStampanti.Where(x => x.isStampaComande == true).ToList()
                    .Select(x => new DTOStampante
                    {
                        Id = x.id,
                        NomeStampante = x.Nome,
                        TipoStampante = (TipoStampante)(x.idTipoStampante ?? (int)TipoStampante.Windows),
                        LastStatusId = x.LastStatusID,
                        LastStatusDate = x.LastStatusDate,
                        LastStatusFrom = x.LastStatusFrom,
                        LastErrLevelId = x.LastErrLevelId,
                        LastStatusDescription = x.LastStatusDescription
                    }).ToList();
            }
        }

        /// <summary>
        /// The printers set for the report file (tabReportsStampanti), for the caller's warehouse,
        /// till and user (a row without one of them holds for all), heaviest first.
        /// </summary>
        public List<DTOStampante> GetStampantiReport(string report, DTOStampanteReportInput input)
        {
            using (var context = GetVelroVelModelContext())
            {
                return context.tabReportsStampanti.Where(x => x.Report == report
                        && (x.IdMagazzino == null || x.IdMagazzino == input.IdMagazzino)
                        && (x.IdCassa == null || x.IdCassa == input.IdCassa)
                        && (x.IdUtente == null || x.IdUtente == input.IdUtente))
                    .OrderByDescending(x => x.Peso).ToList()
                    .Select(x => new DTOStampante { Id = x.Id, NomeStampante = x.Stampante, TipoStampante = TipoStampante.Windows })
                    .ToList();
            }
        }
    }
}
