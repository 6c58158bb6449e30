/*
 * Keeps a process-wide cache of promotion details, keyed by a promotion header id, a basket code
 * and a promotion type id. The key class rebuilds a string from those three values every time one
 * of them is set. Its Equals compares the same three values, so keys built separately but holding
 * equal values find the same cache entry. Keys should not be changed while they sit in the
 * dictionary, because a changed key hashes to a different bucket.
 */
using VelroVel.DTO;
using VelroVel.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace VelroVel.MotorePromo.Services
{
    /// <summary>
    /// ConcurrentDictionary lets concurrent readers and writers share the cache; each value is an
    /// array of dictionaries of details keyed by string.
    /// </summary>
    public static class CachePromozioni
    {
        /// <summary>
        /// ConcurrentDictionary contiene tutti i tipi possibili di promozioni, di ogni testata e dei diversi paniere, con i relativi articoli
        /// </summary>
        public static ConcurrentDictionary<IdentificatorePromoClass, Dictionary<string, DTOOffertaPromozioneDettaglio>[]> Cache { get; set; } = new ConcurrentDictionary<IdentificatorePromoClass, Dictionary<string, DTOOffertaPromozioneDettaglio>[]>();
    }

    public class IdentificatorePromoClass: BaseDALService
    {
        private string HashCode;
        private int _idTestataPromo;
        public int idTestataPromo {
            get {
                return _idTestataPromo;
            }
            set {
                _idTestataPromo = value;
                UpdateHashCode();
            } }
        private string _codicePaniere;
        private void UpdateHashCode()
        {
            // For example, header 5, basket "A" and type 2 give "5;A;2"; a null TipoPromo gives
            // "5;A;".
            HashCode = $"{_idTestataPromo};{_codicePaniere};{_tipoPromo?.idTipoPromo}";
        }
        public string CodicePaniere
        {
            get { return _codicePaniere; }
            set
            {
                _codicePaniere = value;
                UpdateHashCode();
            }
        }
        private DTOTipoPromozioni _tipoPromo;
        public DTOTipoPromozioni TipoPromo {
            get { return _tipoPromo; }
            set
            {
                _tipoPromo = value;
                UpdateHashCode();
            } }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            var t = obj as IdentificatorePromoClass;

            if (t == null)
            {
                return false;
            }

            // This compares the same three parts that make up HashCode, so keys that are equal
            // here also produce equal hash codes.
            if (t.idTestataPromo == this.idTestataPromo && t.CodicePaniere == this.CodicePaniere && t.TipoPromo?.idTipoPromo == this.TipoPromo?.idTipoPromo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashes the composed string, so the hash follows the last values set through the
            // properties.
            return this.HashCode.GetHashCode();
        }

        public string GetHash()
        {
            return HashCode;
        }

        public IdentificatorePromoClass(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
    }
}
