/*
 * A COM-visible holder of a Busta number and description plus an idCartaLavoro; the first two take
 * their documentation from the interface.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <inheritdoc />
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTODatiVenditaBusta : IDTODatiVenditaBusta
    {
        /// <inheritdoc />
        public int Busta_Numero { get; set; }

        /// <inheritdoc />
        public string DescrizioneBusta { get; set; }

        public int idCartaLavoro { get; set; }
    }
}
