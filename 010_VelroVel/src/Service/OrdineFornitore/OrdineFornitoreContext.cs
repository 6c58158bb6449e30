/*
 * Defines option bags that say which related data to load for warehouse movements and supplier
 * orders, along with their detail lines. Every flag starts false, so only what a caller switches
 * on is requested.
 */
namespace VelroVel.Service.OrdineFornitore
{
    public class MovimentoMagazzinoContext
    {
        public bool IsIncludiMovimentoMagazzinoDettaglio { get; set; } = false;
        public bool IsCaricaDTOCausale { get; set; } = false;
        public bool IsCaricaDTOClienteFornitore { get; set; } = false;
        public bool IsCaricaDettaglioSoloConBarcode { get; set; } = false;
        /// <summary>
        /// The nested context is created together with its parent, so callers can set detail flags
        /// without a null check.
        /// </summary>
        public MovimentoMagazzinoDettaglioContext MovimentoMagazzinoDettaglioContext = new MovimentoMagazzinoDettaglioContext();
    }
    public class MovimentoMagazzinoDettaglioContext
    {
        public bool IsCaricaQtaValidata { get; set; } = false;
        public bool IsCaricaDTOProdotto { get; set; } = false;
    }

    public class OrdineFornitoreContext
    {
        public bool IsIncludiOrdineFornitoreDettaglio { get; set; } = false;
        public bool IsSommaPicking { get; set; } = false;
        public bool IsCaricaDTOMagazzino { get; set; } = false;
        public bool IsCaricaDTOFornitore { get; set; } = false;
        public OrdineFornitoreDettaglioContext OrdineFornitoreDettaglioContext = new OrdineFornitoreDettaglioContext();
    }

    /// <summary>
    /// Has no members; it only fills the picking slot in the detail context.
    /// </summary>
    public class OrdineFornitoreDettaglioPickingContext
    {
    }

    public class OrdineFornitoreDettaglioContext
    {
        /// <summary>
        /// Separate from the order-level IsSommaPicking, so setting one does not set the other.
        /// </summary>
        public bool IsSommaPicking { get; set; } = false;
        public bool IsLoadOrdineFornitoreDettaglioPicking { get; set; } = false;
        public bool IsEscludiDettaglioSenzaDTOProdotto { get; set; } = false;
        public bool IsLoadUbicazioni { get; set; } = false;
        public OrdineFornitoreDettaglioPickingContext OrdineFornitoreDettaglioPickingContext =
            new OrdineFornitoreDettaglioPickingContext();
    }

}
