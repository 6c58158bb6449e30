using System;

namespace VelroVel.Service.Exceptions
{
    /// <summary>
    /// Raised when a DTO fails its data-annotation or service validation; the message lists the failures.
    /// </summary>
    public class ValidationInServiceException : Exception
    {
        public ValidationInServiceException(string message) : base(message)
        {
        }
    }
}
