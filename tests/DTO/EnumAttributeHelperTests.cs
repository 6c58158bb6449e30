using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using VelroVel.DTO;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.DTO
{
    public class EnumAttributeHelperTests
    {
        [Fact]
        public void GetCaptions_lists_every_property_with_its_attribute()
        {
            var campi = typeof(DTOViewDettaglioPromo).GetCaptions().ToDictionary(x => x.NomeCampo);
            Assert.Equal(typeof(DTOViewDettaglioPromo).GetProperties().Length, campi.Count);
            Assert.False(campi["idPromo"].isVisible);
            Assert.Equal("Codice Articolo", campi["CodiceArticolo"].DescrizioneCampo);
            Assert.Equal(TipoCampoPromo.Prezzo, campi["Prezzo"].type);
        }

        [Fact]
        public void GetDatiObbligatori_shows_the_fields_of_the_promotion_type()
        {
            var nPerM = new DTOTipoPromozioni { idTipoPromo = TipoPromo.NPerM }.GetDatiObbligatori().ToDictionary(x => x.NomeCampo);
            Assert.True(nPerM["PrendiM"].isVisible);
            Assert.True(nPerM["PaghiN"].isVisible && nPerM["PaghiN"].isCampoPaniere);
            Assert.False(nPerM["ScontoPercentuale"].isVisible);
            Assert.False(nPerM["Scaglioni"].isVisible);
            Assert.False(nPerM["idArticolo"].isVisible); // no caption: hidden, named after the property
            Assert.Equal("idArticolo", nPerM["idArticolo"].DescrizioneCampo);

            var sconto = new DTOTipoPromozioni { idTipoPromo = TipoPromo.ScontoPercentuale }.GetDatiObbligatori().ToDictionary(x => x.NomeCampo);
            Assert.True(sconto["ScontoPercentuale"].isVisible);
            Assert.False(sconto["PaghiN"].isVisible);
            Assert.True(sconto["QuantitaMassima"].isVisible);
        }

        [Fact]
        public void SetValore_converts_the_text_by_field_type_and_GetValore_reads_it_back()
        {
            var cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var dett = new DTOOffertaPromozioneDettaglio();
                dett.setValore(new DTOCampiObbligatoriPromo { NomeCampo = "PrezzoImposto", type = TipoCampoPromo.Prezzo }, "12.346");
                dett.setValore(new DTOCampiObbligatoriPromo { NomeCampo = "CodicePaniere", type = TipoCampoPromo.CodicePaniere }, "P1");
                Assert.Equal(12.35, dett.PrezzoImposto);
                Assert.Equal("12.35", dett.getValore(new DTOCampiObbligatoriPromo { NomeCampo = "PrezzoImposto" }));
                Assert.Equal("P1", dett.getValore(new DTOCampiObbligatoriPromo { NomeCampo = "CodicePaniere" }));
                Assert.Equal("", dett.getValore(new DTOCampiObbligatoriPromo { NomeCampo = "Inesistente" }));
                Assert.Throws<FormatException>(() => dett.setValore(new DTOCampiObbligatoriPromo { NomeCampo = "PaghiN", type = TipoCampoPromo.Quantita }, "tre"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Promo_enum_texts_and_baskets()
        {
            Assert.Equal("Sospesa", VelroVel.DTO.Extensions.ToString(StatoPromo.Sospesa));
            Assert.Equal("NxM", TipoPromo.NPerM.To_String());
            Assert.True(TipoPromo.MixMatch.isPaniere());
            Assert.False(TipoPromo.NPerM.isPaniere());
        }

        [Fact]
        public void GetTipoRigaDocumento_maps_document_kinds_to_line_kinds()
        {
            Assert.Equal(TipoRigaDocumento.MovimentoMagazzinoScarico, TipoDocumento.DDT.GetTipoRigaDocumento());
            Assert.Equal(TipoRigaDocumento.MovimentoMagazzinoScarico, TipoDocumento.Fattura.GetTipoRigaDocumento());
            Assert.Equal(TipoRigaDocumento.MovimentoMagazzinoCarico, TipoDocumento.MovimentoMagazzinoCarico.GetTipoRigaDocumento());
            Assert.Equal(TipoRigaDocumento.ColloCarico, TipoDocumento.ColloGenerico.GetTipoRigaDocumento());
            Assert.Equal(TipoRigaDocumento.ColloInventario, TipoDocumento.ColloInventario.GetTipoRigaDocumento());
            Assert.Throws<ArgumentOutOfRangeException>(() => TipoDocumento.Preventivo.GetTipoRigaDocumento());
        }
    }
}
