/*
 * Holds the criteria of a customer search and raises PropertyChanged whenever one of them changes,
 * so a bound form can update. Every setter first compares the new value with its field. Only on a
 * real change does it store the value and call OnPropertyChanged, which gets the property's name
 * from the compiler through CallerMemberName. Setting a value equal to the current one raises
 * nothing, which keeps two-way bindings from looping. Text criteria start as null and flags as
 * false, except isRicercaInProfiliAttivi, which starts true.
 */
using System.ComponentModel;
using VelroVel.DTO.Annotations;
using System.Runtime.CompilerServices;

namespace VelroVel.DTO
{
	public class DTORicercaCliente: INotifyPropertyChanged
	{
		/// <summary>
		/// Only its own property reads or writes each backing field, so changing a field directly
		/// would skip the change notification.
		/// </summary>
		private int? _codiceCliente;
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

        public int? CodiceCliente
		{
			get { return _codiceCliente; }
			set
			{
				// The int? comparison is lifted, so null to 5 counts as a change and null to null
				// does not.
				if (value != _codiceCliente)
				{
					_codiceCliente = value;
					OnPropertyChanged();
				}
			}
        }

        public string RagioneSociale1
        {
            get { return _ragioneSociale1; }
            set
            {
                // String != compares content rather than references, so an equal copy raises no
                // event, while null and empty still count as different.
                if (value != _ragioneSociale1)
                {
                    _ragioneSociale1 = value;
                    OnPropertyChanged();
                }
            }
        }

        public string RagioneSociale2
        {
            get { return _ragioneSociale2; }
            set
            {
                if (value != _ragioneSociale2)
                {
                    _ragioneSociale2 = value;
                    OnPropertyChanged();
                }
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
                    OnPropertyChanged();
                }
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
                    OnPropertyChanged();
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
                    OnPropertyChanged();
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
                    OnPropertyChanged();
                }
            }
        }

        public string CodiceFidelity
        {
            get { return _codiceFidelity; }
            set
            {
                if (_codiceFidelity != value)
                {
                    _codiceFidelity = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsCliente
        {
            get { return _isCliente; }
            set
            {
                // Bools are compared by value, so setting IsCliente to true twice raises the event
                // once.
                if (value != _isCliente)
                {
                    _isCliente = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsContatto
        {
            get { return _isContatto; }
            set
            {
                if (value != _isContatto)
                {
                    _isContatto = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsFornitore
        {
            get { return _isFornitore; }
            set
            {
                if (value != _isFornitore)
                {
                    _isFornitore = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool _usaRicercaEuristica;
        private string _cap;
        private string _provincia;
        private string _nazione;
        /// <summary>
        /// A new search starts with this flag set, and no event is raised for that initial value
        /// because it bypasses the setter.
        /// </summary>
        private bool _isRicercaInProfiliAttivi = true;

        public string CAP
        {
            get { return _cap; }
            set
            {
                if (value != _cap)
                {
                    _cap = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Provincia
        {
            get { return _provincia; }
            set
            {
                if (value != _provincia)
                {
                    _provincia = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Nazione
        {
            get { return _nazione; }
            set
            {
                if (value != _nazione)
                {
                    _nazione = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// CallerMemberName passes this lower-case name, so listeners must match
        /// isRicercaInProfiliAttivi exactly.
        /// </summary>
        public bool isRicercaInProfiliAttivi
        {
            get { return _isRicercaInProfiliAttivi; }
            set
            {
                if (value != _isRicercaInProfiliAttivi)
                {
                    _isRicercaInProfiliAttivi = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Stays null until a listener subscribes, and with no listeners the null-conditional
        /// Invoke below does nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
