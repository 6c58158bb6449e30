/*
 * Declares a dispatch-only COM interface with four read-write properties, two strings and two
 * DateTime values, which COM clients bind by name at run time through IDispatch.
 */
using System;
using System.Runtime.InteropServices;
namespace LanraTec {
    // https://docs.microsoft.com/it-it/dotnet/framework/interop/exposing-dotnet-components-to-com
    [ComVisible(true)]
    [Guid("1505aC90-D28B-4F94-AC9F-96C204aBB1E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOFatturaElettronicaAttivaAnswer {
        string IdSdi {
            get; set;
        }
        /// <summary>
        /// DateTime properties reach COM callers as the automation DATE type.
        /// </summary>
        DateTime dataEsito {
            get; set;
        }
        string MessaggioEsito {
            get; set;
        }
        DateTime DataRicezioneDocumento {
            get; set;
        }
    }
}
