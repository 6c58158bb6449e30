using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZalreTor.Tests
{
    public class ImportExportTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "zalretor_" + Guid.NewGuid().ToString("N"));

        public ImportExportTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        // Import with its database writes replaced: each record is kept as Import hands it over.
        private class RecordingImport : Import
        {
            public readonly List<XElement> Prodotti = new List<XElement>(), Combinazioni = new List<XElement>(), Prezzi = new List<XElement>();
            public string FailOn;

            protected override void ImportArticolo(XElement element)
            {
                if (ImportXMLNode_String(element, "Codice") == FailOn) throw new InvalidOperationException("database down");
                Prodotti.Add(element);
            }
            protected override void ImportVariante(XElement element) { Combinazioni.Add(element); }
            protected override void ImportListino(XElement element) { Prezzi.Add(element); }
        }

        [Fact]
        public void ProductsFileIsReadIntoTheValuesImportWrites()
        {
            File.WriteAllText(Path.Combine(dir, "01_catalogo.xml"), @"<Catalogo>
  <Prodotti>
    <Prodotto><Codice>A1</Codice><Nome><Lingua ISO=""en-GB"">Chair</Lingua><Lingua ISO=""it-IT"">Sedia</Lingua></Nome>
      <Aliquota_Iva>22,00</Aliquota_Iva><Ha_Varianti>1</Ha_Varianti><Disponibilita>5</Disponibilita>
      <Immagini><Immagine>sedia.jpg</Immagine><Immagine></Immagine></Immagini></Prodotto>
    <Prodotto><Codice>B2</Codice><Nome><Lingua ISO=""en-GB"">Table</Lingua></Nome><Ha_Varianti>0</Ha_Varianti></Prodotto>
  </Prodotti>
  <Combinazioni>
    <Combinazione><Codice_Articolo>A1</Codice_Articolo><Variante Livello=""1"" Name=""Colore""><Lingua ISO=""it-IT"">Rosso</Lingua></Variante><Disponibilita>3</Disponibilita></Combinazione>
  </Combinazioni>
  <Prezzi><Prezzo><CodiceArticolo>A1</CodiceArticolo><Listino>Web</Listino><Valore>10,50</Valore><Sconto1>10</Sconto1></Prezzo></Prezzi>
</Catalogo>");
            var import = new RecordingImport();
            import.ImportFiles(dir);

            Assert.False(File.Exists(Path.Combine(dir, "01_catalogo.xml")));
            Assert.Single(Directory.GetFiles(dir, "Warning_*.txt"));
            Assert.Equal(new[] { "A1", "B2" }, import.Prodotti.Select(p => Import.ImportXMLNode_String(p, "Codice")));
            XElement a1 = import.Prodotti[0];
            List<LanguageElement> nome = Import.ImportXMLNode_Lingue(a1, "Nome");
            Assert.Equal(new[] { "en-GB", "it-IT" }, nome.Select(l => l.Iso));
            Assert.Equal("Sedia", Traduzione.GETDefaultLanguageITA(nome));
            Assert.Equal(22m, import.ImportXMLNode_Decimal(a1, "Aliquota_Iva"));
            Assert.True(import.ImportXMLNode_Bool(a1, "Ha_Varianti"));
            Assert.False(import.ImportXMLNode_Bool(import.Prodotti[1], "Ha_Varianti"));
            Assert.Equal(5, Import.ImportXMLNode_Int(a1, "Disponibilita"));
            Assert.Equal(new[] { "sedia.jpg" }, import.ImportXMLNode_Immagine(a1, "Immagini"));
            Assert.Equal("", Traduzione.GETDefaultLanguageITA(Import.ImportXMLNode_Lingue(import.Prodotti[1], "Nome")));

            XElement variante = Assert.Single(import.Combinazioni).Element("Variante");
            Assert.Equal("1", Util.GetAttribute(variante, "Livello"));
            Assert.Equal("Colore", Util.GetAttribute(variante, "Name"));
            Assert.Equal("", Util.GetAttribute(variante, "Sigla"));
            Assert.Equal("Rosso", Traduzione.GETDefaultLanguageITA(Import.ImportXMLNode_Lingue(variante)));

            XElement prezzo = Assert.Single(import.Prezzi);
            Assert.Equal(10.5m, import.ImportXMLNode_Decimal(prezzo, "Valore"));
            Assert.Equal(10m, import.ImportXMLNode_Decimal(prezzo, "Sconto1"));
            Assert.Null(import.ImportXMLNode_Decimal(prezzo, "Sconto2"));
        }

        [Fact]
        public void FailingFileIsRenamedWithItsErrorFileAndStopsTheBatch()
        {
            File.WriteAllText(Path.Combine(dir, "01_ok.xml"), "<Catalogo><Prodotti><Prodotto><Codice>A1</Codice></Prodotto></Prodotti></Catalogo>");
            File.WriteAllText(Path.Combine(dir, "02_ko.xml"), "<Catalogo><Prodotti><Prodotto><Codice>X9</Codice></Prodotto></Prodotti></Catalogo>");
            File.WriteAllText(Path.Combine(dir, "03_next.xml"), "<Catalogo />");

            Assert.ThrowsAny<Exception>(() => new RecordingImport { FailOn = "X9" }.ImportFiles(dir));

            Assert.Equal(new[] { "02_ko.fail_xml", "03_next.xml" }, Directory.GetFiles(dir, "0*").Select(Path.GetFileName).OrderBy(n => n));
            string error = File.ReadAllText(Assert.Single(Directory.GetFiles(dir, "Error_*.txt")));
            Assert.StartsWith("database down", error);
            Assert.Contains("02_ko.xml", error);
            Assert.Contains("<Codice>X9</Codice>", error);
            Assert.Single(Directory.GetFiles(dir, "Warning_*.txt"));
        }

        [Fact]
        public void ExportWritesOneFileForEachOrder()
        {
            var testate = new[]
            {
                new getTestataOrdineClienteResult { idordine = 7, Cliente_RagSoc1 = "Rossi", data = new DateTime(2026, 12, 1, 9, 30, 0) },
                new getTestataOrdineClienteResult { idordine = 8, Cliente_RagSoc1 = "Bianchi" },
            };
            var righe = new Dictionary<int, getDettaglioOrdineClienteResult[]>
            {
                { 7, new[] { new getDettaglioOrdineClienteResult { Barcode = "2000000000015", Quantita = 2, ImportoUnitario = 10.5 },
                             new getDettaglioOrdineClienteResult { Barcode = "2000000000022", Quantita = 1 } } },
                { 8, new[] { new getDettaglioOrdineClienteResult { Barcode = "2000000000039", Quantita = 3 } } },
            };

            Export.ExportOrder(testate, id => righe[id], dir);

            Assert.Empty(Directory.GetFiles(dir, "*.xml"));
            string ordini = Path.Combine(dir, "Ordini");
            Assert.Equal(new[] { "Ordine_7.xml", "Ordine_8.xml" }, Directory.GetFiles(ordini).Select(Path.GetFileName).OrderBy(n => n));
            XElement o7 = XElement.Load(Path.Combine(ordini, "Ordine_7.xml"));
            Assert.Equal("Rossi", (string)o7.Element("Testata").Element("Cliente_RagSoc1"));
            Assert.Equal("2026-12-01T09:30:00", (string)o7.Element("Testata").Element("data"));
            Assert.Null(o7.Element("Testata").Element("Cliente_RagSoc2"));
            Assert.Equal(new[] { "10.5", null }, o7.Element("Righe").Elements("Riga").Select(r => (string)r.Element("ImportoUnitario")));
            XElement o8 = XElement.Load(Path.Combine(ordini, "Ordine_8.xml"));
            Assert.Equal("3", (string)Assert.Single(o8.Element("Righe").Elements("Riga")).Element("Quantita"));
        }
    }
}
