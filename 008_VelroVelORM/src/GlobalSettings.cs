/*
 * Process-wide static state for the ORM: two connection tokens, an offline flag, a lazily created
 * logger and a dictionary of legacy settings. GetVelroVelModelContext picks a connection from this
 * state. An explicit token wins; otherwise, if a backoffice token is set, that token is used, or
 * the point-of-sale token when offline; otherwise the context comes from its default constructor.
 * The offline flag reads false until InizializzaLegacy has run.
 */
using System.Collections.Generic;
using VelroVel.LogNet;

namespace VelroVel.ORM
{
	public static class GlobalSettings
	{
		private static bool _ModalitaOffline;
		private static object lockObj = new object();
		private static DTOConnToken _connStringPuntoCassa;
		private static DTOConnToken _connStringBackoffice;

		/// <param name="providerConnectionString">Se non valorizzata viene usata la connessione del backoffice oppure, in modalità offline, quella del punto cassa</param>
		public static VelroVelModelContext GetVelroVelModelContext(DTOConnToken providerConnectionString = null)
		{
			if (providerConnectionString != null)
			{
				return VelroVelModelContext.Create(providerConnectionString.ConnectionString);
			}
			if (ConnStringBackoffice != null)
			{
				// In offline mode ConnStringPuntoCassa must be set as well, or reading its
				// ConnectionString throws a NullReferenceException.
				return (ModalitaOffline == false)
					       ? VelroVelModelContext.Create(ConnStringBackoffice.ConnectionString)
					       : VelroVelModelContext.Create(ConnStringPuntoCassa.ConnectionString);
			}
			return new VelroVelModelContext();
		}

		public static DTOConnToken ConnStringBackoffice
		{
			get { return _connStringBackoffice; }
			set
			{
				// The setters take lockObj, while the getters of both tokens read the field
				// directly.
				lock (lockObj)
				{
					_connStringBackoffice = value;
				}
			}
		}

		public static DTOConnToken ConnStringPuntoCassa
		{
			get { return _connStringPuntoCassa; }
			set
			{
				lock (lockObj)
				{
					_connStringPuntoCassa = value;
				}
			}
		}

		private static Logger _log;

		public static Logger Log
		{
			get
			{
				if (_log == null)
				{
					// Built on first read with an empty string and true; assigning Log replaces
					// it.
					_log = new Logger(string.Empty, true);
				}

				return _log;
			}
			set { _log = value; }
		}

		public static Dictionary<string, string> ImpostazioniRegistry { get; set; }
		public static bool IsLegacyInitialized { get; set; }
		/// <summary>
		/// Restituisce sempre false se la property sopra non è stata settata a true
		/// </summary>
		public static bool ModalitaOffline
		{
			get
			{
				if (IsLegacyInitialized == false)
				{
					return false;
				}
				lock (lockObj)
				{
					return _ModalitaOffline;
				}
			}
			set
			{
				lock (lockObj)
				{
					_ModalitaOffline = value;
				}
			}
		}

		public static void InizializzaLegacy(int PuntoCassa_RecuperaDistintaBase, int GiacenzaPerCodice, int printAliquotavenditaProdotti, string prefissoPrintAliquotaVendita, string postfissoPrintAliquotaVendita, string bollettarioForzato)
		{
			// Each call builds a new dictionary, and integers are stored as text, so 1 becomes
			// "1".
			ImpostazioniRegistry = new Dictionary<string, string>
			{
				{"PuntoCassa_RecuperaDistintaBase", PuntoCassa_RecuperaDistintaBase.ToString()},
				{"GiacenzaPerCodice",GiacenzaPerCodice.ToString()},
				{"PrintAliquotavenditaProdotti",printAliquotavenditaProdotti.ToString()},
				{"PrefissoPrintAliquotaVendita",prefissoPrintAliquotaVendita},
				{"PostfissoPrintAliquotaVendita",postfissoPrintAliquotaVendita},
				{"Bollettario_Forzato",bollettarioForzato}
			};

			// Set after the dictionary is built, so ModalitaOffline returns its stored value only
			// once the settings exist.
			IsLegacyInitialized = true;
		}
	}
}
