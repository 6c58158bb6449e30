using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Documento;
using VelroVel.Service.Documento.BarcodeProcessor;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// The barcode engine on a load: a registered barcode is classified, runs its workflow steps and
    /// comes out acquirable with its article; an unknown one ends in error with a message. A GS1-128
    /// code and a scale's price label come out as article, quantity and price; a load with a negative
    /// line splits by sign.
    /// </summary>
    public class BarcodeTests
    {
        static OptionManagerIdentifier Utente()
        {
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                if (!ctx.tabUtenti.Any(x => x.IDUtente == 9006))
                {
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = 9006, Nome = "documenti" });
                    ctx.SaveChanges();
                }
            return new OptionManagerIdentifier { IdUtente = 9006 };
        }

        [Fact]
        public void CaricoBarcodeNotoEIgnoto()
        {
            var omi = Utente();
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

        [Fact]
        public void Ean128EBilanciaInArticoloQuantitaPrezzo()
        {
            var omi = Utente();
            var u = Guid.NewGuid().ToString("N");
            var gtin = "0" + string.Concat(u.Substring(0, 13).Select(c => (char)('0' + Convert.ToInt32(c.ToString(), 16) % 10)));
            string prefisso = "W" + u.Substring(13, 6), plu = "P" + u.Substring(19, 9);
            var articoli = new ArticoloService(omi);
            var ean = articoli.InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = gtin, Descrizione = "Formaggio " + gtin, UM = "KG" });
            var pesato = articoli.InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = plu, Descrizione = "Prosciutto " + plu, UM = "KG" });
            new BarcodeService(omi).Insert(new DTOBarcode { IdArticolo = ean.Id, Barcode = "E" + u.Substring(0, 10) });
            new BarcodeService(omi).Insert(new DTOBarcode { IdArticolo = pesato.Id, Barcode = "B" + u.Substring(10, 10) });
            // GS1-128: (01) article code, (310n) weight with n decimals, (392n) price with n decimals.
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                ctx.ApplicationIdentifiers.AddOrUpdate(
                    new ApplicationIdentifiers { AI = "01", LunghezzaDato_Fissa = 14, LunghezzaDato_Massima = 14, idTipoDato = (int)TipoDatoEan128.kEan128TD_Testo, idTipoTranscodifica = (int)TipoTranscodificaDocumentoEan128.kEan128TTD_CodiceArticolo, DataCreaz = DateTime.Now, DataAgg = DateTime.Now },
                    new ApplicationIdentifiers { AI = "310n", LunghezzaDato_Fissa = 6, LunghezzaDato_Massima = 6, idTipoDato = (int)TipoDatoEan128.kEan128TD_Quantita, idTipoTranscodifica = (int)TipoTranscodificaDocumentoEan128.kEan128TTD_Quantita, DataCreaz = DateTime.Now, DataAgg = DateTime.Now },
                    new ApplicationIdentifiers { AI = "392n", LunghezzaDato_Massima = 15, idTipoDato = (int)TipoDatoEan128.kEan128TD_Prezzo, idTipoTranscodifica = (int)TipoTranscodificaDocumentoEan128.kEan128TTD_PrezzoIvato, DataCreaz = DateTime.Now, DataAgg = DateTime.Now });
                // The scale article is sold by amount: its quantity is the label's price over its default-list price.
                var listino = ctx.TabTipoListini.FirstOrDefault(x => x.predefinito);
                if (listino == null)
                    ctx.TabTipoListini.Add(listino = new TabTipoListini { IdListino = ctx.GetNewId("dbo", "TabTipoListini", "IdListino"), NomeListino = "Predefinito", predefinito = true });
                ctx.tabPrezziVendita.Add(new tabPrezziVendita { IdListino = listino.IdListino, IdArticolo = pesato.Id, PrezzoVendita = 3.0 });
                ctx.tabArticoli.Single(x => x.idArticolo == pesato.Id).QuantitaManuale = true;
                ctx.SaveChanges();
            }
            // Scale label: prefix (7), article code (10), price with 2 decimals (6), check digit (1).
            new BarcodePesoStructService(omi, true).Insert(new DTOBarcodePesoStruct
            {
                Prefisso_Valore = prefisso, Prefisso_Inizio = 1, prefisso_lunghezza = 7, codiceArticolo_inizio = 8, codiceArticolo_Lunghezza = 10,
                prezzo_inizio = 18, prezzo_lunghezza = 6, prezzo_numeroCifreDecimali = 2, checkDigit_inizio = 24, checkDigit_lunghezza = 1,
                TipobcBilancia = TipoBarcodeBilancia.Prezzo
            });

            var strutture = new StruttureAcquisizioneBarcodeService(omi);
            var letto = Assert.Single(strutture.Preprocess(new List<DTOBarcodeAcquisibile> { new DTOBarcodeAcquisibile { Barcode = "01" + gtin + "3103001250" + "3922450", Quantita = 1 } },
                TipoRigaDocumento.ColloInventario, null, 9006).Acquisibili);
            var salvato = strutture.GetByGuid(letto.GuidRiga);
            Assert.Equal(new object[] { "E" + u.Substring(0, 10), ean.Id, 1.25, 4.5 }, new object[] { salvato.Barcode, salvato.idArticolo, salvato.Quantita, salvato.Prezzo });

            var vendita = new BarcodePreprocessorService(omi).TrasformaBarcode(new List<DTOStrutturaAcquisizioneBarcode> { new DTOStrutturaAcquisizioneBarcode { Barcode = prefisso + plu + "000450" + "0", Quantita = 1 } },
                0, TipoRigaDocumento.VenditaPuntoCassa, -1);
            var riga = Assert.Single(vendita.RichiestaConferma);
            Assert.Equal(EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloDaBarcode, riga.ProssimaOperazione.TipoOperazione);
            Assert.Equal(new object[] { "B" + u.Substring(10, 10), pesato.Id, 1.5, 3.0 }, new object[] { riga.Barcode, riga.idArticolo, riga.Quantita, riga.Prezzo });
        }

        [Fact]
        public void CaricoConRigaNegativa()
        {
            var omi = Utente();
            var bc = "M" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var articolo = new ArticoloService(omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = "A" + bc, Descrizione = "Articolo " + bc, UM = "PZ" });
            new BarcodeService(omi).Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = bc });

            // A positive line goes through the load, a negative one through the unload and comes back negative.
            var esito = new BarcodePreprocessorService(omi).TrasformaBarcode(new List<DTOStrutturaAcquisizioneBarcode>
                { new DTOStrutturaAcquisizioneBarcode { Barcode = bc, Quantita = 2 }, new DTOStrutturaAcquisizioneBarcode { Barcode = bc, Quantita = -1 } },
                0, TipoRigaDocumento.ColloCarico, -1);

            Assert.Equal(new[] { 2.0, -1.0 }, esito.Acquisibili.Select(x => x.Quantita));
        }
    }
}
