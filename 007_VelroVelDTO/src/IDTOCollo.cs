/*
 * COM dispatch contract for a record that carries its own detail collection.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOCollo
    {
        int Id { get; set; }
        /// <summary>
        /// NumeroCollo and ComDtoColloDettagli have getters only, so COM clients can read them but
        /// cannot assign them.
        /// </summary>
        string NumeroCollo { get; }
        string IdentificativoCliente { get; set; }
        int IdMagazzinoPartenza { get; set; }
        bool IsElaborato { get; set; }
        ComCollDTOColloDettaglio ComDtoColloDettagli { get; }
    }
}
