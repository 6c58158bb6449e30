using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Conteggio di un taglio di moneta o banconota in un movimento di cassetto.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOContaMoneteMovimento : IDTOContaMoneteMovimento
    {
        public int ID { get; set; }
        public int IdMovimentoCassetto { get; set; }
        public double Taglio { get; set; }
        public double Quantita { get; set; }
        public string Valuta { get; set; }
    }
}
