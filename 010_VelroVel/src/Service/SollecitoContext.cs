/*
 * SollecitoContext holds three include flags plus a nested SollecitoDettaglioContext, the context
 * type that SollecitoDettaglioService is built on; only IncludiTestateFatture starts false.
 */
namespace VelroVel.Service
{
    public class SollecitoContext
    {
        public bool IncludiTestateFatture { get; set; }
        public bool IncludiDettagli { get; set; } = true;

        public bool IncludiTipoSollecito { get; set; } = true;

        public SollecitoDettaglioContext SollecitoDettaglioContext = new SollecitoDettaglioContext()
        {
            IncludiPagamento = true
        };
    }

    public class SollecitoDettaglioContext
    {
        public bool IncludiPagamento { get; set; } = true;
    }
}
