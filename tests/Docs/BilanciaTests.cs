using System;
using System.IO;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// A scale's bag barcode (prefix 29, scale 07, weighing 0123, total 4.50) read back from the
    /// weighing file the scale left in its folder (RESVTEC_800 layout).
    /// </summary>
    public class BilanciaTests
    {
        [Fact]
        public void PesataDaBarcodeSacchetto()
        {
            var cartella = Path.Combine(Path.GetTempPath(), "pesate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            File.WriteAllLines(Path.Combine(cartella, "b07_0123.txt"), new[]
            {
                "8001234567897" + "0042" + "00900" + "00002" + " " + "00000900",
                "TOTALE" + new string(' ', 22) + "00000900"
            });
            using (var ctx = new VelroVelModelContext())
            {
                ctx.tabBilance.RemoveRange(ctx.tabBilance.Where(x => x.Prefisso_Valore == "29"));
                ctx.tabBilance.Add(new tabBilance
                {
                    id = ctx.GetNewId("dbo", "tabBilance", "id"), TipoBilancia = (int)EnumeratoriDTO.enmTipoBilancia.RESVTEC_800,
                    Prefisso_Valore = "29", Prefisso_Inizio = 1, Prefisso_Lunghezza = 2, NumBilancia_Inizio = 3, NumBilancia_Lunghezza = 2,
                    NumPesata_Inizio = 5, NumPesata_Lunghezza = 4, TotalePesata_Inizio = 9, TotalePesata_Lunghezza = 4, TotalePesata_CifreDecimali = 2,
                    PercorsoFilesPesate = cartella, FormatoNomeFilePesata = "b{numbilancia}_{numpesata}.txt",
                    Riga_Barcode_PosInizio = 1, Riga_Barcode_Lunghezza = 13, Riga_Plu_PosInizio = 14, Riga_Plu_Lunghezza = 4,
                    Riga_Prezzo_PosInizio = 18, Riga_Prezzo_Lunghezza = 5, Riga_Qta_PosInizio = 23, Riga_Qta_Lunghezza = 5
                });
                ctx.SaveChanges();
            }

            var pesata = new BilanciaService(new OptionManagerIdentifier()).PesataDaBarcodeSacchetto("2907012304505");

            Assert.True(pesata.IsOk);
            Assert.Equal("07", pesata.NumeroBilancia);
            Assert.Equal("0123", pesata.NumeroPesata);
            Assert.Equal(9.0, pesata.TotaleImporto);
            var riga = pesata.Righe.Single();
            Assert.Equal("8001234567897", riga.Barcode);
            Assert.Equal("0042", riga.NumeroPLU);
            Assert.Equal(2m, riga.Qta);
            Assert.Equal(9m, riga.PrezzoVendita);
            Assert.Equal(4.5m, riga.PrezzoUnitario);
        }
    }
}
