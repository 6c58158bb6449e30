/*
 * Holds one row of dbo.tabPrezziVendita as a change-tracked LINQ to SQL entity whose identity is
 * five integer key columns taken together. Every setter follows the same path. It compares the new
 * value with the stored one, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name, so a DataContext watching the object hears of an edit
 * before it happens. The two association properties keep IdListino and IdArticolo in step with the
 * linked entities and add this row to, or remove it from, their tabPrezziVenditas collections.
 * Once an association has been loaded or assigned, its key column can change only through that
 * association property.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace ZalreTor
{
	/// <summary>
	/// Binds the class to dbo.tabPrezziVendita; only members carrying ColumnAttribute or
	/// AssociationAttribute take part in queries and updates, so a plain property added here would
	/// not be persisted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabPrezziVendita")]
	public class tabPrezziVendita : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single instance with an empty property name is shared by every PropertyChanging raise.
		/// Listeners therefore learn only that some property of this row is about to change, not
		/// which one. The change tracker needs no more than that to copy the row before its first
		/// edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// _IdListino, _IdArticolo and the three variant ids together form the composite primary
		/// key; as plain ints they hold 0 until a row is loaded or a setter or association writes
		/// them.
		/// </summary>
		private int _IdListino;
		private int _IdArticolo;
		private int _idVariante1;
		private int _idVariante2;
		private int _idVariante3;
		/// <summary>
		/// Prices and discounts are nullable doubles mapped to SQL Float, so a database NULL reads
		/// back as null rather than 0; no code in this class derives any of them from another.
		/// </summary>
		private System.Nullable<double> _Imponibile;
		private System.Nullable<double> _PrezzoVendita;
		private System.Nullable<double> _Sconto1;
		private System.Nullable<double> _Sconto2;
		private System.Nullable<double> _Sconto3;
		private System.Nullable<double> _Sconto4;
		private System.Nullable<double> _PrezzoImposto;
		/// <summary>
		/// Creation and update moments are each split over a Data column and an Ora column, both
		/// full DateTime values, and none of the four is filled in automatically by this class.
		/// </summary>
		private System.Nullable<System.DateTime> _DataCreaz;
		private System.Nullable<System.DateTime> _OraCreaz;
		private System.Nullable<System.DateTime> _DataAgg;
		private System.Nullable<System.DateTime> _OraAgg;
		/// <summary>
		/// These nullable ids have no association mapped here, so unlike IdListino and IdArticolo
		/// they are never checked against a loaded entity when they change.
		/// </summary>
		private System.Nullable<int> _idListinoAcq;
		/// <summary>
		/// The fields from here to _DataStorico1 form the first of four stored groups. Each group
		/// has a list id, article id, net price, sale price, four discounts, imposed price,
		/// purchase list id and a date. Nothing in this class moves values from the current columns
		/// into a group or between groups.
		/// </summary>
		private System.Nullable<int> _idListinoStorico1;
		private System.Nullable<int> _idArticoloStorico1;
		private System.Nullable<double> _ImponibileStorico1;
		private System.Nullable<double> _PrezzoVenditaStorico1;
		private System.Nullable<double> _Sconto1Storico1;
		private System.Nullable<double> _Sconto2Storico1;
		private System.Nullable<double> _Sconto3Storico1;
		private System.Nullable<double> _Sconto4Storico1;
		private System.Nullable<double> _PrezzoImpostoStorico1;
		private System.Nullable<int> _idListinoAcq1;
		private System.Nullable<System.DateTime> _DataStorico1;
		/// <summary>
		/// Second stored group, with the same layout as the first.
		/// </summary>
		private System.Nullable<int> _idListinoStorico2;
		private System.Nullable<int> _idArticoloStorico2;
		private System.Nullable<double> _ImponibileStorico2;
		private System.Nullable<double> _PrezzoVenditaStorico2;
		private System.Nullable<double> _Sconto1Storico2;
		private System.Nullable<double> _Sconto2Storico2;
		private System.Nullable<double> _Sconto3Storico2;
		private System.Nullable<double> _Sconto4Storico2;
		private System.Nullable<double> _PrezzoImpostoStorico2;
		private System.Nullable<int> _idListinoAcq2;
		private System.Nullable<System.DateTime> _DataStorico2;
		/// <summary>
		/// Third stored group, with the same layout.
		/// </summary>
		private System.Nullable<int> _idListinoStorico3;
		private System.Nullable<int> _idArticoloStorico3;
		private System.Nullable<double> _ImponibileStorico3;
		private System.Nullable<double> _PrezzoVenditaStorico3;
		private System.Nullable<double> _Sconto1Storico3;
		private System.Nullable<double> _Sconto2Storico3;
		private System.Nullable<double> _Sconto3Storico3;
		private System.Nullable<double> _Sconto4Storico3;
		private System.Nullable<double> _PrezzoImpostoStorico3;
		private System.Nullable<int> _idListinoAcq3;
		private System.Nullable<System.DateTime> _DataStorico3;
		/// <summary>
		/// Fourth and last stored group.
		/// </summary>
		private System.Nullable<int> _idListinoStorico4;
		private System.Nullable<int> _idArticoloStorico4;
		private System.Nullable<double> _ImponibileStorico4;
		private System.Nullable<double> _PrezzoVenditaStorico4;
		private System.Nullable<double> _Sconto1Storico4;
		private System.Nullable<double> _Sconto2Storico4;
		private System.Nullable<double> _Sconto3Storico4;
		private System.Nullable<double> _Sconto4Storico4;
		private System.Nullable<double> _PrezzoImpostoStorico4;
		private System.Nullable<int> _idListinoAcq4;
		private System.Nullable<System.DateTime> _DataStorico4;
		/// <summary>
		/// Both strings are NVarChar(255) columns; the setters neither trim nor check length, so
		/// whatever is assigned reaches the database write unchanged.
		/// </summary>
		private string _Locked;
		private string _UtenteUltimoAccesso;
		/// <summary>
		/// A nullable bit with three distinct states, null, true and false; moving between any two
		/// of them raises the change events.
		/// </summary>
		private System.Nullable<bool> _PrezzoBloccato;
		/// <summary>
		/// These hold the linked entities, and each EntityRef records whether a value has been
		/// loaded or assigned, which both the key setters and the association setters test.
		/// </summary>
		private EntityRef<TabTipoListini> _TabTipoListini;
		private EntityRef<tabArticoli> _tabArticoli;
		/// <summary>
		/// Starts both references empty and unassigned, so HasLoadedOrAssignedValue is false and
		/// the key setters accept any value until an association is set or loaded.
		/// </summary>
		public tabPrezziVendita()
		{
			this._TabTipoListini = default(EntityRef<TabTipoListini>);
			this._tabArticoli = default(EntityRef<tabArticoli>);
		}
		/// <summary>
		/// First part of the composite key and the foreign key behind the TabTipoListini
		/// association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdListino", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdListino
		{
			get
			{
				return this._IdListino;
			}
			set
			{
				// Assigning the value already held does nothing, not even the exception below; for
				// example, writing 5 when the field holds 5 returns at once.
				if ((this._IdListino != value))
				{
					// Once TabTipoListini has been loaded or assigned, the key must follow that
					// entity, so a different value is refused. To change it, assign the
					// TabTipoListini property, which rewrites _IdListino itself.
					if (this._TabTipoListini.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event must come before the write so the change tracker can copy
					// the row while it still holds the old key.
					this.SendPropertyChanging();
					this._IdListino = value;
					this.SendPropertyChanged("IdListino");
				}
			}
		}
		
		/// <summary>
		/// Second key part and the foreign key behind tabArticoli, matched against that entity's
		/// idArticolo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdArticolo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdArticolo
		{
			get
			{
				return this._IdArticolo;
			}
			set
			{
				if ((this._IdArticolo != value))
				{
					// Same guard as IdListino: after tabArticoli is loaded or assigned, only the
					// association setter may move this value, which it does by writing _IdArticolo
					// directly.
					if (this._tabArticoli.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdArticolo = value;
					this.SendPropertyChanged("IdArticolo");
				}
			}
		}
		
		/// <summary>
		/// The variant keys have no association, so their setters skip the foreign key check. As
		/// key columns, however, LINQ to SQL refuses a changed value on a row it already tracks
		/// when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante1", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idVariante1
		{
			get
			{
				return this._idVariante1;
			}
			set
			{
				// Because the comparison is on plain ints, assigning 0 to a new object raises no
				// events, since the field already holds 0.
				if ((this._idVariante1 != value))
				{
					this.SendPropertyChanging();
					this._idVariante1 = value;
					this.SendPropertyChanged("idVariante1");
				}
			}
		}
		
		/// <summary>
		/// Second variant key, handled exactly like idVariante1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante2", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idVariante2
		{
			get
			{
				return this._idVariante2;
			}
			set
			{
				if ((this._idVariante2 != value))
				{
					this.SendPropertyChanging();
					this._idVariante2 = value;
					this.SendPropertyChanged("idVariante2");
				}
			}
		}
		
		/// <summary>
		/// Last of the five key columns; a row is identified only when all five values match.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante3", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idVariante3
		{
			get
			{
				return this._idVariante3;
			}
			set
			{
				if ((this._idVariante3 != value))
				{
					this.SendPropertyChanging();
					this._idVariante3 = value;
					this.SendPropertyChanged("idVariante3");
				}
			}
		}
		
		/// <summary>
		/// Lifted nullable comparison applies here. Null over null counts as equal and raises
		/// nothing, while null to 0 or 0 to null counts as a change. NaN never equals itself, so
		/// assigning NaN over NaN raises both events every time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imponibile", DbType="Float")]
		public System.Nullable<double> Imponibile
		{
			get
			{
				return this._Imponibile;
			}
			set
			{
				if ((this._Imponibile != value))
				{
					this.SendPropertyChanging();
					this._Imponibile = value;
					this.SendPropertyChanged("Imponibile");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of Imponibile and the discounts; setting it neither recomputes nor
		/// checks them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVendita", DbType="Float")]
		public System.Nullable<double> PrezzoVendita
		{
			get
			{
				return this._PrezzoVendita;
			}
			set
			{
				if ((this._PrezzoVendita != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVendita = value;
					this.SendPropertyChanged("PrezzoVendita");
				}
			}
		}
		
		/// <summary>
		/// The four discounts are separate columns with identical setters, and no range such as 0
		/// to 100 is enforced on any of them.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Sconto1 = value;
					this.SendPropertyChanged("Sconto1");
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
					this.SendPropertyChanging();
					this._Sconto2 = value;
					this.SendPropertyChanged("Sconto2");
				}
			}
		}
		
		/// <summary>
		/// Like the other discounts, a null here is kept as null and is not treated as zero by this
		/// class.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Sconto3 = value;
					this.SendPropertyChanged("Sconto3");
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
					this.SendPropertyChanging();
					this._Sconto4 = value;
					this.SendPropertyChanged("Sconto4");
				}
			}
		}
		
		/// <summary>
		/// Kept apart from PrezzoVendita; nothing here makes either value take precedence over the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoImposto", DbType="Float")]
		public System.Nullable<double> PrezzoImposto
		{
			get
			{
				return this._PrezzoImposto;
			}
			set
			{
				if ((this._PrezzoImposto != value))
				{
					this.SendPropertyChanging();
					this._PrezzoImposto = value;
					this.SendPropertyChanged("PrezzoImposto");
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only, so two values at the same instant but with a
		/// different Kind count as equal and raise no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz
		{
			get
			{
				return this._DataCreaz;
			}
			set
			{
				if ((this._DataCreaz != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
				}
			}
		}
		
		/// <summary>
		/// Although it pairs with DataCreaz, this is a full DateTime, so its date part holds
		/// whatever the caller supplies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraCreaz
		{
			get
			{
				return this._OraCreaz;
			}
			set
			{
				if ((this._OraCreaz != value))
				{
					this.SendPropertyChanging();
					this._OraCreaz = value;
					this.SendPropertyChanged("OraCreaz");
				}
			}
		}
		
		/// <summary>
		/// The other setters never update DataAgg or OraAgg, so a caller that edits prices must set
		/// both if they should reflect the edit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAgg
		{
			get
			{
				return this._DataAgg;
			}
			set
			{
				if ((this._DataAgg != value))
				{
					this.SendPropertyChanging();
					this._DataAgg = value;
					this.SendPropertyChanged("DataAgg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraAgg
		{
			get
			{
				return this._OraAgg;
			}
			set
			{
				if ((this._OraAgg != value))
				{
					this.SendPropertyChanging();
					this._OraAgg = value;
					this.SendPropertyChanged("OraAgg");
				}
			}
		}
		
		/// <summary>
		/// Current purchase list id; each stored group has its own counterpart from idListinoAcq1
		/// to idListinoAcq4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoAcq", DbType="Int")]
		public System.Nullable<int> idListinoAcq
		{
			get
			{
				return this._idListinoAcq;
			}
			set
			{
				if ((this._idListinoAcq != value))
				{
					this.SendPropertyChanging();
					this._idListinoAcq = value;
					this.SendPropertyChanged("idListinoAcq");
				}
			}
		}
		
		/// <summary>
		/// Stored list and article ids are plain nullable ints with no association, so they may
		/// differ from IdListino and IdArticolo or be null without any check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoStorico1", DbType="Int")]
		public System.Nullable<int> idListinoStorico1
		{
			get
			{
				return this._idListinoStorico1;
			}
			set
			{
				if ((this._idListinoStorico1 != value))
				{
					this.SendPropertyChanging();
					this._idListinoStorico1 = value;
					this.SendPropertyChanged("idListinoStorico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloStorico1", DbType="Int")]
		public System.Nullable<int> idArticoloStorico1
		{
			get
			{
				return this._idArticoloStorico1;
			}
			set
			{
				if ((this._idArticoloStorico1 != value))
				{
					this.SendPropertyChanging();
					this._idArticoloStorico1 = value;
					this.SendPropertyChanged("idArticoloStorico1");
				}
			}
		}
		
		/// <summary>
		/// Like the current prices, the stored values accept null and any double, including
		/// negatives.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileStorico1", DbType="Float")]
		public System.Nullable<double> ImponibileStorico1
		{
			get
			{
				return this._ImponibileStorico1;
			}
			set
			{
				if ((this._ImponibileStorico1 != value))
				{
					this.SendPropertyChanging();
					this._ImponibileStorico1 = value;
					this.SendPropertyChanged("ImponibileStorico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaStorico1", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaStorico1
		{
			get
			{
				return this._PrezzoVenditaStorico1;
			}
			set
			{
				if ((this._PrezzoVenditaStorico1 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaStorico1 = value;
					this.SendPropertyChanged("PrezzoVenditaStorico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1Storico1", DbType="Float")]
		public System.Nullable<double> Sconto1Storico1
		{
			get
			{
				return this._Sconto1Storico1;
			}
			set
			{
				if ((this._Sconto1Storico1 != value))
				{
					this.SendPropertyChanging();
					this._Sconto1Storico1 = value;
					this.SendPropertyChanged("Sconto1Storico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2Storico1", DbType="Float")]
		public System.Nullable<double> Sconto2Storico1
		{
			get
			{
				return this._Sconto2Storico1;
			}
			set
			{
				if ((this._Sconto2Storico1 != value))
				{
					this.SendPropertyChanging();
					this._Sconto2Storico1 = value;
					this.SendPropertyChanged("Sconto2Storico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3Storico1", DbType="Float")]
		public System.Nullable<double> Sconto3Storico1
		{
			get
			{
				return this._Sconto3Storico1;
			}
			set
			{
				if ((this._Sconto3Storico1 != value))
				{
					this.SendPropertyChanging();
					this._Sconto3Storico1 = value;
					this.SendPropertyChanged("Sconto3Storico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4Storico1", DbType="Float")]
		public System.Nullable<double> Sconto4Storico1
		{
			get
			{
				return this._Sconto4Storico1;
			}
			set
			{
				if ((this._Sconto4Storico1 != value))
				{
					this.SendPropertyChanging();
					this._Sconto4Storico1 = value;
					this.SendPropertyChanged("Sconto4Storico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoImpostoStorico1", DbType="Float")]
		public System.Nullable<double> PrezzoImpostoStorico1
		{
			get
			{
				return this._PrezzoImpostoStorico1;
			}
			set
			{
				if ((this._PrezzoImpostoStorico1 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoImpostoStorico1 = value;
					this.SendPropertyChanged("PrezzoImpostoStorico1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoAcq1", DbType="Int")]
		public System.Nullable<int> idListinoAcq1
		{
			get
			{
				return this._idListinoAcq1;
			}
			set
			{
				if ((this._idListinoAcq1 != value))
				{
					this.SendPropertyChanging();
					this._idListinoAcq1 = value;
					this.SendPropertyChanged("idListinoAcq1");
				}
			}
		}
		
		/// <summary>
		/// Dates the first stored group; nothing here orders the four groups by their dates or
		/// requires one to be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStorico1", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataStorico1
		{
			get
			{
				return this._DataStorico1;
			}
			set
			{
				if ((this._DataStorico1 != value))
				{
					this.SendPropertyChanging();
					this._DataStorico1 = value;
					this.SendPropertyChanged("DataStorico1");
				}
			}
		}
		
		/// <summary>
		/// The second group's properties repeat the first group's pattern with the suffix 2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoStorico2", DbType="Int")]
		public System.Nullable<int> idListinoStorico2
		{
			get
			{
				return this._idListinoStorico2;
			}
			set
			{
				if ((this._idListinoStorico2 != value))
				{
					this.SendPropertyChanging();
					this._idListinoStorico2 = value;
					this.SendPropertyChanged("idListinoStorico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloStorico2", DbType="Int")]
		public System.Nullable<int> idArticoloStorico2
		{
			get
			{
				return this._idArticoloStorico2;
			}
			set
			{
				if ((this._idArticoloStorico2 != value))
				{
					this.SendPropertyChanging();
					this._idArticoloStorico2 = value;
					this.SendPropertyChanged("idArticoloStorico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileStorico2", DbType="Float")]
		public System.Nullable<double> ImponibileStorico2
		{
			get
			{
				return this._ImponibileStorico2;
			}
			set
			{
				if ((this._ImponibileStorico2 != value))
				{
					this.SendPropertyChanging();
					this._ImponibileStorico2 = value;
					this.SendPropertyChanged("ImponibileStorico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaStorico2", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaStorico2
		{
			get
			{
				return this._PrezzoVenditaStorico2;
			}
			set
			{
				if ((this._PrezzoVenditaStorico2 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaStorico2 = value;
					this.SendPropertyChanged("PrezzoVenditaStorico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1Storico2", DbType="Float")]
		public System.Nullable<double> Sconto1Storico2
		{
			get
			{
				return this._Sconto1Storico2;
			}
			set
			{
				if ((this._Sconto1Storico2 != value))
				{
					this.SendPropertyChanging();
					this._Sconto1Storico2 = value;
					this.SendPropertyChanged("Sconto1Storico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2Storico2", DbType="Float")]
		public System.Nullable<double> Sconto2Storico2
		{
			get
			{
				return this._Sconto2Storico2;
			}
			set
			{
				if ((this._Sconto2Storico2 != value))
				{
					this.SendPropertyChanging();
					this._Sconto2Storico2 = value;
					this.SendPropertyChanged("Sconto2Storico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3Storico2", DbType="Float")]
		public System.Nullable<double> Sconto3Storico2
		{
			get
			{
				return this._Sconto3Storico2;
			}
			set
			{
				if ((this._Sconto3Storico2 != value))
				{
					this.SendPropertyChanging();
					this._Sconto3Storico2 = value;
					this.SendPropertyChanged("Sconto3Storico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4Storico2", DbType="Float")]
		public System.Nullable<double> Sconto4Storico2
		{
			get
			{
				return this._Sconto4Storico2;
			}
			set
			{
				if ((this._Sconto4Storico2 != value))
				{
					this.SendPropertyChanging();
					this._Sconto4Storico2 = value;
					this.SendPropertyChanged("Sconto4Storico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoImpostoStorico2", DbType="Float")]
		public System.Nullable<double> PrezzoImpostoStorico2
		{
			get
			{
				return this._PrezzoImpostoStorico2;
			}
			set
			{
				if ((this._PrezzoImpostoStorico2 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoImpostoStorico2 = value;
					this.SendPropertyChanged("PrezzoImpostoStorico2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoAcq2", DbType="Int")]
		public System.Nullable<int> idListinoAcq2
		{
			get
			{
				return this._idListinoAcq2;
			}
			set
			{
				if ((this._idListinoAcq2 != value))
				{
					this.SendPropertyChanging();
					this._idListinoAcq2 = value;
					this.SendPropertyChanged("idListinoAcq2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStorico2", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataStorico2
		{
			get
			{
				return this._DataStorico2;
			}
			set
			{
				if ((this._DataStorico2 != value))
				{
					this.SendPropertyChanging();
					this._DataStorico2 = value;
					this.SendPropertyChanged("DataStorico2");
				}
			}
		}
		
		/// <summary>
		/// The third group's properties follow the same pattern with the suffix 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoStorico3", DbType="Int")]
		public System.Nullable<int> idListinoStorico3
		{
			get
			{
				return this._idListinoStorico3;
			}
			set
			{
				if ((this._idListinoStorico3 != value))
				{
					this.SendPropertyChanging();
					this._idListinoStorico3 = value;
					this.SendPropertyChanged("idListinoStorico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloStorico3", DbType="Int")]
		public System.Nullable<int> idArticoloStorico3
		{
			get
			{
				return this._idArticoloStorico3;
			}
			set
			{
				if ((this._idArticoloStorico3 != value))
				{
					this.SendPropertyChanging();
					this._idArticoloStorico3 = value;
					this.SendPropertyChanged("idArticoloStorico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileStorico3", DbType="Float")]
		public System.Nullable<double> ImponibileStorico3
		{
			get
			{
				return this._ImponibileStorico3;
			}
			set
			{
				if ((this._ImponibileStorico3 != value))
				{
					this.SendPropertyChanging();
					this._ImponibileStorico3 = value;
					this.SendPropertyChanged("ImponibileStorico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaStorico3", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaStorico3
		{
			get
			{
				return this._PrezzoVenditaStorico3;
			}
			set
			{
				if ((this._PrezzoVenditaStorico3 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaStorico3 = value;
					this.SendPropertyChanged("PrezzoVenditaStorico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1Storico3", DbType="Float")]
		public System.Nullable<double> Sconto1Storico3
		{
			get
			{
				return this._Sconto1Storico3;
			}
			set
			{
				if ((this._Sconto1Storico3 != value))
				{
					this.SendPropertyChanging();
					this._Sconto1Storico3 = value;
					this.SendPropertyChanged("Sconto1Storico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2Storico3", DbType="Float")]
		public System.Nullable<double> Sconto2Storico3
		{
			get
			{
				return this._Sconto2Storico3;
			}
			set
			{
				if ((this._Sconto2Storico3 != value))
				{
					this.SendPropertyChanging();
					this._Sconto2Storico3 = value;
					this.SendPropertyChanged("Sconto2Storico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3Storico3", DbType="Float")]
		public System.Nullable<double> Sconto3Storico3
		{
			get
			{
				return this._Sconto3Storico3;
			}
			set
			{
				if ((this._Sconto3Storico3 != value))
				{
					this.SendPropertyChanging();
					this._Sconto3Storico3 = value;
					this.SendPropertyChanged("Sconto3Storico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4Storico3", DbType="Float")]
		public System.Nullable<double> Sconto4Storico3
		{
			get
			{
				return this._Sconto4Storico3;
			}
			set
			{
				if ((this._Sconto4Storico3 != value))
				{
					this.SendPropertyChanging();
					this._Sconto4Storico3 = value;
					this.SendPropertyChanged("Sconto4Storico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoImpostoStorico3", DbType="Float")]
		public System.Nullable<double> PrezzoImpostoStorico3
		{
			get
			{
				return this._PrezzoImpostoStorico3;
			}
			set
			{
				if ((this._PrezzoImpostoStorico3 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoImpostoStorico3 = value;
					this.SendPropertyChanged("PrezzoImpostoStorico3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoAcq3", DbType="Int")]
		public System.Nullable<int> idListinoAcq3
		{
			get
			{
				return this._idListinoAcq3;
			}
			set
			{
				if ((this._idListinoAcq3 != value))
				{
					this.SendPropertyChanging();
					this._idListinoAcq3 = value;
					this.SendPropertyChanged("idListinoAcq3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStorico3", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataStorico3
		{
			get
			{
				return this._DataStorico3;
			}
			set
			{
				if ((this._DataStorico3 != value))
				{
					this.SendPropertyChanging();
					this._DataStorico3 = value;
					this.SendPropertyChanged("DataStorico3");
				}
			}
		}
		
		/// <summary>
		/// The fourth group's properties follow the same pattern with the suffix 4.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoStorico4", DbType="Int")]
		public System.Nullable<int> idListinoStorico4
		{
			get
			{
				return this._idListinoStorico4;
			}
			set
			{
				if ((this._idListinoStorico4 != value))
				{
					this.SendPropertyChanging();
					this._idListinoStorico4 = value;
					this.SendPropertyChanged("idListinoStorico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloStorico4", DbType="Int")]
		public System.Nullable<int> idArticoloStorico4
		{
			get
			{
				return this._idArticoloStorico4;
			}
			set
			{
				if ((this._idArticoloStorico4 != value))
				{
					this.SendPropertyChanging();
					this._idArticoloStorico4 = value;
					this.SendPropertyChanged("idArticoloStorico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileStorico4", DbType="Float")]
		public System.Nullable<double> ImponibileStorico4
		{
			get
			{
				return this._ImponibileStorico4;
			}
			set
			{
				if ((this._ImponibileStorico4 != value))
				{
					this.SendPropertyChanging();
					this._ImponibileStorico4 = value;
					this.SendPropertyChanged("ImponibileStorico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaStorico4", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaStorico4
		{
			get
			{
				return this._PrezzoVenditaStorico4;
			}
			set
			{
				if ((this._PrezzoVenditaStorico4 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaStorico4 = value;
					this.SendPropertyChanged("PrezzoVenditaStorico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1Storico4", DbType="Float")]
		public System.Nullable<double> Sconto1Storico4
		{
			get
			{
				return this._Sconto1Storico4;
			}
			set
			{
				if ((this._Sconto1Storico4 != value))
				{
					this.SendPropertyChanging();
					this._Sconto1Storico4 = value;
					this.SendPropertyChanged("Sconto1Storico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2Storico4", DbType="Float")]
		public System.Nullable<double> Sconto2Storico4
		{
			get
			{
				return this._Sconto2Storico4;
			}
			set
			{
				if ((this._Sconto2Storico4 != value))
				{
					this.SendPropertyChanging();
					this._Sconto2Storico4 = value;
					this.SendPropertyChanged("Sconto2Storico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3Storico4", DbType="Float")]
		public System.Nullable<double> Sconto3Storico4
		{
			get
			{
				return this._Sconto3Storico4;
			}
			set
			{
				if ((this._Sconto3Storico4 != value))
				{
					this.SendPropertyChanging();
					this._Sconto3Storico4 = value;
					this.SendPropertyChanged("Sconto3Storico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4Storico4", DbType="Float")]
		public System.Nullable<double> Sconto4Storico4
		{
			get
			{
				return this._Sconto4Storico4;
			}
			set
			{
				if ((this._Sconto4Storico4 != value))
				{
					this.SendPropertyChanging();
					this._Sconto4Storico4 = value;
					this.SendPropertyChanged("Sconto4Storico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoImpostoStorico4", DbType="Float")]
		public System.Nullable<double> PrezzoImpostoStorico4
		{
			get
			{
				return this._PrezzoImpostoStorico4;
			}
			set
			{
				if ((this._PrezzoImpostoStorico4 != value))
				{
					this.SendPropertyChanging();
					this._PrezzoImpostoStorico4 = value;
					this.SendPropertyChanged("PrezzoImpostoStorico4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListinoAcq4", DbType="Int")]
		public System.Nullable<int> idListinoAcq4
		{
			get
			{
				return this._idListinoAcq4;
			}
			set
			{
				if ((this._idListinoAcq4 != value))
				{
					this.SendPropertyChanging();
					this._idListinoAcq4 = value;
					this.SendPropertyChanged("idListinoAcq4");
				}
			}
		}
		
		/// <summary>
		/// Last of the stored group properties; the lock and user columns come after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStorico4", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataStorico4
		{
			get
			{
				return this._DataStorico4;
			}
			set
			{
				if ((this._DataStorico4 != value))
				{
					this.SendPropertyChanging();
					this._DataStorico4 = value;
					this.SendPropertyChanged("DataStorico4");
				}
			}
		}
		
		/// <summary>
		/// String inequality compares content, so an equal string from another instance raises no
		/// events; null and the empty string differ and count as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="NVarChar(255)")]
		public string Locked
		{
			get
			{
				return this._Locked;
			}
			set
			{
				if ((this._Locked != value))
				{
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
				}
			}
		}
		
		/// <summary>
		/// Not set automatically when other properties change; callers must write it themselves.
		/// </summary>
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
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
				}
			}
		}
		
		/// <summary>
		/// No setter in this class reads this flag, so the price setters still accept edits while
		/// it is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoBloccato", DbType="Bit")]
		public System.Nullable<bool> PrezzoBloccato
		{
			get
			{
				return this._PrezzoBloccato;
			}
			set
			{
				if ((this._PrezzoBloccato != value))
				{
					this.SendPropertyChanging();
					this._PrezzoBloccato = value;
					this.SendPropertyChanged("PrezzoBloccato");
				}
			}
		}
		
		/// <summary>
		/// Matches IdListino to TabTipoListini.IdListino, and IsForeignKey marks this side as the
		/// one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TabTipoListini_tabPrezziVendita", Storage="_TabTipoListini", ThisKey="IdListino", OtherKey="IdListino", IsForeignKey=true)]
		public TabTipoListini TabTipoListini
		{
			get
			{
				return this._TabTipoListini.Entity;
			}
			set
			{
				// Reading Entity first loads the linked row if it is deferred, so previousValue
				// reflects the stored link before anything is replaced.
				TabTipoListini previousValue = this._TabTipoListini.Entity;
				// The second test lets a first assignment through even when it equals the current
				// value. For example, assigning null to a new object marks the reference as
				// assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._TabTipoListini.HasLoadedOrAssignedValue == false)))
				{
					// Raised once before any detach or attach, so the tracker copies the row with
					// its old link and key intact.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the row is removed from the old collection. If
						// that removal leads back into this setter, it finds the reference already
						// null and assigned and stops without a second detach.
						this._TabTipoListini.Entity = null;
						previousValue.tabPrezziVenditas.Remove(this);
					}
					this._TabTipoListini.Entity = value;
					if ((value != null))
					{
						// The row is added to the new collection only after Entity is set. A call
						// back into this setter then sees the same value and skips.
						value.tabPrezziVenditas.Add(this);
						// Written to the field rather than through IdListino, because the key
						// setter would throw now that the reference is assigned. For example,
						// linking an entity whose IdListino is 3 sets _IdListino to 3.
						this._IdListino = value.IdListino;
					}
					else
					{
						// Detaching leaves 0 in the key, so a row saved in that state refers to
						// list id 0.
						this._IdListino = default(int);
					}
					// Only the association name is reported as changed, so listeners bound to
					// IdListino are not told that it moved.
					this.SendPropertyChanged("TabTipoListini");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as TabTipoListini, with ThisKey IdArticolo matched to the linked entity's
		/// idArticolo.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabPrezziVendita", Storage="_tabArticoli", ThisKey="IdArticolo", OtherKey="idArticolo", IsForeignKey=true)]
		public tabArticoli tabArticoli
		{
			get
			{
				return this._tabArticoli.Entity;
			}
			set
			{
				tabArticoli previousValue = this._tabArticoli.Entity;
				if (((previousValue != value) 
							|| (this._tabArticoli.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the collection removal for the same reason as in
						// TabTipoListini: a call back into this setter then finds nothing left to
						// detach.
						this._tabArticoli.Entity = null;
						previousValue.tabPrezziVenditas.Remove(this);
					}
					this._tabArticoli.Entity = value;
					if ((value != null))
					{
						// Added to the new collection only after Entity is set, so a call back
						// into this setter sees an unchanged value and skips.
						value.tabPrezziVenditas.Add(this);
						// Copies the lowercase idArticolo from the linked entity, bypassing the
						// key setter's guard; for example, an entity with idArticolo 42 sets
						// _IdArticolo to 42.
						this._IdArticolo = value.idArticolo;
					}
					else
					{
						// Detaching writes 0 to the article key directly, so the IdArticolo guard
						// is not involved.
						this._IdArticolo = default(int);
					}
					// As with TabTipoListini, only the association name is announced, not
					// IdArticolo.
					this.SendPropertyChanged("tabArticoli");
				}
			}
		}
		
		/// <summary>
		/// Raised before each change with the shared empty-name args; LINQ to SQL subscribes to it
		/// when the entity is attached.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each change with the exact property name, which data bindings use to
		/// refresh the matching value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before writing. With no subscriber nothing is raised, which is
		/// the usual case for an object not yet attached to a DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call. The name a setter passes must match its property name
		/// exactly, or bindings listening for that property will not react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
