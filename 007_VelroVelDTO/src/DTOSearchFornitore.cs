/*
 * Holds the filter values for a supplier, customer or contact search, and raises PropertyChanged
 * whenever one of its public properties actually changes, so a data-bound form can react. Each
 * setter compares the new value with its backing field and returns early when they are equal. As a
 * result, assigning the same value twice notifies only once. Listeners receive the property name
 * as a string passed by each setter.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VelroVel.DTO.Annotations;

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
        private bool _usaRicercaEuristica;
        private string _cap;
        private string _provincia;
        private string _nazione;
        /// <summary>
        /// Starts true, so a fresh filter already has this option on. Because the setter compares
        /// first, assigning true again raises no event.
        /// </summary>
        private bool _isRicercaInProfiliAttivi = true;

        public int? CodiceFornitore
        {
            get { return _codiceFornitore; }
            set
            {
                // Nullable int comparison: null against null counts as equal and raises nothing,
                // while null against 0 differs and notifies.
                if (value != _codiceFornitore)
                {
                    _codiceFornitore = value;
                    // The name is passed explicitly. OnPropertyChanged would also accept it
                    // through CallerMemberName, so renaming the property means updating this
                    // string too.
                    OnPropertyChanged("CodiceFornitore");
                }
            }
        }

        public string RagioneSociale1
        {
            get { return _ragioneSociale1; }
            set
            {
                // String == compares contents, so a new string with the same text is ignored. Null
                // and an empty string still differ and do notify.
                if (value == _ragioneSociale1) return;
                _ragioneSociale1 = value;
                OnPropertyChanged("RagioneSociale1");
            }
        }

        public string RagioneSociale2
        {
            get { return _ragioneSociale2; }
            set
            {
                if (value == _ragioneSociale2) return;
                _ragioneSociale2 = value;
                OnPropertyChanged("RagioneSociale2");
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
                OnPropertyChanged("CAP");
            }
        }

        public string Provincia
        {
            get { return _provincia; }
            set
            {
                if (value == _provincia) return;
                _provincia = value;
                OnPropertyChanged("Provincia");
            }
        }

        public string Nazione
        {
            get { return _nazione; }
            set
            {
                if (value == _nazione) return;
                _nazione = value;
                OnPropertyChanged("Nazione");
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
                OnPropertyChanged("isRicercaInProfiliAttivi");
            }
        }


        /// <summary>
        /// Subscribed to by bindings or other listeners; it stays null when nobody listens.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Virtual, so a subclass can add behaviour on every change. When it is called without an
        /// argument inside a setter, CallerMemberName fills in that property's name.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call reads the delegate once, so a handler removed between the
            // check and the call cannot cause a NullReferenceException. With no subscribers
            // nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
