using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using FatturaElettronica;
using FatturaElettronica.Defaults;
using FatturaElettronica.Ordinaria;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiBeniServizi;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiPagamento;
using Xunit;

namespace VelroVel.Tests.Model004
{
    public class FatturaPATests
    {
        /// <summary>An invoice filled as GenerateFile.FatturaElettronica fills it after reading the database.</summary>
        internal static FatturaOrdinaria NuovaFattura(string pivaCedente, string tipoDocumento = "TD01")
        {
            var f = FatturaOrdinaria.CreateInstance(Instance.Privati);
            var t = f.FatturaElettronicaHeader.DatiTrasmissione;
            t.IdTrasmittente.IdPaese = "IT";
            t.IdTrasmittente.IdCodice = pivaCedente;
            t.ProgressivoInvio = "1";
            t.CodiceDestinatario = "0000000";
            var s = f.FatturaElettronicaHeader.CedentePrestatore;
            s.DatiAnagrafici.IdFiscaleIVA.IdPaese = "IT";
            s.DatiAnagrafici.IdFiscaleIVA.IdCodice = pivaCedente;
            s.DatiAnagrafici.Anagrafica.Denominazione = "FORNITORE SRL";
            s.DatiAnagrafici.RegimeFiscale = "RF01";
            s.Sede.Indirizzo = "VIA ROMA 1"; s.Sede.CAP = "20100"; s.Sede.Comune = "MILANO"; s.Sede.Provincia = "MI"; s.Sede.Nazione = "IT";
            var b = f.FatturaElettronicaHeader.CessionarioCommittente;
            b.DatiAnagrafici.CodiceFiscale = "RSSMRA80A01H501U";
            b.DatiAnagrafici.IdFiscaleIVA = null;
            b.DatiAnagrafici.Anagrafica.Nome = "MARIO"; b.DatiAnagrafici.Anagrafica.Cognome = "ROSSI";
            b.Sede.Indirizzo = "VIA VERDI 2"; b.Sede.CAP = "00100"; b.Sede.Comune = "ROMA"; b.Sede.Provincia = "RM"; b.Sede.Nazione = "IT";

            var body = new FatturaElettronicaBody();
            f.FatturaElettronicaBody.Add(body);
            var doc = body.DatiGenerali.DatiGeneraliDocumento;
            doc.TipoDocumento = tipoDocumento; doc.Divisa = "EUR"; doc.Data = new DateTime(2026, 3, 15); doc.Numero = "A/42";
            doc.ImportoTotaleDocumento = 122.00m;
            doc.Causale.Add("VENDITA");
            body.DatiBeniServizi.DettaglioLinee.Add(new DettaglioLinee
            {
                NumeroLinea = 1, Descrizione = "ARTICOLO", Quantita = 2, UnitaMisura = "PZ",
                PrezzoUnitario = 50m, PrezzoTotale = 100m, AliquotaIVA = 22m
            });
            body.DatiBeniServizi.DatiRiepilogo.Add(new DatiRiepilogo { AliquotaIVA = 22m, ImponibileImporto = 100m, Imposta = 22m, EsigibilitaIVA = "I" });
            var pag = new DatiPagamento { CondizioniPagamento = "TP02" };
            pag.DettaglioPagamento.Add(new DettaglioPagamento { ModalitaPagamento = "MP05", DataScadenzaPagamento = new DateTime(2026, 4, 30), ImportoPagamento = 122m });
            body.DatiPagamento.Add(pag);
            return f;
        }

        internal static byte[] Scrivi(FatturaOrdinaria f)
        {
            using (var ms = new MemoryStream())
            {
                using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true }))
                {
                    f.WriteXml(w);
                }
                return ms.ToArray();
            }
        }

        [Fact]
        public void Fattura_scritta_riletta_e_valida()
        {
            var xml = Scrivi(NuovaFattura("01234567890"));

            var root = XDocument.Load(new MemoryStream(xml)).Root;
            Assert.Equal(XName.Get("FatturaElettronica", "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2"), root.Name);
            Assert.Equal("FPR12", (string)root.Attribute("versione"));
            Assert.Equal("50.00", root.Descendants("PrezzoUnitario").Single().Value);
            Assert.Equal("2026-03-15", root.Descendants("Data").First().Value);
            Assert.Empty(root.Descendants("TerzoIntermediarioOSoggettoEmittente"));
            Assert.Empty(root.Descendants("CessionarioCommittente").Descendants("IdFiscaleIVA"));

            var letta = new FatturaOrdinaria();
            letta.ReadXml(XmlReader.Create(new MemoryStream(xml)));
            var result = letta.Validate();
            Assert.True(result.IsValid, string.Join("; ", result.Errors));
            Assert.Equal("RF01", letta.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.RegimeFiscale);
            var body = letta.FatturaElettronicaBody.Single();
            Assert.Equal(2m, body.DatiBeniServizi.DettaglioLinee[0].Quantita);
            Assert.Equal(new DateTime(2026, 4, 30), body.DatiPagamento[0].DettaglioPagamento[0].DataScadenzaPagamento);
            Assert.Equal(xml, Scrivi(letta));
        }

        [Fact]
        public void Fattura_senza_campo_obbligatorio_rifiutata()
        {
            var f = NuovaFattura("01234567890");
            f.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.RegimeFiscale = null;
            f.FatturaElettronicaBody[0].DatiBeniServizi.DatiRiepilogo[0].AliquotaIVA = 0;

            var result = f.Validate();

            Assert.False(result.IsValid);
            Assert.Contains(result.Errors, e => e.PropertyName.EndsWith("RegimeFiscale"));
            Assert.Contains(result.Errors, e => e.PropertyName.Contains("DatiRiepilogo") && e.PropertyName.EndsWith("Natura"));
        }
    }
}
