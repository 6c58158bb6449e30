/*
 * COM dispatch contract with Busta_Numero, DescrizioneBusta and idCartaLavoro.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// The fixed Guid keeps this COM interface identifier constant across builds and registrations.
    /// </summary>
    [Guid("0DE9E05B-6294-49D6-940C-4356D9E0368B")]
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTODatiVenditaBusta
    {
        int Busta_Numero { get; set; }
        string DescrizioneBusta { get; set; }
        int idCartaLavoro { get; set; }
    }
}
