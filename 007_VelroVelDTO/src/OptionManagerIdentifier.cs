/*
 * Identifies an option's scope by IdMagazzino, IdCassa and IdUtente, any of which may be null.
 * Each write to those three rebuilds the Hash string, and Peso is computed on read from which ids
 * are set. The cId properties give COM an int view with -1 for null and are left out of XML and
 * JSON serialization.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class OptionManagerIdentifier : IOptionManagerIdentifier
    {
        private Nullable<int> _idMagazzino = null;
        private Nullable<int> _idCassa = null;
        private Nullable<int> _idPostazione = null;
        private Nullable<int> _idUtente = null;

        private string hash;

        [XmlIgnore]
        [JsonIgnore]
        public int cIdUtente
        {
            get
            {
                return IdUtente ?? -1;
            }
            set
            {
                // Any negative value clears the id, so -1 and -5 both store null. The write goes
                // through IdUtente and so also refreshes the hash.
                if (value >= 0)
                    IdUtente = value;
                else
                    IdUtente = null;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public int cIdMagazzino
        {
            get
            {
                return IdMagazzino ?? -1;
            }
            set
            {
                if (value >= 0)
                    IdMagazzino = value;
                else
                    IdMagazzino = null;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public int cIdCassa
        {
            get
            {
                return IdCassa ?? -1;
            }
            set
            {
                if (value >= 0)
                    IdCassa = value;
                else
                    IdCassa = null;
            }
        }

        private int ToBit(Nullable<int> valore)
        {
            // A null or negative id counts as 0, and an id of 0 or more counts as 1.
            return (valore ?? -1) < 0 ? 0 : 1;
        }

        public int Peso
        {
            get
            {
                // Bits 1, 2 and 3 mark IdMagazzino, IdCassa and IdUtente, and bit 0 is never set.
                // For example, IdMagazzino 3 and IdUtente 5 with no IdCassa give 2 | 8 = 10.
                return ToBit(_idMagazzino) << 1 | ToBit(_idCassa) << 2 | ToBit(_idUtente) << 3;
            }
        }

        public string Hash
        {
            get
            {
                // The hash stays null until one of the three nullable setters has run.
                return hash;
            }
        }


        private void calculatenewHashCode()
        {
            // A null id prints as an empty string, so IdMagazzino 3 and IdUtente 5 with no IdCassa
            // give "3;;5;".
            hash = IdMagazzino.ToString() + ";" + IdCassa.ToString() + ";" + IdUtente.ToString() + ";";
        }
        public Nullable<int> IdMagazzino
        {
            get
            {
                return _idMagazzino;
            }
            set
            {
                _idMagazzino = value;
                calculatenewHashCode();
            }
        }
        public Nullable<int> IdCassa
        {
            get
            {
                return _idCassa;
            }
            set
            {
                _idCassa = value;
                calculatenewHashCode();
            }
        }
        public Nullable<int> IdUtente
        {
            get
            {
                return _idUtente;
            }
            set
            {
                _idUtente = value;
                calculatenewHashCode();
            }
        }
    }
}
