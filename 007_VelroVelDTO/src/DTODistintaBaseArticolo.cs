/*
 * A COM-visible DistintaBase row: article id, three variant ids, quantity and sale price, as
 * listed by DTOStrutturaAcquisizioneBarcode.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTODistintaBaseArticolo: IComDTODistintaBaseArticolo
    {
        public int idArticolo { get; set; }

        public int idVariante1 { get; set; }

        public int idVariante2 { get; set; }

        public int idVariante3 { get; set; }

        public double Quantita { get; set; }

        public double PrezzoVendita { get; set; }
    }
}
