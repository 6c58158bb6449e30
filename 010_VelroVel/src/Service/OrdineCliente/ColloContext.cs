/*
 * Two plain option holders, where ColloContext carries two settable flags and nests a
 * ColloDettaglioContext.
 */
using VelroVel.ORM;

namespace VelroVel.Service.OrdineCliente
{
    public class ColloDettaglioContext
    {
        public ColloDettaglioContext()
        {
        }
    }
    public class ColloContext
    {
        public bool IsIncludiColloDettaglio { get; set; }
        public bool IsIncludiDTO { get; set; }
        /// <summary>
        /// A public field rather than a property, created inline so it is non-null unless a caller
        /// assigns null.
        /// </summary>
        public ColloDettaglioContext ColloDettaglioContext = new ColloDettaglioContext();
        public ColloContext()
        {
        }
    }
}
