/*
 * Holds supplier search filters and raises PropertyChanged when one of them changes. Each setter
 * compares the new value with its backing field and stops on equality, so assigning the same value
 * again raises nothing. Strings compare ordinally and case-sensitively, so changing 'abc' to 'ABC'
 * does raise an event. All setters route through OnPropertyChanged, which passes the property name
 * to every subscriber.
 */
using System.Runtime.CompilerServices;
using VelroVel.DTO.Annotations;





using System.ComponentModel;

namespace VelroVel.DTO
{
    public class DTOSearchFornitore : INotifyPropertyChanged
    {
        private int? _codiceFornitore;
        private string _indirizzo;
        private string _telefono;
        private string _mail;
        private string _partitaIva;
        private string _codiceFidelity;
        private bool _isCliente;
        private bool _isContatto;
        private bool _isFornitore;
        private string _ragioneSociale1;
        private string _ragioneSociale2;
        /// <summary>
        /// The only field with an initial value: a new instance reports isRicercaInProfiliAttivi as
        /// true, while every other filter starts null or false.
        /// </summary>
        private bool _isRicercaInProfiliAttivi = true;
        private bool _usaRicercaEuristica;
        private string _cap;
        private string _provincia;
        private string _nazione;

        public int? CodiceFornitore
        {
            get { return _codiceFornitore; }
            set
            {
                // Comparison of int? treats two nulls as equal, so clearing an already empty code
                // raises no event, while changing null to 0 does.
                if (value != _codiceFornitore)
                {
                    _codiceFornitore = value;
                    // The name is passed as a literal here, so renaming the property means
                    // updating this string too. Setters that call OnPropertyChanged() without an
                    // argument get the name from CallerMemberName instead.
                    OnPropertyChanged("CodiceFornitore");
                }
            }
        }

        public string RagioneSociale1
        {
            get { return _ragioneSociale1; }
            set
            {
                // Null and the empty string differ under ==, so switching between them raises an
                // event.
                if (value == _ragioneSociale1) return;
                _ragioneSociale1 = value;
                OnPropertyChanged();
            }
        }

        public string RagioneSociale2
        {
            get { return _ragioneSociale2; }
            set
            {
                if (value == _ragioneSociale2) return;
                _ragioneSociale2 = value;
                OnPropertyChanged();
            }
        }

        public string Indirizzo
        {
            get { return _indirizzo; }
            set
            {
                if (_indirizzo != value)
                {
                    _indirizzo = value;
                    OnPropertyChanged("Indirizzo");
                }
            }
        }

        public string CAP
        {
            get { return _cap; }
            set
            {
                if (value == _cap) return;
                _cap = value;
                OnPropertyChanged();
            }
        }

        public string Provincia
        {
            get { return _provincia; }
            set
            {
                if (value == _provincia) return;
                _provincia = value;
                OnPropertyChanged();
            }
        }

        public string Nazione
        {
            get { return _nazione; }
            set
            {
                if (value == _nazione) return;
                _nazione = value;
                OnPropertyChanged();
            }
        }

        public string Telefono
        {
            get { return _telefono; }
            set
            {
                if (_telefono != value)
                {
                    _telefono = value;
                    OnPropertyChanged("Telefono");
                }
            }
        }

        public string Mail
        {
            get { return _mail; }
            set
            {
                if (_mail != value)
                {
                    _mail = value;
                    OnPropertyChanged("Mail");
                }
            }
        }

        public string PartitaIVA
        {
            get { return _partitaIva; }
            set
            {
                if (_partitaIva != value)
                {
                    _partitaIva = value;
                    OnPropertyChanged("PartitaIVA");
                }
            }
        }

        public bool isRicercaInProfiliAttivi
        {
            get { return _isRicercaInProfiliAttivi; }
            set
            {
                if (value == _isRicercaInProfiliAttivi) return;
                _isRicercaInProfiliAttivi = value;
                OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The ?. operator reads the delegate once, so with no subscribers nothing happens. A
            // handler removed concurrently cannot cause a NullReferenceException.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
