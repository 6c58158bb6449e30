/*
 * Maps a category row in a tree whose links run through the nullable id_parent. Column setters
 * skip unchanged values and raise PropertyChanging and PropertyChanged around each write. The
 * parent reference RecursiveCategory1 and the child collection RecursiveCategories are kept in
 * step by the reference setter and the collection callbacks, and either one also sets id_parent.
 * After the parent reference has been loaded or assigned, writing id_parent directly throws.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecursiveCategories")]
	public class RecursiveCategory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance; the empty name reports a change to the object as a whole.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		/// <summary>
		/// Null for a category with no parent; otherwise equal to the id of RecursiveCategory1
		/// whenever that reference is assigned.
		/// </summary>
		private System.Nullable<int> _id_parent;
		
		private string _name;
		
		private string _description;
		
		private string _imagePath;
		
		/// <summary>
		/// A non-nullable Bit column, so a new category starts at false until this is set.
		/// </summary>
		private bool _pubblicaSuEcommerce;
		
		private System.Nullable<int> _NameLocID;
		
		private System.Nullable<int> _DescriptionLocID;
		
		private System.Nullable<int> _Ordine;
		
		/// <summary>
		/// Children, meaning categories whose id_parent equals this id.
		/// </summary>
		private EntitySet<RecursiveCategory> _RecursiveCategories;
		
		private EntityRef<RecursiveCategory> _RecursiveCategory1;
		
		public RecursiveCategory()
		{
			// The callbacks make adding a category to RecursiveCategories set its parent to this
			// object, and removing it clear that parent.
			this._RecursiveCategories = new EntitySet<RecursiveCategory>(new Action<RecursiveCategory>(this.attach_RecursiveCategories), new Action<RecursiveCategory>(this.detach_RecursiveCategories));
			this._RecursiveCategory1 = default(EntityRef<RecursiveCategory>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_parent", DbType="Int")]
		public System.Nullable<int> id_parent
		{
			get
			{
				return this._id_parent;
			}
			set
			{
				if ((this._id_parent != value))
				{
					// Throws once the parent reference is loaded or assigned, because id_parent is
					// then derived from it; reparent through RecursiveCategory1 instead.
					if (this._RecursiveCategory1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_parent = value;
					this.SendPropertyChanged("id_parent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(MAX)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagePath", DbType="VarChar(MAX)")]
		public string imagePath
		{
			get
			{
				return this._imagePath;
			}
			set
			{
				if ((this._imagePath != value))
				{
					this.SendPropertyChanging();
					this._imagePath = value;
					this.SendPropertyChanged("imagePath");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pubblicaSuEcommerce", DbType="Bit NOT NULL")]
		public bool pubblicaSuEcommerce
		{
			get
			{
				return this._pubblicaSuEcommerce;
			}
			set
			{
				if ((this._pubblicaSuEcommerce != value))
				{
					this.SendPropertyChanging();
					this._pubblicaSuEcommerce = value;
					this.SendPropertyChanged("pubblicaSuEcommerce");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameLocID", DbType="Int")]
		public System.Nullable<int> NameLocID
		{
			get
			{
				return this._NameLocID;
			}
			set
			{
				if ((this._NameLocID != value))
				{
					this.SendPropertyChanging();
					this._NameLocID = value;
					this.SendPropertyChanged("NameLocID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionLocID", DbType="Int")]
		public System.Nullable<int> DescriptionLocID
		{
			get
			{
				return this._DescriptionLocID;
			}
			set
			{
				if ((this._DescriptionLocID != value))
				{
					this.SendPropertyChanging();
					this._DescriptionLocID = value;
					this.SendPropertyChanged("DescriptionLocID");
				}
			}
		}
		
		/// <summary>
		/// No DbType is given, so the column type comes from the int? property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordine")]
		public System.Nullable<int> Ordine
		{
			get
			{
				return this._Ordine;
			}
			set
			{
				if ((this._Ordine != value))
				{
					this.SendPropertyChanging();
					this._Ordine = value;
					this.SendPropertyChanged("Ordine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecursiveCategory_RecursiveCategory", Storage="_RecursiveCategories", ThisKey="id", OtherKey="id_parent")]
		public EntitySet<RecursiveCategory> RecursiveCategories
		{
			get
			{
				return this._RecursiveCategories;
			}
			set
			{
				this._RecursiveCategories.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecursiveCategory_RecursiveCategory", Storage="_RecursiveCategory1", ThisKey="id_parent", OtherKey="id", IsForeignKey=true)]
		public RecursiveCategory RecursiveCategory1
		{
			get
			{
				return this._RecursiveCategory1.Entity;
			}
			set
			{
				RecursiveCategory previousValue = this._RecursiveCategory1.Entity;
				// Also passes when the reference was never assigned, so even assigning null marks
				// it as assigned.
				if (((previousValue != value) 
							|| (this._RecursiveCategory1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means the detach callback's
						// reassignment of null finds an equal, assigned value and stops.
						this._RecursiveCategory1.Entity = null;
						previousValue.RecursiveCategories.Remove(this);
					}
					this._RecursiveCategory1.Entity = value;
					if ((value != null))
					{
						// Add calls attach_RecursiveCategories, which assigns this same parent
						// again; Entity already holds it, so that call does nothing.
						value.RecursiveCategories.Add(this);
						// Sets the field directly because the id_parent setter would throw now. A
						// parent with id 12 gives id_parent 12.
						this._id_parent = value.id;
					}
					else
					{
						this._id_parent = default(Nullable<int>);
					}
					this.SendPropertyChanged("RecursiveCategory1");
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
		
		/// <summary>
		/// Raises the parent's changing event, then points the added child at this category.
		/// </summary>
		private void attach_RecursiveCategories(RecursiveCategory entity)
		{
			this.SendPropertyChanging();
			entity.RecursiveCategory1 = this;
		}
		
		/// <summary>
		/// Removing a child clears its parent reference, and so its id_parent becomes null.
		/// </summary>
		private void detach_RecursiveCategories(RecursiveCategory entity)
		{
			this.SendPropertyChanging();
			entity.RecursiveCategory1 = null;
		}
	}
}
