using System;
using System.IO;
using System.Linq;
using VelroVel.DTO;
using VelroVel.Service;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Integ
{
    public partial class IntegTests
    {
        [Fact]
        public void ReportListOfADocumentTypeReadFromTheFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "integ-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "RPT"));
            foreach (var f in new[] { "DD_Standard.2rpt", "DD_Copia.2rpt", "FV_Fattura.2rpt", "DD_Vecchio.2rpt.bak" })
                File.WriteAllText(Path.Combine(dir, "RPT", f), "");
            new OptionManagerService(Id).PathReportStatRete.SetDbValue(dir);

            var reports = new ReportService(Id, new DTOStampanteReportInput()).GetReportsByTipoDocumento(TipoDocumento.DDT);

            Assert.Equal(new[] { "Copia", "Standard" }, reports.Select(r => r.DescrizioneReport).OrderBy(x => x));
            new OptionManagerService(Id).PathReportStatRete.SetDbValue(Path.Combine(dir, "manca"));
            Assert.Throws<FwkException>(() => new ReportService(Id, new DTOStampanteReportInput()).GetReportsByTipoDocumento(TipoDocumento.DDT));
        }
    }
}
