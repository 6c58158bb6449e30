using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.ORM;
using log4net;

namespace VelroVel.Service.OrdineCliente
{
    /// <summary>
    /// Parametri di caricamento per gli oggetti ArticoloVariante
    /// </summary>
    public class ArticoloVarianteContext
    {
        /// <summary>
        /// Carica le varianti associate
        /// </summary>
        public bool IsLoadDTOVarianti { get; set; }

        /// <summary>
        /// Carica l'articolo associato
        /// </summary>
        public bool IsLoadDTOArticolo { get; set; }
    }

    /// <summary>
    /// Contesto di caricamento dei DTO di tipo Articolo
    /// </summary>
    public class ArticoloContext
    {
        /// <summary>
        /// Load dello stato articolo
        /// </summary>
        public bool IsLoadStatoArticolo { get; set; } = true;

        /// <summary>
        /// Contesto nel quale caricare tutti gli oggetti BarCodeContext
        /// Operativamente viene messo come foreign key di DTOArticolo il DTOBarcode che sta all'inizio dell'elenco
        /// </summary>        
        public readonly BarcodeContext BarcodeContext = new BarcodeContext();

        /// <summary>
        /// Load dell'anagrafica dei PrezziVenditaRetail
        /// </summary>
        public bool IsLoadPrezziVenditaRetail { get; set; }

        /// <summary>
        /// Parametri di ricerca per i prezzi di vendita degli articoli
        /// </summary>
        public readonly PrezzoVenditaContext PrezzoVenditaContext = new PrezzoVenditaContext();

        /// <summary>
        /// Carica i DTOBarcode associati all'articolo
        /// </summary>
        public bool IsLoadBarcode { get; set; }

        /// <summary>
        /// Load dell'anagrafica dei PrezziAcquistoRetail
        /// </summary>
        public bool IsLoadPrezziAcquistoRetail { get; set; }    

        /// <summary>
        /// Load dell'anagrafica degli scontiRicarichi
        /// </summary>
        public bool IsLoadScontiRicarichi { get; set; }

        /// <summary>
        /// Resituisce unasomma della giacenza utilizzando i DTOBarcode già caricati
        /// </summary>
        public bool IsSommaGiacenzaDTOProdotto { get; set; }


        /// <summary>
        /// Carica i DTOArticoloVariante esistenti
        /// </summary>
        public bool IsLoadVariantiArticolo { get; set; }

        /// <summary>
        /// Parametri di ricerca per gli oggetti ArticoloVariante
        /// </summary>
        public readonly ArticoloVarianteContext ArticoloVarianteContext = new ArticoloVarianteContext();

        /// <summary>
        /// Carica le DTOOffertaPromozioniDettaglio già variate
        /// </summary>
        public bool IsLoadOffertePromozioni { get; set; }

        /// <summary>
        /// Escludi gli articoli che sono stati definiti di sistema
        /// </summary>
        public bool IsEscludiArticoliDiSistema { get; set; } = false;
        

    }

    /// <summary>
    /// Contesto di caricamento dei DTO di tipo BarcodeContext
    /// </summary>
    public class BarcodeContext
    {
        /// <summary>
        /// Carica le giacenze nel DTOBarcode
        /// </summary>
        public bool IsLoadGiacenze { get; set; }
    }
    /// <summary>
    /// Contexto dei caricamenti per la seconda parte dell'albero dei dati della classe OrdineClienteService
    /// </summary>
    public class OrdineClienteDettaglioContext
    {
        
        /// <summary>
        /// restituisce la somma di tutti i picking relativi ad un elemento ordineclientedettaglio
        /// </summary>
        public bool IsSommaPicking { get; set; }

        /// <summary>
        /// Carica l'albero di dati gerarchico relativo ai picking
        /// </summary>
        public bool IsLoadOrdineClienteDettaglioPicking { get; set; }


        /// <summary>
        /// Carica il DTOubicazione
        /// </summary>
        public bool IsLoadUbicazioni { get; set; }

        /// <summary>
        /// A true se si eliminano dall'elenco gli ordiniclientidettaglio che non hanno associato nessun DTOProdotto
        /// </summary>
        public bool IsEscludiDettaglioSenzaDTOProdotto { get; set; }


    }
    public class GiacenzaContext
    {
        /// <summary>
        /// Restituisce la somea di giacenze all'intero degli elementi DTOGiacenza caricati
        /// </summary>
        public bool IsSommaGiacenzaDTOProdotto { get; set; }
    }

    public class OrdineClienteContext
    {
        /// <summary>
        /// carica i dtoordineclientedettaglio insieme a tutti gli elementi associati a quella riga
        /// </summary>
        public bool IsIncludiOrdineClienteDettaglio { get; set; }

        /// <summary>
        /// Inserisce nel DTOOrdineClienteTestata la somma dei pickings relativi a quell'ordinecliente
        /// </summary>
        public bool IsSommaPicking { get; set; }

        /// <summary>
        /// Parametri di caricamento dei dettagli dell'ordine cliente
        /// </summary>
        public readonly OrdineClienteDettaglioContext OrdineClienteDettaglioContext = new OrdineClienteDettaglioContext();
    }

    /// <summary>
    /// Parametri di ricerca per i prezzi di vendita degli articoli
    /// </summary>
    public class PrezzoVenditaContext
    {
        /// <summary>
        /// Omette i prezzi vendita dei listini scaduti
        /// </summary>
        public bool IsOmettiListiniScaduti { get; set; } = true;
    }

}
