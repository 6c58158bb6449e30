using System;

namespace VelroVel.Service
{
    /// <summary>
    /// Raised when the row a service is asked to work on is not in the database.
    /// </summary>
    public class NotFoundedOnDbException : Exception
    {
        public NotFoundedOnDbException() : base("Elemento non trovato sul database.")
        {
        }
    }
}
