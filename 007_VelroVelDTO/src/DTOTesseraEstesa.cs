/*
 * Extends DTOTessera with the owning customer record and a card model name.
 */
namespace VelroVel.DTO
{
    using VelroVel.DTO;

    public class DTOTesseraEstesa : DTOTessera
    {

        public DTOCliente Cliente { get; set; }

        public string ModelloTessera { get; set; }
       
    }
}
