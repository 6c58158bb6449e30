/*
 * Plain data holders with no logic; one groups two ORM table objects, the other ties a string code
 * to an article id and three variant ids.
 */
using VelroVel.ORM;


namespace VelroVel.Service
{
    internal class PrezziAcquistoDB
    {
        public TabArticoliFornitori tabArticoliFornitori { get; set; }
        public TabPrezziAcquisto tabPrezziAcquisto { get; set; }
    }
    internal class ArticoloToFornitore
    {
        public string CodiceArticoloFornitore { get; set; }
        public int idArticolo { get; set; }
        /// <summary>
        /// Unset variant ids stay zero, the int default.
        /// </summary>
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
    }
}
