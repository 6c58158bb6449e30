using System;
using VelroVel.DTO;
using VelroVel.Service;
using Xunit;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// The fixed-width LSP export: a header record and one detail record, 98 characters each.
    /// </summary>
    public class TracciatoTests
    {
        [Fact]
        public void RigheLspFormattate()
        {
            var testata = new LspTestata
            {
                DataInizioEstrazione = new DateTime(2024, 3, 1),
                DataFineEstrazione = new DateTime(2024, 3, 31),
                CodiceNegozioInternoAllaCatena = "42",
                NomeInsegnaPuntoVendita = "Negozio",
                IndirizzoPuntoVendita = "Via Roma 1",
                CapPuntoVendita = "1234",
                ComunePuntoVendita = "Milano",
                ProvinciaPuntoVendita = "MI",
                NumeroGiorniAperturaPuntoVendita = 6.5m
            };
            testata.Dettagli.Add(new LspDettaglio
            {
                Barcode = "8001234567890",
                CodiceArticolo = "123",
                DescrizioneAnagrafica = "Penna blu",
                UMVendita = "PZ",
                QtaVendita = 2.5m,
                VendutoInValoreEspressoInEuro = 12.34m,
                PrezzoDiVenditaAlPubblicoEspressoInEuroUltimoDisponibile = 4.99m,
                FlagProdottiVendutiInPromo = "N"
            });

            var righe = new TracciatoLspService(new OptionManagerIdentifier(), testata).Export();

            Assert.Equal(2, righe.Count);
            Assert.Equal("0RM0103202431032024000042Negozio       Via Roma 1            01234Milano              MI65        ", righe[0]);
            Assert.Equal("2" + "8001234567890" + "000000123" + "Penna blu".PadRight(40) + "PZ" + "000000250" + "00001234" + "000499" + "N " + new string(' ', 8), righe[1]);
            Assert.All(righe, r => Assert.Equal(98, r.Length));
        }
    }
}
