/*
 * Bundles a supplier-order header row, a supplier-order detail row and a DTOProdottoEvasione so
 * they travel together as one object.
 */
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class TestataDettaglioOrdineFornitore
    {
        public tabTestateOrdiniFornitore TabTestateOrdiniFornitore { get; set; }
        public tabDettaglioOrdiniFornitore TabDettaglioOrdiniFornitore { get; set; }
        public DTOProdottoEvasione DtoProdottoEvasione { get; set; }
    }
}
