/*
 * Carries nullable idMagazzino and idFornitore, a required idCausaleDocumento, an
 * idTestataMovimentoMagazzino starting at -1, and supplier order DTOs in a list created empty.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;

using LinqKit;

using System.Collections.Generic;
using System.Data.Entity;

class TestateRaggruppateFornitore
{
    public int? idMagazzino { get; set; }

    public int? idFornitore { get; set; }

    public int idCausaleDocumento { get; set; }

    public int idTestataMovimentoMagazzino { get; set; } = -1;

    public List<DTOOrdineFornitore> Ordini { get; set; } = new List<DTOOrdineFornitore>();
}
