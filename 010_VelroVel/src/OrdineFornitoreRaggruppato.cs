/// <summary>
/// Holds a list of supplier orders with optional idMagazzino and idFornitore and a required
/// idCausaleDocumento; Ordini starts empty and idTestataMovimentoMagazzino starts at -1.
/// </summary>
internal class OrdineFornitoreRaggruppato
{
    public int? idMagazzino { get; set; }
    public int? idFornitore { get; set; }
    public int idCausaleDocumento { get; set; }
    public int idTestataMovimentoMagazzino { get; set; } = -1;
    public System.Collections.Generic.List<VelroVel.DTO.DTOOrdineFornitore> Ordini { get; set; } = new System.Collections.Generic.List<VelroVel.DTO.DTOOrdineFornitore>();
}
