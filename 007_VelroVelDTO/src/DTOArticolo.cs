using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un articolo dell'anagrafica con le unità di misura (TipoUmMagazzino dice quale delle due vale per il
    /// magazzino), peso, volume e i suoi barcode; codice, IVA e i dati web (testi, immagine di copertina, gli id
    /// dei testi tradotti in due_core.I18NData).
    /// </summary>
    public class DTOArticolo
    {
        public DTOArticolo()
        {
            DTOBarcodes = new List<DTOBarcode>();
        }

        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        public string UM2 { get; set; }
        public int? TipoUmMagazzino { get; set; }
        public double? Peso { get; set; }
        public double? Volume { get; set; }
        public ICollection<DTOBarcode> DTOBarcodes { get; set; }
        public string Codice { get; set; }
        public string CodiceIva { get; set; }
        public string DescrizioneWeb { get; set; }
        public string DescrizioneHTML { get; set; }
        public string ImmagineCopertina { get; set; }
        public bool IsOfferta { get; set; }
        public bool IsOnline { get; set; }
        public string ShortDescriptionWeb { get; set; }
        public string WebPubblicationUri { get; set; }
        public string WebRiferimento { get; set; }
        public bool Web_SempreDisponibile { get; set; }
        public int? WebDescriptionId { get; set; }
        public int? WebLongDescriptionId { get; set; }
        public int? WebShortDescriptionId { get; set; }
        public int? WebMetaTagsDescriptionId { get; set; }
        public int? WebMetaTagsKeywordsId { get; set; }
        public int? WebMetaTitleDescriptionId { get; set; }
        public int? WebUrlRewritingLocalizationId { get; set; }
    }
}
