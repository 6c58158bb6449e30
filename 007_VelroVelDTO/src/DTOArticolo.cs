using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un articolo dell'anagrafica con le unità di misura (TipoUmMagazzino dice quale delle due vale per il
    /// magazzino), peso, volume e i suoi barcode.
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
    }
}
