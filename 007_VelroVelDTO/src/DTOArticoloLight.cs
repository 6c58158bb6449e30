/*
 * Holds a reduced item record: id, codes, descriptions including DescrizioneCassa, VAT code, unit,
 * EAN and producer code. Weight, tare and lot handling are nullable, so each may be absent.
 */
namespace VelroVel.DTO {
    public class DTOArticoloLight {
        public DTOArticoloLight() {
    }

    public int Id { get; set; }
    public string Codice { get; set; }
    public string Descrizione { get; set; }
    public string DescrizioneCassa { get; set; }
    public string CodiceIva { get; set; }
    public string UM { get; set; }
    public double? Peso { get; set; }
    public bool? GestioneLotti { get; set; }
    public double? Tara { get; set; }
    public string Ean { get; set; }
    public string CodiceProduttore { get; set; }
    }
}
