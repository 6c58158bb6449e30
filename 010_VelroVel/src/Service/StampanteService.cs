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
    }
}
