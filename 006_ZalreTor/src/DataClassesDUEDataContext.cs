/*
 * Maps one SQL Server database to typed LINQ to SQL access: table properties for querying and
 * changing rows, plus wrappers that call stored procedures by schema-qualified name. Every
 * constructor hands the base DataContext a connection and a mapping source, then calls the
 * OnCreated hook, so per-instance setup belongs there. Each table property asks the context for
 * the Table of one entity type, so queries built on it run through this context's connection and
 * change tracking. Each procedure wrapper passes its arguments to ExecuteMethodCall, which reads
 * the method's own Function and Parameter attributes to build the call. Output parameters are then
 * copied back by position, and the procedure's return code or result set is returned.
 */
namespace ZalreTor {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DD_DUE_INTEGRAZIONE_PRESTASHOP")]
	public partial class DataClassesDUEDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One static AttributeMappingSource is shared by all instances built without an explicit
		/// mapping source. It builds the mapping from the Table, Column and Function attributes on
		/// the entity types and on this class, so every such context shares one mapping instead of
		/// rebuilding it per instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Partial hook run at the end of every constructor. If no other part of the partial class
		/// implements it, the C# language removes the calls, so adding setup here needs an
		/// implementing declaration elsewhere.
		/// </summary>
		partial void OnCreated();
		
	    /// <summary>
	    /// Parameterless form reads the connection string from the application settings, so each
	    /// new context connects to whatever database the configuration names at that moment.
	    /// </summary>
	    public DataClassesDUEDataContext() : 
				base(global::ZalreTor.Properties.Settings.Default.DD_DUE_PRESTASHOP_INTEGRAZIONEConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Takes a connection string directly and bypasses the settings value, which lets callers
		/// point one context at another database while keeping the shared attribute mapping.
		/// </summary>
		public DataClassesDUEDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Wraps a connection the caller already holds, so several contexts or plain ADO.NET code
		/// can share one connection, and any transaction on it.
		/// </summary>
		public DataClassesDUEDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The mappingSource parameter shadows the static field, so this overload uses the caller's
		/// mapping source instead of the shared attribute-based one.
		/// </summary>
		public DataClassesDUEDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Same shadowing as the string overload: both the connection and the mapping come from the
		/// caller.
		/// </summary>
		public DataClassesDUEDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each table property returns GetTable for its entity type. Queries composed on it are
		/// turned into SQL and run only when enumerated, and inserts or deletes queued on it reach
		/// the database only at SubmitChanges on this same context.
		/// </summary>
		public System.Data.Linq.Table<tabBarcode> tabBarcodes
		{
			get
			{
				return this.GetTable<tabBarcode>();
			}
		}
		
		public System.Data.Linq.Table<tabProduttori> tabProduttoris
		{
			get
			{
				return this.GetTable<tabProduttori>();
			}
		}
		
		public System.Data.Linq.Table<CultureInfoDefinition> CultureInfoDefinitions
		{
			get
			{
				return this.GetTable<CultureInfoDefinition>();
			}
		}
		
		public System.Data.Linq.Table<I18NData> I18NDatas
		{
			get
			{
				return this.GetTable<I18NData>();
			}
		}
		
		public System.Data.Linq.Table<tabArticoliCorrelati> tabArticoliCorrelatis
		{
			get
			{
				return this.GetTable<tabArticoliCorrelati>();
			}
		}
		
		public System.Data.Linq.Table<tabAnagraficaVarianti> tabAnagraficaVariantis
		{
			get
			{
				return this.GetTable<tabAnagraficaVarianti>();
			}
		}
		
		public System.Data.Linq.Table<TabTipoListini> TabTipoListinis
		{
			get
			{
				return this.GetTable<TabTipoListini>();
			}
		}
		
		public System.Data.Linq.Table<tabPrezziVendita> tabPrezziVenditas
		{
			get
			{
				return this.GetTable<tabPrezziVendita>();
			}
		}
		
		public System.Data.Linq.Table<tabDatiUlteriori_DefinizioneDati> tabDatiUlteriori_DefinizioneDatis
		{
			get
			{
				return this.GetTable<tabDatiUlteriori_DefinizioneDati>();
			}
		}
		
		public System.Data.Linq.Table<tabDatiUlteriori_Dati> tabDatiUlteriori_Datis
		{
			get
			{
				return this.GetTable<tabDatiUlteriori_Dati>();
			}
		}
		
		public System.Data.Linq.Table<tabDatiUlteriori_datiPredefiniti> tabDatiUlteriori_datiPredefinitis
		{
			get
			{
				return this.GetTable<tabDatiUlteriori_datiPredefiniti>();
			}
		}
		
		/// <summary>
		/// Same pattern as the other tables. Because every property goes through GetTable on this
		/// instance, entities read here are tracked by this context and must be saved through it.
		/// </summary>
		public System.Data.Linq.Table<RecursiveCategory> RecursiveCategories
		{
			get
			{
				return this.GetTable<RecursiveCategory>();
			}
		}
		
		public System.Data.Linq.Table<tabProductsWebCategoriesAssociation> tabProductsWebCategoriesAssociations
		{
			get
			{
				return this.GetTable<tabProductsWebCategoriesAssociation>();
			}
		}
		
		public System.Data.Linq.Table<tabImpostazioni> tabImpostazionis
		{
			get
			{
				return this.GetTable<tabImpostazioni>();
			}
		}
		
		public System.Data.Linq.Table<tabImmaginiProdotti> tabImmaginiProdottis
		{
			get
			{
				return this.GetTable<tabImmaginiProdotti>();
			}
		}
		
		public System.Data.Linq.Table<tabAliquoteIva> tabAliquoteIvas
		{
			get
			{
				return this.GetTable<tabAliquoteIva>();
			}
		}
		
		public System.Data.Linq.Table<tabUM> tabUMs
		{
			get
			{
				return this.GetTable<tabUM>();
			}
		}
		
		public System.Data.Linq.Table<tabArticoli> tabArticolis
		{
			get
			{
				return this.GetTable<tabArticoli>();
			}
		}
		
		public System.Data.Linq.Table<tabAnagraficaGruppiVarianti> tabAnagraficaGruppiVariantis
		{
			get
			{
				return this.GetTable<tabAnagraficaGruppiVarianti>();
			}
		}
		
		public System.Data.Linq.Table<tabarticoli_varianti> tabarticoli_variantis
		{
			get
			{
				return this.GetTable<tabarticoli_varianti>();
			}
		}
		
		public System.Data.Linq.Table<tabGiacenze> tabGiacenzes
		{
			get
			{
				return this.GetTable<tabGiacenze>();
			}
		}
		
		/// <summary>
		/// Calls due_prd.GetProductDescriptionID for one IDArticolo. The id found or created comes
		/// back through newid, and the method returns the procedure's integer return code, not that
		/// id.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetProductDescriptionID")]
		public int GetProductDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			// GetCurrentMethod must run inside this method: ExecuteMethodCall reads the procedure
			// name and parameter types from the attributes of the MethodInfo it gets, so moving
			// the call into a shared helper would read the helper's attributes instead. Arguments
			// are passed in declaration order, which fixes the order of parameters in the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			// Output values are read by zero-based position in the parameter list: newid is the
			// second parameter, so index 1. Adding or reordering parameters shifts this index.
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetProductShortDescriptionID")]
		public int GetProductShortDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetProductWebDescriptionID")]
		public int GetProductWebDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetAttributeValuesDescriptionID")]
		public int GetAttributeValuesDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID", DbType="Int")] System.Nullable<int> iD, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// This ParameterAttribute has no Name, so LINQ to SQL uses the C# parameter name,
		/// idCategoriaRicorsiva, as the procedure parameter name. Renaming the C# parameter
		/// therefore changes the SQL call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetRecursiveCategoryDescriptionLocalizationID")]
		public int GetRecursiveCategoryDescriptionLocalizationID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCategoriaRicorsiva, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> descriptionId)
		{
			// The caller's descriptionId value is sent as well, because a ref parameter maps to an
			// input-output parameter. Whatever the procedure leaves in it is copied back on the
			// next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idCategoriaRicorsiva, descriptionId);
			descriptionId = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetRecursiveCategoryNameLocalizationID")]
		public int GetRecursiveCategoryNameLocalizationID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCategoriaRicorsiva, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> nameId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idCategoriaRicorsiva, nameId);
			nameId = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetAdditionalDataDetailDescriptionID")]
		public int GetAdditionalDataDetailDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idDetail, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idDetail, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Two inputs select the value: idRiferimento and idDefinizione. The output id is the third
		/// parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetAdditionalDataCustomValueDescriptionID")]
		public int GetAdditionalDataCustomValueDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idRiferimento, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idDefinizione, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> descriptionId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idRiferimento, idDefinizione, descriptionId);
			// descriptionId is at position 2 (zero-based) because two input parameters come before
			// it.
			descriptionId = ((System.Nullable<int>)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Only one input and no output parameter, so the caller gets just the procedure's integer
		/// return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_core.Ensure_I18N_ByLocalDataID")]
		public int Ensure_I18N_ByLocalDataID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> localDataId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), localDataId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetAdditionalDataDefaultDescriptionID")]
		public int GetAdditionalDataDefaultDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the rows of prestashop_interface.getTestataOrdineCliente for a
		/// DataUltimaSincronia timestamp. The rows are materialized as
		/// getTestataOrdineClienteResult objects while the ISingleResult is enumerated, and it can
		/// be enumerated only once, so callers that need two passes should copy it to a list first.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="prestashop_interface.getTestataOrdineCliente")]
		public ISingleResult<getTestataOrdineClienteResult> getTestataOrdineCliente([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DataUltimaSincronia", DbType="DateTime")] System.Nullable<System.DateTime> dataUltimaSincronia)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), dataUltimaSincronia);
			// The cast works because the return type is ISingleResult of the result class. For a
			// procedure-backed method, LINQ to SQL reads the rowset shape from that return type.
			return ((ISingleResult<getTestataOrdineClienteResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same single-rowset pattern for one order id. The same one-pass rule applies to the
		/// returned rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="prestashop_interface.getDettaglioOrdineCliente")]
		public ISingleResult<getDettaglioOrdineClienteResult> getDettaglioOrdineCliente([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idOrdine)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idOrdine);
			return ((ISingleResult<getDettaglioOrdineClienteResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.GetNewId with a schema, table and column name given as text, plus a Bit flag
		/// named checkConflictOnSourceTable. The id comes back through newId, while the return
		/// value is the procedure's return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetNewId")]
		public int GetNewId([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string schemaName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string tableName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string columnName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> checkConflictOnSourceTable, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), schemaName, tableName, columnName, checkConflictOnSourceTable, newId);
			// newId is the fifth parameter, so its output value is read at index 4. Example:
			// arguments (schemaName, tableName, columnName, flag, newId) map to positions 0 to 4.
			newId = ((System.Nullable<int>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetWebMetaTagsDescriptionID")]
		public int GetWebMetaTagsDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetWebMetaTagsKeywordsID")]
		public int GetWebMetaTagsKeywordsID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetProductWebLongDescriptionID")]
		public int GetProductWebLongDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="due_prd.GetProductMetaTitleDescriptionID")]
		public int GetProductMetaTitleDescriptionID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDArticolo", DbType="Int")] System.Nullable<int> iDArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> newid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iDArticolo, newid);
			newid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The barcode argument is both sent and received: the caller's value goes in, and the
		/// procedure's value replaces it after the call. The mapped type NVarChar(13) limits the
		/// parameter to 13 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="prestashop_interface.getNuovoBarcodeCombinazioneVarianti")]
		public int getNuovoBarcodeCombinazioneVarianti([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Barcode", DbType="NVarChar(13)")] ref string barcode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), barcode);
			// The only parameter is the output, so it is read at index 0. The local barcode is
			// overwritten even when the caller passed null.
			barcode = ((string)(result.GetParameterValue(0)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends a category id and a Bit named CambiataImmagine to
		/// prestashop_interface.TrackCategoryChange. A null bool is sent as a database NULL. Only
		/// the return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="prestashop_interface.TrackCategoryChange")]
		public int TrackCategoryChange([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IdCategoria", DbType="Int")] System.Nullable<int> idCategoria, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CambiataImmagine", DbType="Bit")] System.Nullable<bool> cambiataImmagine)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idCategoria, cambiataImmagine);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as TrackCategoryChange, but keyed by IdArticolo with a Bit named
		/// CambiataImmagineCopertina. Nothing is read back except the return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="prestashop_interface.TrackProductChange")]
		public int TrackProductChange([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IdArticolo", DbType="Int")] System.Nullable<int> idArticolo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CambiataImmagineCopertina", DbType="Bit")] System.Nullable<bool> cambiataImmagineCopertina)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idArticolo, cambiataImmagineCopertina);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
