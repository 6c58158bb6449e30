/*
 * Holds invoice options: whether invoice detail is included, plus an empty detail context.
 */
namespace VelroVel.Service
{
    public class FatturaContext
    {
        public bool IsIncludiFatturaDettaglio { get; set; }

        public FatturaDettaglioContext FatturaDettaglioContext = new FatturaDettaglioContext();
    }

    public class FatturaDettaglioContext
    {
    }
}
