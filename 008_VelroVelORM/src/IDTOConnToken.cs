/*
 * COM-visible contract, exposed through IDispatch for late-bound callers, with settable server,
 * database and login parts and two get-only connection strings.
 */
using System.Data.Entity;
using System.Runtime.InteropServices;

namespace VelroVel.ORM
{
    /// <summary>
    /// Interface to handle connection string
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOConnToken
    {
        string ServerName { get; set; }
        string DatabaseName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string ConnectionString { get; }
        string AdodbConnectionString { get; }

    }
}
