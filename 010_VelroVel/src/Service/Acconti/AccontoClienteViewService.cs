using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.ORM;

using VelroVel.Service.OrdineCliente;

namespace VelroVel.Service.Acconti
{
    /// <summary>
    ///     Service per esportare i dati degli acconti.
    /// </summary>
    public class AccontoClienteViewService : AccontoClienteService
    {
        #region Ctor
        /// <summary>
        ///     Inizializza una nuova istanza della classe AccontoClienteViewService
        /// </summary>
        public AccontoClienteViewService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        ///     Inizializza una nuova istanza della classe AccontoClienteViewService
        /// </summary>
        public AccontoClienteViewService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }
        #endregion
        
    }
}
