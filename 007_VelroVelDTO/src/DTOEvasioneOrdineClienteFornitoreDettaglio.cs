/*
 * Groups keys of DTOKeyOrdineClienteFornitoreDettaglio together with the Guids in BarcodeValidati.
 * The constructor starts both collections as empty lists, so neither is null on a new instance.
 */
using System;
using System.Collections.Generic;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFornitoreDettaglio
    {
        public DTOEvasioneOrdineClienteFornitoreDettaglio()
        {
            BarcodeValidati = new List<Guid>();
            DTOKeyOrdineClienteFornitoreDettagli = new List<DTOKeyOrdineClienteFornitoreDettaglio>();
        }

        [ValidatoreEnsureMinimumElements(1)]
        public ICollection<DTOKeyOrdineClienteFornitoreDettaglio> DTOKeyOrdineClienteFornitoreDettagli { get; set; }

        [ValidatoreEnsureMinimumElements(1)]
        public ICollection<Guid> BarcodeValidati { get; set; }
    }
}
