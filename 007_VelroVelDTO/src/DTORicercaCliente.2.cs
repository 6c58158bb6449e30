/*
 * Holds customer search criteria and raises PropertyChanged, for data binding or any other
 * listener, whenever a criterion actually changes. Every property follows one pattern: compare the
 * new value with its backing field, return early when they are equal, otherwise store the value
 * and call OnPropertyChanged. OnPropertyChanged picks up the property name through
 * CallerMemberName. Because the equality check comes first, assigning the current value again
 * raises no event, so bound views are not refreshed needlessly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTORicercaCliente : INotifyPropertyChanged
    {
        #region Campi privati

        /// <summary>
        /// Backing fields for the properties below; writing a field directly stores the value
        /// without any change notification.
        /// </summary>
        private int? _codiceCliente;
        private string _indirizzo;
        private string _telefono;
        private string _mail;
        private string _partitaIva;
        private string _codiceFidelity;
        private Boolean _isCliente;
        private Boolean _isContatto;
        private Boolean _isFornitore;
        /// <summary>
        /// Searching in active profiles starts enabled, so a new instance reports true for
        /// isRicercaInProfiliAttivi without any event having been raised.
        /// </summary>
        private Boolean _isRicercaInProfiliAttivi = true;
        private String _ragioneSociale1;
        private String _ragioneSociale2;
        private Boolean _usaRicercaEuristica;
        private String _cap;
        private String _provincia;
        private String _nazione;
        #endregion

        public int? CodiceCliente
        {
            get { return _codiceCliente; }
            set
            {
                // For int? the comparison treats two nulls as equal, so clearing an already empty
                // code raises nothing, while changing 5 to null raises one event.
                if (value == _codiceCliente) return;
                _codiceCliente = value;
                OnPropertyChanged();
            }
        }

        public String RagioneSociale1
        {
            get { return _ragioneSociale1; }
            set
            {
                // String == compares text, not references, so assigning an equal string built
                // elsewhere does not notify; changing "ABC" to "abc" does, since the comparison is
                // case-sensitive.
                if (value == _ragioneSociale1) return;
                _ragioneSociale1 = value;
                OnPropertyChanged();
            }
        }

        public String RagioneSociale2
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
                // Here the field is written first in the comparison; for strings the operand order
                // does not change the result.
                if (_indirizzo == value) return;
                _indirizzo = value;
                OnPropertyChanged();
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
                if (_telefono == value) return;
                _telefono = value;
                OnPropertyChanged();
            }
        }

        public string Mail
        {
            get { return _mail; }
            set
            {
                if (_mail == value) return;
                _mail = value;
                OnPropertyChanged();
            }
        }

        public string PartitaIVA
        {
            get { return _partitaIva; }
            set
            {
                if (_partitaIva == value) return;
                _partitaIva = value;
                OnPropertyChanged();
            }
        }

        public string CodiceFidelity
        {
            get { return _codiceFidelity; }
            set
            {
                if (_codiceFidelity == value) return;
                _codiceFidelity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The three role flags are independent, so any combination, all false included, is
        /// accepted here.
        /// </summary>
        public Boolean IsCliente
        {
            get { return _isCliente; }
            set
            {
                if (value == _isCliente) return;
                _isCliente = value;
                OnPropertyChanged();
            }
        }

        public Boolean IsContatto
        {
            get { return _isContatto; }
            set
            {
                if (value == _isContatto) return;
                _isContatto = value;
                OnPropertyChanged();
            }
        }

        public Boolean IsFornitore
        {
            get { return _isFornitore; }
            set
            {
                if (value == _isFornitore) return;
                _isFornitore = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The property name begins with a lower-case i, and that exact text is what
        /// CallerMemberName passes in the event, so listeners must match it as written.
        /// </summary>
        public Boolean isRicercaInProfiliAttivi
        {
            get { return _isRicercaInProfiliAttivi; }
            set
            {
                if (value == _isRicercaInProfiliAttivi) return;
                _isRicercaInProfiliAttivi = value;
                OnPropertyChanged();
            }
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Null while nobody has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual so a subclass can change how notifications are raised; when
        /// propertyName is omitted it is filled in automatically with the calling member's name.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call turns raising with no subscribers into a no-op instead of
            // a NullReferenceException.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
