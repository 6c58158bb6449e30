/*
 * Holds one mapping row pairing a LocalKey with a RemoteKey under an Entity name. It also carries
 * an image path, three optional variant ids, a barcode, an optional list id, a nullable flag, a
 * website and a text key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class AssociationKey
    {
        public string Entity { get; set; }
        public int LocalKey { get; set; }
        public int RemoteKey { get; set; }
        public string PercorsoImmagine { get; set; }
        public Nullable<int> idVariante1 { get; set; }
        public Nullable<int> idVariante2 { get; set; }
        public Nullable<int> idVariante3 { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<bool> ValoreDatoUlterioreBooleano { get; set; }
        public string website { get; set; }
        /// <summary>
        /// RemoteKeyText sits beside the int RemoteKey, so a row can carry a remote key in text
        /// form as well.
        /// </summary>
        public string RemoteKeyText { get; set; }
    }
}
