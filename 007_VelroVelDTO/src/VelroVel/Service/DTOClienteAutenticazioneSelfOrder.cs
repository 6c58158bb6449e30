/*
 * Holds a customer's id, username, password and optional last-change time as one plain record.
 */
namespace VelroVel.Service
{
    using VelroVel.DTO;
    using System;

    public class DTOClienteAutenticazioneSelfOrder
    {
        public int IdCliente { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public Nullable<DateTime> DataUltimaModifica { get; set; }

    }
}
