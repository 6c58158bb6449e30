/*
 * Groups orders sharing a supplier and warehouse for EvasioneOrdiniFornitorePicking, with the
 * group's causale and its movement header id.
 */
using VelroVel.DTO;
using System.Collections.Generic;

internal class OrdineFornitoreRaggruppato
{
    #region Proprietà  
    public int? idFornitore;
    public int? idMagazzino;
    public int idCausaleDocumento;
    public List<DTOOrdineFornitore> Ordini;

    public int idTestataMovimentoMagazzino;
    #endregion

    #region Costruttori
    public OrdineFornitoreRaggruppato()
    {
        Ordini = new List<DTOOrdineFornitore>();
    }
    #endregion
}
