using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Quantità già scaricata da una promozione (o da un suo paniere) in un magazzino.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOQtaPromozionataMagazzino : IDTOQtaPromozionataMagazzino
    {
        public int idMagazzino { get; set; }
        public string HashSetDettaglio { get; set; }
        public int IdPromo { get; set; }
        public EnumeratoriDTO.TipoPromo TipoPromo { get; set; }
        public double Quantita { get; set; }
        public string CodicePaniere { get; set; }
    }
}
