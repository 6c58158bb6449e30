/*
 * Row holder whose id, idMovimentoCassetto, Taglio and Quantita are non-nullable and default to 0,
 * plus a Valuta string.
 */
namespace VelroVel.ORM
{
    public partial class tabContaMoneteMovimento
    {
        public int id { get; set; }
        public int idMovimentoCassetto { get; set; }
        public decimal Taglio { get; set; }
        public decimal Quantita { get; set; }
        public string Valuta { get; set; }
    }
}
