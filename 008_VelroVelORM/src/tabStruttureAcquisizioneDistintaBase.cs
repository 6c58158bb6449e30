/*
 * Holds one row attached to a tabStruttreAcquisizioneBarcode, with an item id, three variant ids,
 * a quantity and a sale price.
 */
using System;

namespace VelroVel.ORM
{
    public class tabStruttureAcquisizioneDistintaBase
    {
        public System.Guid MainGuid { get; set; }
        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public double Quantita { get; set; }
        public double PrezzoVendita { get; set; }
    
        public virtual tabStruttreAcquisizioneBarcode tabStruttreAcquisizioneBarcode { get; set; }
    }
}
