/*
 * Maps rows of the dbo.tabImpostazioni table to tabImpostazioni objects for LINQ to SQL, with one
 * property per column and the same setter path as the other entity classes: an equality check,
 * then the Changing hook, PropertyChanging, the field write, PropertyChanged with the name, and
 * the Changed hook. Valore is a plain string, and the class does no parsing of it.
 */
namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabImpostazioni")]
	public partial class tabImpostazioni : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// Shared by all instances. PropertyChanging therefore always reports an empty property
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _idImpostazione;
		
		private string _descrizione;
		
		private string _Valore;
		
		private string _UtenteUltimoAccesso;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnidImpostazioneChanging(int value);
    partial void OnidImpostazioneChanged();
    partial void OndescrizioneChanging(string value);
    partial void OndescrizioneChanged();
    partial void OnValoreChanging(string value);
    partial void OnValoreChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    #endregion
		
		public tabImpostazioni()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The key is not database-generated, so callers must choose a unique idImpostazione before
		/// insert. A new object otherwise carries 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idImpostazione", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idImpostazione
		{
			get
			{
				return this._idImpostazione;
			}
			set
			{
				if ((this._idImpostazione != value))
				{
					this.OnidImpostazioneChanging(value);
					this.SendPropertyChanging();
					this._idImpostazione = value;
					this.SendPropertyChanged("idImpostazione");
					this.OnidImpostazioneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizione", DbType="NVarChar(400)")]
		public string descrizione
		{
			get
			{
				return this._descrizione;
			}
			set
			{
				if ((this._descrizione != value))
				{
					this.OndescrizioneChanging(value);
					this.SendPropertyChanging();
					this._descrizione = value;
					this.SendPropertyChanged("descrizione");
					this.OndescrizioneChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) that accepts NULL. The class never interprets the text, so any conversion
		/// is up to the code reading it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valore", DbType="NVarChar(MAX)")]
		public string Valore
		{
			get
			{
				return this._Valore;
			}
			set
			{
				// Ordinal string comparison, so a change from null to "" or a change of letter
				// case raises both events.
				if ((this._Valore != value))
				{
					this.OnValoreChanging(value);
					this.SendPropertyChanging();
					this._Valore = value;
					this.SendPropertyChanged("Valore");
					this.OnValoreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteUltimoAccesso", DbType="NVarChar(255)")]
		public string UtenteUltimoAccesso
		{
			get
			{
				return this._UtenteUltimoAccesso;
			}
			set
			{
				if ((this._UtenteUltimoAccesso != value))
				{
					this.OnUtenteUltimoAccessoChanging(value);
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
					this.OnUtenteUltimoAccessoChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
	}
}
