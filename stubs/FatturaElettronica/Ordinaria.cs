// Stand-in for the outside FatturaElettronica library (not served by any registry): the FatturaPA 1.2
// object model ("fattura ordinaria"), only the elements that 004_Model sets or reads, named and
// ordered as in the public FatturaPA 1.2 format. Written from the callers, not from the library.
using System;
using System.Collections.Generic;
using System.Xml;
using FatturaElettronica.Core;

namespace FatturaElettronica.Defaults
{
    /// <summary>Kind of invoice created by FatturaOrdinaria.CreateInstance: sets FormatoTrasmissione.</summary>
    public class Instance
    {
        public static readonly Instance PubblicaAmministrazione = new Instance("FPA12");
        public static readonly Instance Privati = new Instance("FPR12");
        public string FormatoTrasmissione { get; }
        Instance(string formato) { FormatoTrasmissione = formato; }
    }
}

namespace FatturaElettronica.Common
{
    public class IdFiscaleIVA : BaseClassSerializable
    {
        public string IdPaese { get; set; }
        public string IdCodice { get; set; }
    }

    public class DenominazioneNomeCognome : BaseClassSerializable
    {
        public string Denominazione { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
    }

    public class Anagrafica : DenominazioneNomeCognome
    {
        public string CodEORI { get; set; }
    }

    public class DatiAnagrafici : BaseClassSerializable
    {
        public IdFiscaleIVA IdFiscaleIVA { get; set; } = new IdFiscaleIVA();
        public string CodiceFiscale { get; set; }
        public Anagrafica Anagrafica { get; set; } = new Anagrafica();
    }

    public class Sede : BaseClassSerializable
    {
        public string Indirizzo { get; set; }
        public string NumeroCivico { get; set; }
        public string CAP { get; set; }
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string Nazione { get; set; }
    }
}

namespace FatturaElettronica.Ordinaria
{
    public class FatturaOrdinaria : BaseClassSerializable
    {
        public const string Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2";

        public FatturaElettronicaHeader.FatturaElettronicaHeader FatturaElettronicaHeader { get; set; } = new FatturaElettronicaHeader.FatturaElettronicaHeader();
        public List<FatturaElettronicaBody.FatturaElettronicaBody> FatturaElettronicaBody { get; set; } = new List<FatturaElettronicaBody.FatturaElettronicaBody>();

        public static FatturaOrdinaria CreateInstance(Defaults.Instance instance)
        {
            var f = new FatturaOrdinaria();
            f.FatturaElettronicaHeader.DatiTrasmissione.FormatoTrasmissione = instance.FormatoTrasmissione;
            return f;
        }

        public override void WriteXml(XmlWriter w)
        {
            w.WriteStartElement("p", "FatturaElettronica", Namespace);
            w.WriteAttributeString("versione", FatturaElettronicaHeader.DatiTrasmissione.FormatoTrasmissione);
            base.WriteXml(w);
            w.WriteEndElement();
        }
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaHeader
{
    using FatturaElettronica.Common;

    public class FatturaElettronicaHeader : BaseClassSerializable
    {
        public DatiTrasmissione.DatiTrasmissione DatiTrasmissione { get; set; } = new DatiTrasmissione.DatiTrasmissione();
        public CedentePrestatore.CedentePrestatore CedentePrestatore { get; set; } = new CedentePrestatore.CedentePrestatore();
        public CessionarioCommittente.CessionarioCommittente CessionarioCommittente { get; set; } = new CessionarioCommittente.CessionarioCommittente();
        public TerzoIntermediarioOSoggettoEmittente TerzoIntermediarioOSoggettoEmittente { get; set; } = new TerzoIntermediarioOSoggettoEmittente();
        public string SoggettoEmittente { get; set; }
    }

    public class TerzoIntermediarioOSoggettoEmittente : BaseClassSerializable
    {
        public DatiAnagrafici DatiAnagrafici { get; set; } = new DatiAnagrafici();
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaHeader.DatiTrasmissione
{
    public class DatiTrasmissione : BaseClassSerializable
    {
        public Common.IdFiscaleIVA IdTrasmittente { get; set; } = new Common.IdFiscaleIVA();
        public string ProgressivoInvio { get; set; }
        public string FormatoTrasmissione { get; set; }
        public string CodiceDestinatario { get; set; }
        public string PECDestinatario { get; set; }
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaHeader.CedentePrestatore
{
    using FatturaElettronica.Common;

    public class DatiAnagraficiCedentePrestatore : Common.DatiAnagrafici
    {
        public string RegimeFiscale { get; set; }
    }

    public class IscrizioneREA : BaseClassSerializable
    {
        public string Ufficio { get; set; }
        public string NumeroREA { get; set; }
        public decimal? CapitaleSociale { get; set; }
        public string SocioUnico { get; set; }
        public string StatoLiquidazione { get; set; }
    }

    public class Contatti : BaseClassSerializable
    {
        public string Telefono { get; set; }
        public string Email { get; set; }
    }

    public class CedentePrestatore : BaseClassSerializable
    {
        public DatiAnagraficiCedentePrestatore DatiAnagrafici { get; set; } = new DatiAnagraficiCedentePrestatore();
        public Sede Sede { get; set; } = new Sede();
        public IscrizioneREA IscrizioneREA { get; set; } = new IscrizioneREA();
        public Contatti Contatti { get; set; } = new Contatti();
        public string RiferimentoAmministrazione { get; set; }
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaHeader.CessionarioCommittente
{
    using FatturaElettronica.Common;

    public class CessionarioCommittente : BaseClassSerializable
    {
        public DatiAnagrafici DatiAnagrafici { get; set; } = new DatiAnagrafici();
        public Sede Sede { get; set; } = new Sede();
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaBody
{
    public class FatturaElettronicaBody : BaseClassSerializable
    {
        public DatiGenerali.DatiGenerali DatiGenerali { get; set; } = new DatiGenerali.DatiGenerali();
        public DatiBeniServizi.DatiBeniServizi DatiBeniServizi { get; set; } = new DatiBeniServizi.DatiBeniServizi();
        public List<DatiPagamento.DatiPagamento> DatiPagamento { get; set; } = new List<DatiPagamento.DatiPagamento>();
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiGenerali
{
    public class DatiGenerali : BaseClassSerializable
    {
        public DatiGeneraliDocumento DatiGeneraliDocumento { get; set; } = new DatiGeneraliDocumento();
        public List<DatiOrdineAcquisto> DatiOrdineAcquisto { get; set; } = new List<DatiOrdineAcquisto>();
        public List<DatiDDT> DatiDDT { get; set; } = new List<DatiDDT>();
    }

    public class DatiGeneraliDocumento : BaseClassSerializable
    {
        public string TipoDocumento { get; set; }
        public string Divisa { get; set; }
        public DateTime Data { get; set; }
        public string Numero { get; set; }
        public DatiRitenuta DatiRitenuta { get; set; } = new DatiRitenuta();
        public DatiBollo DatiBollo { get; set; } = new DatiBollo();
        public decimal? ImportoTotaleDocumento { get; set; }
        public List<string> Causale { get; set; } = new List<string>();
    }

    public class DatiRitenuta : BaseClassSerializable
    {
        public string TipoRitenuta { get; set; }
        public decimal? ImportoRitenuta { get; set; }
        public decimal? AliquotaRitenuta { get; set; }
        public string CausalePagamento { get; set; }
    }

    public class DatiBollo : BaseClassSerializable
    {
        public string BolloVirtuale { get; set; }
        public decimal? ImportoBollo { get; set; }
    }

    public class DatiOrdineAcquisto : BaseClassSerializable
    {
        public string IdDocumento { get; set; }
        public DateTime? Data { get; set; }
        public string CodiceCUP { get; set; }
        public string CodiceCIG { get; set; }
    }

    public class DatiDDT : BaseClassSerializable
    {
        public string NumeroDDT { get; set; }
        public DateTime DataDDT { get; set; }
        public List<int> RiferimentoNumeroLinea { get; set; } = new List<int>();
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiBeniServizi
{
    public class DatiBeniServizi : BaseClassSerializable
    {
        public List<DettaglioLinee> DettaglioLinee { get; set; } = new List<DettaglioLinee>();
        public List<DatiRiepilogo> DatiRiepilogo { get; set; } = new List<DatiRiepilogo>();
    }

    public class CodiceArticolo : BaseClassSerializable
    {
        public string CodiceTipo { get; set; }
        public string CodiceValore { get; set; }
    }

    public class ScontoMaggiorazione : BaseClassSerializable
    {
        public string Tipo { get; set; }
        public decimal? Percentuale { get; set; }
        public decimal? Importo { get; set; }
    }

    public class AltriDatiGestionali : BaseClassSerializable
    {
        public string TipoDato { get; set; }
        public string RiferimentoTesto { get; set; }
        public decimal? RiferimentoNumero { get; set; }
        public DateTime? RiferimentoData { get; set; }
    }

    public class DettaglioLinee : BaseClassSerializable
    {
        public int NumeroLinea { get; set; }
        public List<CodiceArticolo> CodiceArticolo { get; set; } = new List<CodiceArticolo>();
        public string Descrizione { get; set; }
        public decimal? Quantita { get; set; }
        public string UnitaMisura { get; set; }
        public decimal PrezzoUnitario { get; set; }
        public List<ScontoMaggiorazione> ScontoMaggiorazione { get; set; } = new List<ScontoMaggiorazione>();
        public decimal PrezzoTotale { get; set; }
        public decimal AliquotaIVA { get; set; }
        public string Natura { get; set; }
        public List<AltriDatiGestionali> AltriDatiGestionali { get; set; } = new List<AltriDatiGestionali>();
    }

    public class DatiRiepilogo : BaseClassSerializable
    {
        public decimal AliquotaIVA { get; set; }
        public string Natura { get; set; }
        public decimal ImponibileImporto { get; set; }
        public decimal Imposta { get; set; }
        public string EsigibilitaIVA { get; set; }
        public string RiferimentoNormativo { get; set; }
    }
}

namespace FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiPagamento
{
    public class DatiPagamento : BaseClassSerializable
    {
        public string CondizioniPagamento { get; set; }
        public List<DettaglioPagamento> DettaglioPagamento { get; set; } = new List<DettaglioPagamento>();
    }

    public class DettaglioPagamento : BaseClassSerializable
    {
        public string ModalitaPagamento { get; set; }
        public DateTime? DataScadenzaPagamento { get; set; }
        public decimal ImportoPagamento { get; set; }
        public string IBAN { get; set; }
    }
}
