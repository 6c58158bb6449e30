/*
 * Holds one tabInventario row: article, warehouse and variant ids, a DataGiacenza, and the
 * QtaMacchina and QtaInventario quantities with a Differenza. It also holds text copies of names
 * such as CodiceArticolo, Magazzino, the family and category names, and the units.
 */
using System;

namespace VelroVel.ORM
{
    public class tabInventario
    {
        public Nullable<int> idArticolo { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<System.DateTime> DataGiacenza { get; set; }
        /// <summary>
        /// Differenza is a double?, while the two quantities are decimal?. Nothing in this class
        /// derives it from them.
        /// </summary>
        public Nullable<double> Differenza { get; set; }
        /// <summary>
        /// RigaModificata is a non-nullable bool, so a new row starts as false.
        /// </summary>
        public bool RigaModificata { get; set; }
        public string CodiceArticolo { get; set; }
        /// <summary>
        /// Id is non-nullable, while idArticolo and idMagazzino may be null.
        /// </summary>
        public int Id { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Barcode { get; set; }
        public string Magazzino { get; set; }
        public string DescrizioneArticolo { get; set; }
        public string NomeFamiglia { get; set; }
        public string NomeSottoFamiglia { get; set; }
        public string NomeCategoria { get; set; }
        public string NomeSottoCategoria { get; set; }
        public string Ubicazione { get; set; }
        public string UM { get; set; }
        public string UM2 { get; set; }
        public string Variante1 { get; set; }
        public string Variante2 { get; set; }
        public string Variante3 { get; set; }
        /// <summary>
        /// DataScadenzaTabBarcode is a string, not a DateTime.
        /// </summary>
        public string DataScadenzaTabBarcode { get; set; }
        public Nullable<int> TipoUmMag { get; set; }
        public Nullable<decimal> QtaMacchina { get; set; }
        public Nullable<decimal> QtaInventario { get; set; }
        public Nullable<int> idVariante1 { get; set; }
        public Nullable<int> idVariante2 { get; set; }
        public Nullable<int> idVariante3 { get; set; }
    }
}
