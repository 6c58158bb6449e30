namespace LanraTec.ORM
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
    using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DD_MODEL2BIT")]
	internal class DataClassesDueDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
	
		public DataClassesDueDataContext() : 
				base(Properties.Settings.Default.DD_E20_HOLIDAYConnectionString, mappingSource)
		{
		}
		
		public DataClassesDueDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClassesDueDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClassesDueDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClassesDueDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
      
		#region Elenco tabelle
		
		public System.Data.Linq.Table<Model.tabArticoli> tabArticolis
		{
			get
			{
				return this.GetTable<Model.tabArticoli>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabImpostazioni> tabImpostazionis
		{
			get
			{
				return this.GetTable<Model.tabImpostazioni>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabStati> tabStatis
		{
			get
			{
				return this.GetTable<Model.tabStati>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabCausali> tabCausalis
		{
			get
			{
				return this.GetTable<Model.tabCausali>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabTestateMagazzino> tabTestateMagazzinos
		{
			get
			{
				return this.GetTable<Model.tabTestateMagazzino>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabAliquoteIva> tabAliquoteIvas
		{
			get
			{
				return this.GetTable<Model.tabAliquoteIva>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabScadenzePagamenti> tabScadenzePagamentis
		{
			get
			{
				return this.GetTable<Model.tabScadenzePagamenti>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabBollettari> tabBollettaris
		{
			get
			{
				return this.GetTable<Model.tabBollettari>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabTestateFatture> tabTestateFattures
		{
			get
			{
				return this.GetTable<Model.tabTestateFatture>();
			}
		}
		
		public System.Data.Linq.Table<Model.bollettariFE> bollettariFEs
		{
			get
			{
				return this.GetTable<Model.bollettariFE>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabDichiarazioneIntenti> tabDichiarazioneIntentis
		{
			get
			{
				return this.GetTable<Model.tabDichiarazioneIntenti>();
			}
		}
		
		public System.Data.Linq.Table<Model.PIZ_tabPietanze> PIZ_tabPietanzes
		{
			get
			{
				return this.GetTable<Model.PIZ_tabPietanze>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabClienti> tabClientis
		{
			get
			{
				return this.GetTable<Model.tabClienti>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabDettaglioFatture> tabDettaglioFattures
		{
			get
			{
				return this.GetTable<Model.tabDettaglioFatture>();
			}
		}
		
		public System.Data.Linq.Table<Model.tabTestateScontrini> tabTestateScontrinis
		{
			get
			{
				return this.GetTable<Model.tabTestateScontrini>();
			}
		}

        #endregion
	}
}
