namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class getTestataOrdineClienteResult
	{
		
		private int _idordine;
		
		private string _Bollettario;
		
		private System.Nullable<int> _NumeroDocumento;
		
		private System.Nullable<System.DateTime> _data;
		
		private string _Cliente_RagSoc1;
		
		private string _Cliente_RagSoc2;
		
		private string _Cliente_Indirizzo;
		
		private string _Cliente_CAP;
		
		private string _Cliente_Paese;
		
		private string _Cliente_Provincia;
		
		private string _Cliente_Stato;
		
		private string _Cliente_PartitaIva;
		
		private string _Cliente_CodiceFiscale;
		
		private string _Cliente_Telefono;
		
		private string _Cliente_Telefono2;
		
		private string _Cliente_Fax;
		
		private string _Cliente_Email;
		
		private string _Destinazione_RagSoc;
		
		private string _Destinazione_Indirizzo;
		
		private string _Destinazione_CAP;
		
		private string _Destinazione_Provincia;
		
		private string _Destinazione_Citta;
		
		private string _Destinazione_Stato;
		
		private string _Destinazione_PartitiaIva;
		
		private string _Destinazione_Telefono;
		
		private string _Fatturazione_RagSoc;
		
		private string _Fatturazione_Indirizzo;
		
		private string _Fatturazione_CAP;
		
		private string _Fatturazione_Provincia;
		
		private string _Fatturazione_Citta;
		
		private string _Fatturazione_Stato;
		
		private string _Fatturazione_PartitiaIva;
		
		private string _Fatturazione_Telefono;
		
		private string _TipologiaPagamento;
		
		private string _ValutaPagamento;
		
		private string _Vettore;
		
		private string _Vettore_Indirizzo;
		
		private string _Vettore_Citta;
		
		private string _Vettore_CAP;
		
		private string _Vettore_Provincia;
		
		private string _Vettore_Nazione;
		
		private string _Vettore_Telefono;
		
		public getTestataOrdineClienteResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idordine", DbType="Int NOT NULL")]
		public int idordine
		{
			get
			{
				return this._idordine;
			}
			set
			{
				if ((this._idordine != value))
				{
					this._idordine = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bollettario", DbType="NVarChar(10)")]
		public string Bollettario
		{
			get
			{
				return this._Bollettario;
			}
			set
			{
				if ((this._Bollettario != value))
				{
					this._Bollettario = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDocumento", DbType="Int")]
		public System.Nullable<int> NumeroDocumento
		{
			get
			{
				return this._NumeroDocumento;
			}
			set
			{
				if ((this._NumeroDocumento != value))
				{
					this._NumeroDocumento = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data", DbType="DateTime")]
		public System.Nullable<System.DateTime> data
		{
			get
			{
				return this._data;
			}
			set
			{
				if ((this._data != value))
				{
					this._data = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_RagSoc1", DbType="NVarChar(80)")]
		public string Cliente_RagSoc1
		{
			get
			{
				return this._Cliente_RagSoc1;
			}
			set
			{
				if ((this._Cliente_RagSoc1 != value))
				{
					this._Cliente_RagSoc1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_RagSoc2", DbType="NVarChar(80)")]
		public string Cliente_RagSoc2
		{
			get
			{
				return this._Cliente_RagSoc2;
			}
			set
			{
				if ((this._Cliente_RagSoc2 != value))
				{
					this._Cliente_RagSoc2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Indirizzo", DbType="NVarChar(150)")]
		public string Cliente_Indirizzo
		{
			get
			{
				return this._Cliente_Indirizzo;
			}
			set
			{
				if ((this._Cliente_Indirizzo != value))
				{
					this._Cliente_Indirizzo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_CAP", DbType="NVarChar(50)")]
		public string Cliente_CAP
		{
			get
			{
				return this._Cliente_CAP;
			}
			set
			{
				if ((this._Cliente_CAP != value))
				{
					this._Cliente_CAP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Paese", DbType="NVarChar(50)")]
		public string Cliente_Paese
		{
			get
			{
				return this._Cliente_Paese;
			}
			set
			{
				if ((this._Cliente_Paese != value))
				{
					this._Cliente_Paese = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Provincia", DbType="NVarChar(4)")]
		public string Cliente_Provincia
		{
			get
			{
				return this._Cliente_Provincia;
			}
			set
			{
				if ((this._Cliente_Provincia != value))
				{
					this._Cliente_Provincia = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Stato", DbType="NVarChar(50)")]
		public string Cliente_Stato
		{
			get
			{
				return this._Cliente_Stato;
			}
			set
			{
				if ((this._Cliente_Stato != value))
				{
					this._Cliente_Stato = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_PartitaIva", DbType="NVarChar(50)")]
		public string Cliente_PartitaIva
		{
			get
			{
				return this._Cliente_PartitaIva;
			}
			set
			{
				if ((this._Cliente_PartitaIva != value))
				{
					this._Cliente_PartitaIva = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_CodiceFiscale", DbType="NVarChar(50)")]
		public string Cliente_CodiceFiscale
		{
			get
			{
				return this._Cliente_CodiceFiscale;
			}
			set
			{
				if ((this._Cliente_CodiceFiscale != value))
				{
					this._Cliente_CodiceFiscale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Telefono", DbType="NVarChar(50)")]
		public string Cliente_Telefono
		{
			get
			{
				return this._Cliente_Telefono;
			}
			set
			{
				if ((this._Cliente_Telefono != value))
				{
					this._Cliente_Telefono = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Telefono2", DbType="NVarChar(50)")]
		public string Cliente_Telefono2
		{
			get
			{
				return this._Cliente_Telefono2;
			}
			set
			{
				if ((this._Cliente_Telefono2 != value))
				{
					this._Cliente_Telefono2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Fax", DbType="NVarChar(50)")]
		public string Cliente_Fax
		{
			get
			{
				return this._Cliente_Fax;
			}
			set
			{
				if ((this._Cliente_Fax != value))
				{
					this._Cliente_Fax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente_Email", DbType="NVarChar(255)")]
		public string Cliente_Email
		{
			get
			{
				return this._Cliente_Email;
			}
			set
			{
				if ((this._Cliente_Email != value))
				{
					this._Cliente_Email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_RagSoc", DbType="NVarChar(255)")]
		public string Destinazione_RagSoc
		{
			get
			{
				return this._Destinazione_RagSoc;
			}
			set
			{
				if ((this._Destinazione_RagSoc != value))
				{
					this._Destinazione_RagSoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_Indirizzo", DbType="NVarChar(255)")]
		public string Destinazione_Indirizzo
		{
			get
			{
				return this._Destinazione_Indirizzo;
			}
			set
			{
				if ((this._Destinazione_Indirizzo != value))
				{
					this._Destinazione_Indirizzo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_CAP", DbType="NVarChar(50)")]
		public string Destinazione_CAP
		{
			get
			{
				return this._Destinazione_CAP;
			}
			set
			{
				if ((this._Destinazione_CAP != value))
				{
					this._Destinazione_CAP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_Provincia", DbType="NVarChar(255)")]
		public string Destinazione_Provincia
		{
			get
			{
				return this._Destinazione_Provincia;
			}
			set
			{
				if ((this._Destinazione_Provincia != value))
				{
					this._Destinazione_Provincia = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_Citta", DbType="NVarChar(255)")]
		public string Destinazione_Citta
		{
			get
			{
				return this._Destinazione_Citta;
			}
			set
			{
				if ((this._Destinazione_Citta != value))
				{
					this._Destinazione_Citta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_Stato", DbType="NVarChar(255)")]
		public string Destinazione_Stato
		{
			get
			{
				return this._Destinazione_Stato;
			}
			set
			{
				if ((this._Destinazione_Stato != value))
				{
					this._Destinazione_Stato = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_PartitiaIva", DbType="NVarChar(50)")]
		public string Destinazione_PartitiaIva
		{
			get
			{
				return this._Destinazione_PartitiaIva;
			}
			set
			{
				if ((this._Destinazione_PartitiaIva != value))
				{
					this._Destinazione_PartitiaIva = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destinazione_Telefono", DbType="NVarChar(50)")]
		public string Destinazione_Telefono
		{
			get
			{
				return this._Destinazione_Telefono;
			}
			set
			{
				if ((this._Destinazione_Telefono != value))
				{
					this._Destinazione_Telefono = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_RagSoc", DbType="NVarChar(255)")]
		public string Fatturazione_RagSoc
		{
			get
			{
				return this._Fatturazione_RagSoc;
			}
			set
			{
				if ((this._Fatturazione_RagSoc != value))
				{
					this._Fatturazione_RagSoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_Indirizzo", DbType="NVarChar(255)")]
		public string Fatturazione_Indirizzo
		{
			get
			{
				return this._Fatturazione_Indirizzo;
			}
			set
			{
				if ((this._Fatturazione_Indirizzo != value))
				{
					this._Fatturazione_Indirizzo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_CAP", DbType="NVarChar(50)")]
		public string Fatturazione_CAP
		{
			get
			{
				return this._Fatturazione_CAP;
			}
			set
			{
				if ((this._Fatturazione_CAP != value))
				{
					this._Fatturazione_CAP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_Provincia", DbType="NVarChar(255)")]
		public string Fatturazione_Provincia
		{
			get
			{
				return this._Fatturazione_Provincia;
			}
			set
			{
				if ((this._Fatturazione_Provincia != value))
				{
					this._Fatturazione_Provincia = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_Citta", DbType="NVarChar(255)")]
		public string Fatturazione_Citta
		{
			get
			{
				return this._Fatturazione_Citta;
			}
			set
			{
				if ((this._Fatturazione_Citta != value))
				{
					this._Fatturazione_Citta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_Stato", DbType="NVarChar(255)")]
		public string Fatturazione_Stato
		{
			get
			{
				return this._Fatturazione_Stato;
			}
			set
			{
				if ((this._Fatturazione_Stato != value))
				{
					this._Fatturazione_Stato = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_PartitiaIva", DbType="NVarChar(50)")]
		public string Fatturazione_PartitiaIva
		{
			get
			{
				return this._Fatturazione_PartitiaIva;
			}
			set
			{
				if ((this._Fatturazione_PartitiaIva != value))
				{
					this._Fatturazione_PartitiaIva = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturazione_Telefono", DbType="NVarChar(50)")]
		public string Fatturazione_Telefono
		{
			get
			{
				return this._Fatturazione_Telefono;
			}
			set
			{
				if ((this._Fatturazione_Telefono != value))
				{
					this._Fatturazione_Telefono = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipologiaPagamento", DbType="NVarChar(100)")]
		public string TipologiaPagamento
		{
			get
			{
				return this._TipologiaPagamento;
			}
			set
			{
				if ((this._TipologiaPagamento != value))
				{
					this._TipologiaPagamento = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValutaPagamento", DbType="NVarChar(20)")]
		public string ValutaPagamento
		{
			get
			{
				return this._ValutaPagamento;
			}
			set
			{
				if ((this._ValutaPagamento != value))
				{
					this._ValutaPagamento = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore", DbType="NVarChar(100)")]
		public string Vettore
		{
			get
			{
				return this._Vettore;
			}
			set
			{
				if ((this._Vettore != value))
				{
					this._Vettore = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_Indirizzo", DbType="NVarChar(1000)")]
		public string Vettore_Indirizzo
		{
			get
			{
				return this._Vettore_Indirizzo;
			}
			set
			{
				if ((this._Vettore_Indirizzo != value))
				{
					this._Vettore_Indirizzo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_Citta", DbType="NVarChar(100)")]
		public string Vettore_Citta
		{
			get
			{
				return this._Vettore_Citta;
			}
			set
			{
				if ((this._Vettore_Citta != value))
				{
					this._Vettore_Citta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_CAP", DbType="NVarChar(5)")]
		public string Vettore_CAP
		{
			get
			{
				return this._Vettore_CAP;
			}
			set
			{
				if ((this._Vettore_CAP != value))
				{
					this._Vettore_CAP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_Provincia", DbType="NVarChar(4)")]
		public string Vettore_Provincia
		{
			get
			{
				return this._Vettore_Provincia;
			}
			set
			{
				if ((this._Vettore_Provincia != value))
				{
					this._Vettore_Provincia = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_Nazione", DbType="NVarChar(255)")]
		public string Vettore_Nazione
		{
			get
			{
				return this._Vettore_Nazione;
			}
			set
			{
				if ((this._Vettore_Nazione != value))
				{
					this._Vettore_Nazione = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vettore_Telefono", DbType="NVarChar(50)")]
		public string Vettore_Telefono
		{
			get
			{
				return this._Vettore_Telefono;
			}
			set
			{
				if ((this._Vettore_Telefono != value))
				{
					this._Vettore_Telefono = value;
				}
			}
		}
	}
	
	public class getDettaglioOrdineClienteResult
	{
		
		private string _Barcode;
		
		private string _Descrizione_Articolo;
		
		private System.Nullable<double> _Quantita;
		
		private string _UM;
		
		private System.Nullable<double> _ImponibileRiga;
		
		private System.Nullable<double> _ImportoRiga;
		
		private System.Nullable<double> _AliquotaIva;
		
		private System.Nullable<double> _Sconto1;
		
		private System.Nullable<double> _Sconto2;
		
		private System.Nullable<double> _Sconto3;
		
		private System.Nullable<double> _Sconto4;
		
		private System.Nullable<double> _ImportoUnitario;
		
		private string _Note;
		
		private string _Evasa;
		
		public getDettaglioOrdineClienteResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(30)")]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this._Barcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Articolo", DbType="NVarChar(3000)")]
		public string Descrizione_Articolo
		{
			get
			{
				return this._Descrizione_Articolo;
			}
			set
			{
				if ((this._Descrizione_Articolo != value))
				{
					this._Descrizione_Articolo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantita", DbType="Float")]
		public System.Nullable<double> Quantita
		{
			get
			{
				return this._Quantita;
			}
			set
			{
				if ((this._Quantita != value))
				{
					this._Quantita = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM", DbType="NVarChar(50)")]
		public string UM
		{
			get
			{
				return this._UM;
			}
			set
			{
				if ((this._UM != value))
				{
					this._UM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileRiga", DbType="Float")]
		public System.Nullable<double> ImponibileRiga
		{
			get
			{
				return this._ImponibileRiga;
			}
			set
			{
				if ((this._ImponibileRiga != value))
				{
					this._ImponibileRiga = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoRiga", DbType="Float")]
		public System.Nullable<double> ImportoRiga
		{
			get
			{
				return this._ImportoRiga;
			}
			set
			{
				if ((this._ImportoRiga != value))
				{
					this._ImportoRiga = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIva", DbType="Float")]
		public System.Nullable<double> AliquotaIva
		{
			get
			{
				return this._AliquotaIva;
			}
			set
			{
				if ((this._AliquotaIva != value))
				{
					this._AliquotaIva = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1", DbType="Float")]
		public System.Nullable<double> Sconto1
		{
			get
			{
				return this._Sconto1;
			}
			set
			{
				if ((this._Sconto1 != value))
				{
					this._Sconto1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2", DbType="Float")]
		public System.Nullable<double> Sconto2
		{
			get
			{
				return this._Sconto2;
			}
			set
			{
				if ((this._Sconto2 != value))
				{
					this._Sconto2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3", DbType="Float")]
		public System.Nullable<double> Sconto3
		{
			get
			{
				return this._Sconto3;
			}
			set
			{
				if ((this._Sconto3 != value))
				{
					this._Sconto3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4", DbType="Float")]
		public System.Nullable<double> Sconto4
		{
			get
			{
				return this._Sconto4;
			}
			set
			{
				if ((this._Sconto4 != value))
				{
					this._Sconto4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoUnitario", DbType="Float")]
		public System.Nullable<double> ImportoUnitario
		{
			get
			{
				return this._ImportoUnitario;
			}
			set
			{
				if ((this._ImportoUnitario != value))
				{
					this._ImportoUnitario = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(3000)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this._Note = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Evasa", DbType="NVarChar(1)")]
		public string Evasa
		{
			get
			{
				return this._Evasa;
			}
			set
			{
				if ((this._Evasa != value))
				{
					this._Evasa = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
