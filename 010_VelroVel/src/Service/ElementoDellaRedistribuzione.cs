/*
 * Holds one row of a sales total for an article variant in a warehouse, keyed by article, three
 * variant ids and warehouse. The property comments name the query columns each value is read from.
 */
namespace VelroVel.Service
{
    /// <summary>
    /// Internal, so only this assembly can build or read it; the properties are plain settable
    /// values with no checks.
    /// </summary>
    internal class ElementoDellaRedistribuzione
    {
        /// <summary>
        ///     sum( (tm.quantitausciteppe + tm.QuantitaVenduta + tm.quantitadiffevadeff) * tm.PrezzoUnitarioEffettoReale)
        /// </summary>
        public decimal TotVendite { get; set; }

        /// <summary>
        ///     mp.IdArticolo
        /// </summary>
        public int IdArticolo { get; set; }

        /// <summary>
        ///     mp.IdVariante1
        /// </summary>
        public int IdVariante1 { get; set; }

        /// <summary>
        ///     mp.IdVariante2
        /// </summary>
        public int IdVariante2 { get; set; }

        /// <summary>
        ///     mp.IdVariante3
        /// </summary>
        public int IdVariante3 { get; set; }

        /// <summary>
        ///     mag.idMagazzino
        /// </summary>
        public int IdMagazzino { get; set; }
    }
}
