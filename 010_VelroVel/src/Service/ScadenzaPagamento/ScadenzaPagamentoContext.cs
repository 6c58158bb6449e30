/*
 * Defines a context type that carries no options or state.
 */
namespace VelroVel.Service.ScadenzaPagamento
{
    public class ScadenzaPagamentoContext
    {
        public ScadenzaPagamentoContext() { }
    }
}
