using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Documento;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// The barcode engine on a load: a registered barcode is classified, runs its workflow steps and
    /// comes out acquirable with its article; an unknown one ends in error with a message.
    /// </summary>
    public class BarcodeTests
    {
        [Fact]
        public void CaricoBarcodeNotoEIgnoto()
        {
            var omi = new OptionManagerIdentifier { IdUtente = 9006 };
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                if (!ctx.tabUtenti.Any(x => x.IDUtente == 9006))
                {
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = 9006, Nome = "documenti" });
                    ctx.SaveChanges();
                }
            string noto = "N" + Guid.NewGuid().ToString("N").Substring(0, 10), ignoto = "X" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var articolo = new ArticoloService(omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = "A" + noto, Descrizione = "Articolo " + noto, UM = "PZ" });
            new BarcodeService(omi).Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = noto });

            var pre = new BaseBarcodePreprocessorService(omi, TipoRigaDocumento.ColloCarico);
            pre.Transform(new[] { new DTOStrutturaAcquisizioneBarcode { Barcode = noto, Quantita = 2 }, new DTOStrutturaAcquisizioneBarcode { Barcode = ignoto, Quantita = 1 } }, null, -1, -1);

            var ok = Assert.Single(pre.BarcodeElaborati.Acquisibili);
            Assert.Equal(articolo.Id, ok.idArticolo);
            Assert.Equal(EnumTipoBarcode.bcAcquisibile, ok.Tipo);
            var ko = Assert.Single(pre.BarcodeElaborati.InErrore);
            Assert.Equal(EnumTipoBarcode.bcBarcodeInesistente, ko.Tipo);
            Assert.Contains(ignoto, ko.UserMessage);
        }
    }
}
