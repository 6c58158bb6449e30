/*
 * Holds a voucher's id, type id, validity end and amount to print. With ClassInterfaceType.None,
 * COM clients reach it only through the interfaces it implements, here IComDTODatiBuonoMerce.
 */
using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// DTO utilizzato per i dati del buono
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DTODatiBuonoMerce : VelroVel.DTO.IComDTODatiBuonoMerce
    {

        /// <summary>
        /// Both ids start at -1 instead of the default 0.
        /// </summary>
        public DTODatiBuonoMerce()
        {
            idBuono = -1;
            idTipoBuono = -1;
        }
        public DateTime dataFineValidita { get; set; }

        public int idBuono { get; set; }

        public double ImportoBuonoDaStampare { get; set; }

        public int idTipoBuono { get; set; }
    }
}
