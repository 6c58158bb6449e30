/*
 * Typed application options whose value is resolved by specificity from tabOpzioni rows scoped by
 * warehouse, till and user, then from the global tabImpostazioni row, then from a registry
 * dictionary, and finally from a default supplied at construction. Reads go through OptionValue,
 * which consults a shared cache keyed by the option instance before querying the database and adds
 * what it resolved on a cache miss. Writes go through SetDbValue, which picks the scope to save
 * at, upserts the scoped row, mirrors values without till and user into tabImpostazioni, and
 * evicts every cache entry for the same setting. Enum values are stored as their integer text both
 * in the database and in the cache, so reads and writes agree. The Option_* subclasses expose
 * fixed types to COM clients.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    /// <summary>
    /// Classe generica per la gestione delle opzioni - pone le basi alle descendenti ( usando GENERICS )
    /// </summary>
    public class Option<T> : Option, IOption<T>
    {
        /// <summary>
        /// Chooses which of this option's identifiers the new value is saved under; each flag set
        /// to false stores null for that level, making the row apply to any value of it.
        /// </summary>
        public void SetDbValue(T NuovoValore, OptionEntitySaveLevel optionEntitySaveLevel = null)
        {
            if(optionEntitySaveLevel == null)
            {
                // With no level given the value is saved per warehouse only, e.g. identifier
                // {IdMagazzino 3, IdCassa 7, IdUtente 12} becomes {3, null, null}.
                optionEntitySaveLevel = new OptionEntitySaveLevel() { IsSaveForMagazzino = true, IsSaveForUtente = false, IsSaveForCassa = false };
            }

            SetDbValue(NuovoValore, 
                new OptionManagerIdentifier() {
                    IdMagazzino = optionEntitySaveLevel.IsSaveForMagazzino ? _optionManagerIdentifier.IdMagazzino : default(int?),
                    IdCassa = optionEntitySaveLevel.IsSaveForCassa ? _optionManagerIdentifier.IdCassa : default(int?),
                    IdUtente = optionEntitySaveLevel.IsSaveForUtente ? _optionManagerIdentifier.IdUtente : default(int?),
                });            
        }

        /// <summary>
        /// Imposta sul database un valore relativo all'impostazione attuale
        /// </summary>
        /// <param name="NuovoValore"></param>        
        public void SetDbValue(T NuovoValore,OptionManagerIdentifier optionManagerIdentifier)
        {
            // A null identifier means save under this option's own full identifier.
            if(optionManagerIdentifier == null)
            {
                optionManagerIdentifier = _optionManagerIdentifier;
            }

            if (typeof(T).IsEnum)
            {
                // Enums are stored as their underlying integer text, e.g. a member with value 2 is
                // saved as "2", matching the form OptionValue caches.
                var tmpValString = (Convert.ToInt32(NuovoValore)).ToString();
                _SetDbValue(Impostazione, tmpValString, optionManagerIdentifier);

                
            }
            else
                _SetDbValue(Impostazione, NuovoValore != null ? NuovoValore.ToString() : null,optionManagerIdentifier);

        }

        /// <summary>
        /// Imposta sul database un valore relativo all'impostazione identificata dall'id
        /// </summary>
        /// <param name="nomeImpostazione">Nome impostazioni dalla quale bisogna leggere il valore</param>
        /// <param name="valoreImpostazione">Valore dell'impostazioni</param>
        public void _SetDbValue(string nomeImpostazione, string valoreImpostazione, OptionManagerIdentifier optionManagerIdentifier)
        {
            // The value is written under the name passed in, but the cache cleanup at the end uses
            // this instance's Impostazione.
            using (VelroVelModelContext ctx = GlobalSettings.GetVelroVelModelContext())
            {
                if(optionManagerIdentifier == null)
                {
                    // A null identifier is turned into an empty one, so the write targets the
                    // global row with all three levels null.
                    optionManagerIdentifier = new OptionManagerIdentifier();
                }

                // The lookup requires an exact match on key and all three levels, so a value saved
                // for one till never overwrites the warehouse-wide row.
                var result = ctx.tabOpzioni.FirstOrDefault(x => x.ChiaveOpzione == nomeImpostazione && x.idCassa == optionManagerIdentifier.IdCassa && x.idMagazzino == optionManagerIdentifier.IdMagazzino && x.idUtente == optionManagerIdentifier.IdUtente);
                if(result == null)
                {
                    //Nel caso in cui l'opzione richiedata non venisse trovata, la aggiungo
                    result = new tabOpzioni { ID = ctx.GetNewId("dbo", "tabOpzioni", "ID"), ChiaveOpzione = nomeImpostazione, idCassa = optionManagerIdentifier.IdCassa, idMagazzino = optionManagerIdentifier.IdMagazzino, idUtente = optionManagerIdentifier.IdUtente, ValoreOpzione = valoreImpostazione, DataCreaz = DateTime.Now };
                    // The new row's key comes from ctx.GetNewId on tabOpzioni.ID rather than from
                    // the database on insert.
                    ctx.Entry(result).State = System.Data.Entity.EntityState.Added;
                }
                else
                {
                    result.ValoreOpzione = valoreImpostazione;
                    ctx.Entry(result).State = System.Data.Entity.EntityState.Modified;
                }

                result.DataAgg = DateTime.Now;
                result.UtenteUltimoAccesso = FwkMessage.NoUser;


                // Values saved without user and till, whether warehouse-scoped or global, are also
                // mirrored into tabImpostazioni, the fallback GetDbValue reads when no tabOpzioni
                // row matches.
                if (!optionManagerIdentifier.IdUtente.HasValue && !optionManagerIdentifier.IdCassa.HasValue)
                {
                    var globalImpostazione = ctx.tabImpostazioni.FirstOrDefault(x => x.descrizione.Equals(nomeImpostazione));
                    if (globalImpostazione == null)
                    {
                        // A new global setting takes the highest idImpostazione plus one, or 1
                        // when the table is empty thanks to the nullable Max.
                        globalImpostazione = new tabImpostazioni { descrizione = nomeImpostazione, idImpostazione = (ctx.tabImpostazioni.Max(x => (int?)x.idImpostazione) ?? 0) + 1, UtenteUltimoAccesso = FwkMessage.NoUser, Valore = valoreImpostazione };
                        ctx.Entry(globalImpostazione).State = System.Data.Entity.EntityState.Added;
                    }
                    else
                    {
                        globalImpostazione.Valore = valoreImpostazione;
                        ctx.Entry(globalImpostazione).State = System.Data.Entity.EntityState.Modified;
                    }
                }



                // Both tables are written by this one SaveChanges call.
                ctx.SaveChanges();
            }

            // Cancella l'impostazione dalla cache per forzarne l'aggiornamento
            foreach (var item in OptionManagerCache.GlobalOptionCache.Keys.Where(x => x.Impostazione.Equals(Impostazione)))
            {
                string x;
                // Cache keys are option instances, so every cached entry for this setting is
                // evicted whatever its warehouse, till or user, and each is reread from the
                // database on its next access.
                OptionManagerCache.GlobalOptionCache.TryRemove(item,out x);
            }
        }


        /// <summary>
        /// Costruttore dell'opzione
        /// </summary>
        /// <param name="impostazione">nome default dell'impostazione a cui si riferisce il tipo</param>
        /// <param name="defaultValue">valore di default (opzionale) dell'impostazione a cui si riferisce il tipo</param>
        public Option(OptionManagerIdentifier optionManagerIdentifier, string impostazione, T defaultValue)
        {
            // The identifier fixes the scope used by reads and is the default scope for writes.
            _optionManagerIdentifier = optionManagerIdentifier;
            _impostazione = impostazione;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// Option read with no warehouse, till or user: only global rows and tabImpostazioni apply.
        /// </summary>
        public Option(string impostazione, T defaultValue) : this(new OptionManagerIdentifier(), impostazione, defaultValue)
        {
        }

        /// <summary>
        /// Returned whenever no stored value is found or the stored text cannot be converted to T.
        /// </summary>
        T _defaultValue;
        public T OptionValue
        {
            get
            {
                bool mustAddToCache;
                // mustAddToCache comes back true only on a cache miss, when the value was resolved
                // from the database and fallbacks.
                var outval = GetImpostazione(_impostazione, out mustAddToCache, _defaultValue);
                
                // The resolved value is cached even when it is the default, so later reads skip
                // the database until a write evicts the entry.
                if(mustAddToCache)
                {
                    string cacheValue = string.Empty;
                    if (typeof(T).IsEnum)
                    {
                        cacheValue = (Convert.ToInt32(outval)).ToString();
                    }
                    else
                    {
                        cacheValue = outval?.ToString();
                    }
                    // TryAdd leaves an entry already added by another reader in place.
                    OptionManagerCache.GlobalOptionCache.TryAdd(this, cacheValue);
                }
                return outval;
            }
               
        }
        

        #region Operazioni utilizzate per la lettura delle opzioni

        /// <summary>
        /// Restituisce il valore di un'impostazione (se NON trova un valore restituisce un value type di default)
        /// </summary>
        /// <param name="impostazione"></param>
        /// <returns>valore dell'impostazione cercata</returns>
        private string GetDbValue(string impostazione)
        {
            using (VelroVelModelContext ctx = GlobalSettings.GetVelroVelModelContext())
            {
                // A row matches when its key equals the name ignoring case and each of its three
                // levels is either null, meaning any, or equal to this option's identifier.
                var temp = from x in ctx.tabOpzioni
                           where impostazione.Equals(x.ChiaveOpzione, StringComparison.InvariantCultureIgnoreCase) && // Uguale all'impostazione richiesta
                            (!x.idMagazzino.HasValue || x.idMagazzino.Value == _optionManagerIdentifier.IdMagazzino) && // Cerco prima le opzioni per Magazzino
                            (!x.idCassa.HasValue || x.idCassa == _optionManagerIdentifier.IdCassa) && // Poi per cassa
                            (!x.idUtente.HasValue || x.idUtente == _optionManagerIdentifier.IdUtente) // Poi per utente specifico
                           select new OpzionePesata // Stesso TIPO che uso per ordinare il risultato
                           {
                               IdCassa = x.idCassa,
                               IdMagazzino = x.idMagazzino,
                               IdUtente = x.idUtente,
                               Valore = x.ValoreOpzione
                           };
                // Matching rows are loaded, sorted by Peso descending and the first value taken;
                // an empty or null value counts as no value.
                string value = temp.ToList().OrderByDescending(x => x.Peso).Select(x => x.Valore).FirstOrDefault();
                if (String.IsNullOrEmpty(value))
                {
                    // Falls back to tabImpostazioni by exact description; the result is null when
                    // neither table has the setting.
                    value = ctx.tabImpostazioni.FirstOrDefault(x => x.descrizione.Equals(impostazione))?.Valore;
                }
                // Restituzione del primo settaggio trovato in ordine di specificità, altrimenti del valore globale della tabella tabImpostazioni
                return value;
            }
        }

        /// <summary>
        /// Restituisce il valore di un'impostazione (se non ne trova restituisce il type di default), utilizzandolo da Registry.
        /// </summary>
        /// <param name="impostazione"></param>
        /// <returns>valore dell'impostazione cercata</returns>
        private string GetKeyValue(string impostazione)
        {
            // Registry values are the last source consulted, and only when the dictionary exists
            // and contains the name.
            if (impostazione != null && GlobalSettings.ImpostazioniRegistry != null && GlobalSettings.ImpostazioniRegistry.ContainsKey(impostazione))
            {
                return GlobalSettings.ImpostazioniRegistry[impostazione];
            }

            // An empty string, not null, signals a missing key.
            return string.Empty;
        }

        /// <summary>
        /// Restituisce l'impostazione di un determinato identificativo
        /// </summary>
        /// <param name="impostazione">Nome dell'impostazione</param>
        /// <param name="defaultvalue">Valore di default nel caso in cui non venga trovata nessuna impostazione</param>
        /// <returns></returns>
        private T GetImpostazione<T>(string impostazione,out bool mustAddToCache, T defaultvalue = default(T))
        {
            mustAddToCache = false;
            string valore;
            // The cache is keyed by this option instance, not only by the setting name.
            if (!OptionManagerCache.GlobalOptionCache.TryGetValue(this, out valore))
            {
                valore = GetDbValue(impostazione);
                mustAddToCache = true;
            }
            // Runs both for an empty cached value and for a database miss, so the registry can
            // still supply a value.
            if (string.IsNullOrEmpty(valore))
            {
                valore = GetKeyValue(impostazione);
            }

            try
            {
                // For strings an empty or missing value means the default rather than an empty
                // string.
                if (typeof(T) == typeof(string) && String.IsNullOrEmpty(valore))
                {
                    return defaultvalue;
                }

                // Item1 tells whether the text converted to T; when it did not, the default is
                // returned instead of the converted value.
                Tuple<bool, T> result = DbValueConverter.CustomConvert<T>(valore);
                if (result.Item1)
                {
                    return result.Item2;
                }
                else
                {
                    return defaultvalue;
                }
            }
            catch (NotSupportedException)
            {
                // A type the converter rejects with NotSupportedException yields the default
                // rather than an error.
                return defaultvalue;
            }
        }

        #endregion
    }

    /// <summary>
    /// With ClassInterfaceType.None COM clients reach this class only through its implemented
    /// interface, here IOption_Int.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Option_Int : Option<int>, IOption_Int
    {
        /// <summary>
        /// These new members hide the base members and only forward to them, giving the class
        /// fixed, non-generic signatures.
        /// </summary>
        public new string Impostazione
        {
            get
            {
                return base.Impostazione;
            }
            set
            {
                base.Impostazione = value;
            }
        }
        public new int OptionValue
        {
            get
            {
                return base.OptionValue;
            }
        }

        public Option_Int(OptionManagerIdentifier optionmanagerIdentifier, string impostazione, int defaultValue) : base(optionmanagerIdentifier, impostazione, defaultValue)
        {
        }
    }

    /// <summary>
    /// String variant: a missing or empty value yields the default given here, never an empty
    /// string.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Option_String : Option<string>, IOption_String
    {
        public new string Impostazione
        {
            get
            {
                return base.Impostazione;
            }
            set
            {
                base.Impostazione = value;
            }
        }
        public new string OptionValue
        {
            get
            {
                return base.OptionValue;
            }
        }

        public Option_String(OptionManagerIdentifier opt, string impostazione, string defaultValue) : base(opt, impostazione, defaultValue)
        {
        }
    }

    /// <summary>
    /// Boolean variant of the same COM-visible forwarding wrapper.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Option_Bool : Option<bool>, IOption_Bool
    {
        public new string Impostazione
        {
            get
            {
                return base.Impostazione;
            }

            set
            {
                base.Impostazione = value;
            }
        }
        public new bool OptionValue
        {
            get
            {
                return base.OptionValue;
            }
        }

        public Option_Bool(OptionManagerIdentifier optionmanagerIdentifier, string impostazione, bool defaultValue) : base(optionmanagerIdentifier, impostazione, defaultValue)
        {

        }
    }

    /// <summary>
    /// Enum variant: values are saved and cached as the integer of the TipoExport member.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Option_TipoExport : Option<TipoExport>, IOption_TipoExport
    {
        public new string Impostazione
        {
            get
            {
                return base.Impostazione;
            }
            set
            {
                base.Impostazione = value;
            }
        }

        /// <summary>
        /// Read-only like the base property; values are written through SetDbValue.
        /// </summary>
        public new TipoExport OptionValue
        {
            get
            {
                return base.OptionValue;
            }
        }

        public Option_TipoExport(OptionManagerIdentifier opt, string impostazione, TipoExport defaultValue) : base(opt, impostazione, defaultValue)
        {
           
        }
    }
}
