/*
 * Declares a dispatch-only COM interface of eight read-write string properties, so COM clients
 * reach each one by name at run time through IDispatch.
 */
using System;
using System.Runtime.InteropServices;
namespace LanraTec {
    /// <summary>
    /// Interfaccia per contenere i dati dei crediti FE per cliente
    /// </summary>
    [ComVisible(true)]
    [Guid("1505aC10-D23B-4F94-AC9F-96C224aBB1E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTORisultatiCreditiFE {
        string CodiceCliente {
            get; set;
        }
        string PartitaIva {
            get; set;
        }
        string CodiceFiscale {
            get; set;
        }
        string RagioneSociale {
            get; set;
        }
        /// <summary>
        /// Year and month are strings, so callers format and parse them themselves.
        /// </summary>
        string Anno {
            get; set;
        }
        string Mese {
            get; set;
        }
        /// <summary>
        /// The totals are strings too, so any number formatting is left to the implementing class.
        /// </summary>
        string AttiveTotaleFatture {
            get; set;
        }
        string PassiveTotaleFatture {
            get; set;
        }
    }
}
