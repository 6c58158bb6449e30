/*
 * Reads, filters and stores per-production-centre load figures for delivery time slots.
 * GetCaricoCDP runs a stored procedure once per requested day and streams each returned row as a
 * DTOCaricoCDP. The GetFasceProduzione overloads filter those rows and turn them, through
 * FillDtoFromDbAndGetList, into availability entries sorted by delivery time.
 * ImpegnoFornoPerOrdine supplies an order's oven load, so a slot is kept only if it still has room
 * for that order, and IsDisponibile builds on this to check one exact delivery time.
 * InsertDataFromDTO replaces the stored load rows of the current warehouse, copying each one with
 * FillDBfromDTO. Logging goes through the shared GlobalSettings.Log, which the constructor creates
 * when it is still null.
 */
using VelroVel.DTO;
using VelroVel.DTO.CentriProduzione;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace VelroVel.Service.CentriProduzione
{
	/// <summary>
	/// Inherits the Entity Framework context factory GetVelroVelModelContext from BaseDALService.
	/// Each public method opens and disposes its own context.
	/// </summary>
	public class CaricoCDPService : BaseDALService
	{
		/// <summary>
		/// Gives access to the current warehouse id and the per-format production coefficients. It
		/// is created once per service instance, from the same identifier passed to the base class.
		/// </summary>
		private OptionManagerService _optionManagerService = null;

		/// <summary>
		/// Builds the option manager for the given identifier before any method can use it.
		/// </summary>
		public CaricoCDPService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
			_optionManagerService = new OptionManagerService(optionManagerIdentifier);

			// The logger is a process-wide static that is created only if nothing has set it yet.
			// GetFasceProduzione and GetCaricoCDP call GlobalSettings.Log.Info without a null
			// check, so this step must run before them.
			if (GlobalSettings.Log == null)
			{
				GlobalSettings.Log = new VelroVel.LogNet.Logger("C:\\Fornitore\\AppServerLog\\AppServer.log", true);
			}
		}

		/// <summary>
		/// Copies every field of the load DTO onto the entity one to one, except ID, which the
		/// caller sets. A null destination is ignored, but source must not be null.
		/// </summary>
		private void FillDBfromDTO(DTOCaricoCDP source, PIZ_CaricoPizzeriePerCDP destination)
		{
			if (destination == null) return;

			destination.DataAgg = source.DataAgg;
			destination.DescrizioneCentroProduzione = source.DescrizioneCentroProduzione;
			destination.FasciaOraria = source.FasciaOraria;
			destination.FasciaOrariaInizio = source.FasciaOrariaInizio;
			destination.idCentroProduzione = source.IdCentroProduzione;
			destination.IdMagazzino = source.IdMagazzino;
			destination.IntervalloDiProduzione = source.IntervalloDiProduzione;
			destination.isCDPPredefinito = source.IsCDPPredefinito;
			destination.isDND = source.IsDND;
			destination.ListaZoneOraConsegna = source.ListaZoneOraConsegna;
			destination.ListaZoneOraProduzione = source.ListaZoneOraProduzione;
			destination.MaxConsegneEffettuabili = source.MaxConsegneEffettuabili;
			destination.MaxPietanzeConsegnabili_Planner = source.MaxPietanzeConsegnabili_Planner;
			destination.MaxPietanzeConsegnabili_TuttiPony = source.MaxPietanzeConsegnabili_TuttiPony;
			destination.MaxPietanzeProducibili = source.MaxPietanzeProducibili;
			destination.QtConsegne_OraConsegna = source.QtConsegne_OraConsegna;
			destination.QtConsegne_OraProduzione = source.QtConsegne_OraProduzione;
			destination.QtPizze_F0_OraConsegna = source.QtPizze_F0_OraConsegna;
			destination.QtPizze_F0_OraProduzione = source.QtPizze_F0_OraProduzione;
			destination.QtPizze_F1_OraConsegna = source.QtPizze_F1_OraConsegna;
			destination.QtPizze_F1_OraProduzione = source.QtPizze_F1_OraProduzione;
			destination.QtPizze_F2_OraConsegna = source.QtPizze_F2_OraConsegna;
			destination.QtPizze_F2_OraProduzione = source.QtPizze_F2_OraProduzione;
			destination.QtPizze_F3_OraConsegna = source.QtPizze_F3_OraConsegna;
			destination.QtPizze_F3_OraProduzione = source.QtPizze_F3_OraProduzione;
			destination.QtPizze_F4_OraConsegna = source.QtPizze_F4_OraConsegna;
			destination.QtPizze_F4_OraProduzione = source.QtPizze_F4_OraProduzione;
			destination.QtPizze_F5_OraConsegna = source.QtPizze_F5_OraConsegna;
			destination.QtPizze_F5_OraProduzione = source.QtPizze_F5_OraProduzione;
			destination.QtPizze_F6_OraConsegna = source.QtPizze_F6_OraConsegna;
			destination.QtPizze_F6_OraProduzione = source.QtPizze_F6_OraProduzione;
			destination.QtPizze_OraConsegna = source.QtPizze_OraConsegna;
			destination.QtPizze_OraProduzione = source.QtPizze_OraProduzione;
			destination.QtRitiri_oraConsegna = source.QtRitiri_oraConsegna;
			destination.QtRitiri_OraProduzione = source.QtRitiri_OraProduzione;
			destination.SiglaCentroProduzione = source.SiglaCentroProduzione;
		}

		/// <summary>
		/// Returns false without touching the database when the input is null. Otherwise it returns
		/// true after replacing the stored rows. An empty sequence still deletes every existing row
		/// of the current warehouse and inserts nothing.
		/// </summary>
		public bool InsertDataFromDTO(IEnumerable<DTOCaricoCDP> caricoCDPs)
		{
			if (caricoCDPs == null) return false;

			using (VelroVelModelContext context = base.GetVelroVelModelContext())
			{
				// Selects by the warehouse id from the option manager, not by the IdMagazzino of
				// the incoming DTOs. The old rows of that warehouse are therefore removed whatever
				// the new rows contain.
				List<PIZ_CaricoPizzeriePerCDP> cariChePossonoEssereCancellato = context.PIZ_CaricoPizzeriePerCDP.Where(x => x.IdMagazzino == _optionManagerService.IdMagazzinoCorrente.OptionValue).ToList();

				if (cariChePossonoEssereCancellato.Count > 0)
					context.PIZ_CaricoPizzeriePerCDP.RemoveRange(cariChePossonoEssereCancellato);

				foreach (DTOCaricoCDP newObj in caricoCDPs)
				{
					PIZ_CaricoPizzeriePerCDP insertObject = new PIZ_CaricoPizzeriePerCDP();

					FillDBfromDTO(newObj, insertObject);

					// Each inserted row gets a fresh Guid. The same DTO passed twice therefore
					// becomes two distinct rows.
					insertObject.ID = Guid.NewGuid();

					context.PIZ_CaricoPizzeriePerCDP.Add(insertObject);
				}
				// The removals and the additions are written in this single SaveChanges call, so
				// nothing reaches the database before every DTO has been mapped.
				context.SaveChanges();
			}

			return true;
		}

		/// <summary>
		/// Compares OraConsegna with the requested DateTime by exact equality. A time that differs
		/// from a slot boundary by even a second therefore returns false. The same value also
		/// serves as the start instant for the slot search.
		/// </summary>
		public bool IsDisponibile(DateTime perQuestoGiornoOra, DTOComanda perQuestoOrdine)
		{
			return this.GetFasceProduzione(perQuestoGiornoOra, perQuestoOrdine).Any(x => x.OraConsegna == perQuestoGiornoOra);
		}

		/// <summary>
		/// Sums, over the order's detail lines, Quantita multiplied by a size coefficient. Only
		/// lines whose dish belongs to a category with isConcorreTotNumPietAsp set to true are
		/// counted. An order with no matching lines yields 0. Every line runs its own database
		/// query for the category check.
		/// </summary>
		public decimal ImpegnoFornoPerOrdine(DTOComanda dtoComanda)
		{
			using (VelroVelModelContext context = base.GetVelroVelModelContext())
			{
				decimal risultato = 0;
				foreach (DTOComandaDettaglio dtoCompDett in dtoComanda.DTOComandaDettagli)
				{
					// Only the first portion of a line decides whether the line counts. A line
					// with no portions, or whose first portion is deleted, adds nothing.
					DTOComandaDettaglioPorzione porz = dtoCompDett.DTOComandaDettaglioPorzioni.FirstOrDefault();
					// Joins dishes to categories on idCategoria and asks whether the portion's
					// dish sits in a category flagged to count toward the total.
					if (porz != null && porz.IsEliminato == false && context.PIZ_tabPietanze.
								Join(context.PIZ_tabCategorie, pie => pie.idCategoria, cat => cat.idCategoria, (pie, cat) => new { pie, cat }).
								Any(x => x.cat.isConcorreTotNumPietAsp == true && x.pie.idPietanza == porz.IdPietanza))
					{
						// Formats Personalizzato1 to Personalizzato4 read their coefficient from
						// the options. Any other format weighs 1.
						int coefficienteFormato = 1;
						switch (dtoCompDett.TipoFormato)
						{
							case VelroVel.DTO.EnumeratoriDTO.EnumTipoFormato.Personalizzato1:
								coefficienteFormato = _optionManagerService.Easypos_Formato_CoeffProd_F1.OptionValue;
								break;
							case VelroVel.DTO.EnumeratoriDTO.EnumTipoFormato.Personalizzato2:
								coefficienteFormato = _optionManagerService.Easypos_Formato_CoeffProd_F2.OptionValue;
								break;
							case VelroVel.DTO.EnumeratoriDTO.EnumTipoFormato.Personalizzato3:
								coefficienteFormato = _optionManagerService.Easypos_Formato_CoeffProd_F3.OptionValue;
								break;
							case VelroVel.DTO.EnumeratoriDTO.EnumTipoFormato.Personalizzato4:
								coefficienteFormato = _optionManagerService.Easypos_Formato_CoeffProd_F4.OptionValue;
								break;
							default:
								coefficienteFormato = 1;
								break;
						}

						// For example, Quantita 2 in format Personalizzato2 with an F2 coefficient
						// of 3 adds 6. Quantita 2 in any other format adds 2.
						risultato += dtoCompDett.Quantita * coefficienteFormato;
					}
				}
				return risultato;
			}
		}

		/// <summary>
		/// Returns the non-blocked slots, from the given instant on, whose free capacity can take
		/// the whole load of the order.
		/// </summary>
		public List<DTODisponibilitaProduzione> GetFasceProduzione(DateTime perQuestoGiorno, DTOComanda perQuestoOrdine)
		{
			GlobalSettings.Log.Info($"GetFasceProduzione--> start");
			// PRENDE LE FASCE DISPONIBILI DELLA GIORNATA DA OGGI IN POI
			decimal qtaCarico = this.ImpegnoFornoPerOrdine(perQuestoOrdine);
			GlobalSettings.Log.Info($"GetFasceProduzione--> qtaCarico {qtaCarico} per giorno {perQuestoGiorno}");

			// Free capacity is MaxPietanzeProducibili minus QtPizze_OraConsegna, and both are
			// always filled, defaulting to 0, by GetCaricoCDP. For example, with a maximum of 40
			// and 35 already used, 5 remain, so an order load of 6 drops the slot and a load of 5
			// keeps it.
			var fasceDisponibili = this.GetCaricoCDP(perQuestoGiorno, 0).Where(x => !(x.IsDND ?? false)).Where(x => (x.MaxPietanzeProducibili - x.QtPizze_OraConsegna) >= qtaCarico);
			// The sequence is lazy, so Count() runs the whole query, including the stored
			// procedure calls and per-row logs. Building the list below runs it once more.
			GlobalSettings.Log.Info($"GetFasceProduzione--> fasceDisponibili count{fasceDisponibili.Count()}");
			return FillDtoFromDbAndGetList(fasceDisponibili);
		}

		/// <summary>
		/// Same as the order-aware overload but without a capacity check. Full slots are returned
		/// as long as they are not flagged DND.
		/// </summary>
		public List<DTODisponibilitaProduzione> GetFasceProduzione(DateTime PerQuestoGiorno)
		{
			// PRENDE LE FASCE DISPONIBILI DELLA GIORNATA DA OGGI IN POI
			var fasceDisponibili = this.GetCaricoCDP(PerQuestoGiorno, 0).Where(x => !(x.IsDND ?? false));

			return FillDtoFromDbAndGetList(fasceDisponibili);
		}

		/// <summary>
		/// Always starts at the current time and makes two daily passes: today from now, then
		/// tomorrow from midnight. No DND filter is applied, so blocked slots appear with
		/// IsFasciaBloccata set to true.
		/// </summary>
		public List<DTODisponibilitaProduzione> GetFasceProduzione(int GiorniSuccessivi)
		{
			// PRENDE LE FASCE DISPONIBILI DALLA DATA CORRENTE E DEL GIORNO SUCCESSIVO
			var fasceDisponibili = this.GetCaricoCDP(DateTime.Now, 2);

			return FillDtoFromDbAndGetList(fasceDisponibili);
		}

		/// <summary>
		/// Maps each load row to an availability entry, replacing nulls with 0 or false. The
		/// delivery count falls back to QtRitiri_oraConsegna only when QtConsegne_OraConsegna is
		/// null. The result is ordered by OraConsegna, so rows from several centres for the same
		/// time end up next to each other.
		/// </summary>
		private static List<DTODisponibilitaProduzione> FillDtoFromDbAndGetList(IEnumerable<DTOCaricoCDP> lista)
		{
			return lista.Select(singleCdp => new DTODisponibilitaProduzione
			{
				NomeCdp = singleCdp.DescrizioneCentroProduzione,
				OraConsegna = singleCdp.FasciaOraria,
				IntervalloDiProduzione = singleCdp.IntervalloDiProduzione ?? 0,
				ConteggioConsegne = singleCdp.QtConsegne_OraConsegna ?? (singleCdp.QtRitiri_oraConsegna ?? 0),
				MaxConsegne = singleCdp.MaxConsegneEffettuabili ?? 0,
				ConteggioPietanze = singleCdp.QtPizze_OraConsegna ?? 0,
				MaxPietanze = singleCdp.MaxPietanzeProducibili ?? 0,
				IsCdpPredefinito = singleCdp.IsCDPPredefinito ?? false,
				IsFasciaBloccata = singleCdp.IsDND ?? false
			}).OrderBy(x => x.OraConsegna).ToList();
		}

		/// <summary>
		/// An iterator method, so nothing here runs until the result is enumerated. The context,
		/// the connection and the DataTable stay alive until enumeration ends or the enumerator is
		/// disposed.
		/// </summary>
		public IEnumerable<DTOCaricoCDP> GetCaricoCDP(DateTime impegnoDelGiorno, int numGiorniSuccessivi)
		{
			// The check compares dates only, so an earlier time on today's date is accepted.
			// Because this is an iterator, the exception surfaces on the first MoveNext, not at
			// the call.
			if (impegnoDelGiorno.Date < DateTime.Now.Date) throw new Exception("La data richiesta è nel passato.");

			using (VelroVelModelContext context = base.GetVelroVelModelContext())
			{
				GlobalSettings.Log.Info($"GetCaricoCDP--> Start");
				// The value -1 marks a warehouse id that is missing, not an integer, or failed to
				// load. It is then stamped on every row as IdMagazzino.
				int idMagCorrenteFromDB = -1;
				try
				{
					// Reads the setting directly from tabImpostazioni through the context rather
					// than through the option manager used by InsertDataFromDTO.
					string idMagCorrenteFromDBStr = context.tabImpostazioni.Where(x => x.descrizione == "IdMagazzinoCorrente").Select(x => x.Valore).FirstOrDefault();
					if (int.TryParse(idMagCorrenteFromDBStr, out int parseVal))
					{
						idMagCorrenteFromDB = parseVal;
					}
				}
				catch (Exception) { idMagCorrenteFromDB = -1; }

				GlobalSettings.Log.Info($"GetCaricoCDP--> idMagCorrenteFromDB: {idMagCorrenteFromDB}");

				DataTable dt = new DataTable();

				// A plain ADO.NET connection built from the context's connection string.
				// SqlDataAdapter.Fill opens and closes it around each call because it is never
				// opened explicitly.
				using (SqlConnection conn = new SqlConnection(context.Database.Connection.ConnectionString))
				{
					// A day count of 0 is treated as 1, so at least one procedure call is made. A
					// count of 2 gives passes for i equal to 0 and 1.
					var nCicli = numGiorniSuccessivi;
					if (nCicli == 0) nCicli = 1;

					for (int i = 0; i < nCicli; )
					{
						// The first pass keeps the full requested time, while later passes start
						// at midnight. For example, 14:30 today with two passes queries today from
						// 14:30, then tomorrow from 00:00.
						var QuestoGiorno = i == 0 ? impegnoDelGiorno : impegnoDelGiorno.Date.AddDays(i);

						SqlCommand speedTmpDelCommand = new SqlCommand("Speedy_ElencoFasceInfornataConCarico", conn);
						speedTmpDelCommand.Parameters.AddWithValue("@startFromThisDateTime", QuestoGiorno);
						speedTmpDelCommand.Parameters.AddWithValue("@bypassMostraCaricoDivisoPerCDP", 1);
						speedTmpDelCommand.CommandType = System.Data.CommandType.StoredProcedure;

						SqlDataAdapter da = new SqlDataAdapter();
						da.SelectCommand = speedTmpDelCommand;

						// The same table is refilled on each pass. Clear drops the previous day's
						// rows, which were all yielded before i advances.
						dt.Clear();
						da.Fill(dt);

						// Each returned column with a null value falls back to 0, false, an empty
						// string or DateTime.MinValue. DescrizioneCentroProduzione is the
						// exception: it stays null. FasciaOrariaInizio, FasciaOraria and
						// idCentroProduzione are converted without a null check.
						foreach (DataRow dr in dt.Rows)
						{
							DTOCaricoCDP singleGiornoFasciaCDP = new DTOCaricoCDP
							{
								FasciaOrariaInizio = Convert.ToDateTime(dr["FasciaOrariaInizio"]),
								FasciaOraria = Convert.ToDateTime(dr["FasciaOraria"]),
								IdMagazzino = idMagCorrenteFromDB,
								IdCentroProduzione = Convert.ToInt32(dr["idCentroProduzione"]),
							};

							if (dr["DescrizioneCentroProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.DescrizioneCentroProduzione = Convert.ToString(dr["DescrizioneCentroProduzione"]);
							}

							singleGiornoFasciaCDP.SiglaCentroProduzione = "";
							if (dr["SiglaCentroProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.SiglaCentroProduzione = Convert.ToString(dr["SiglaCentroProduzione"]);
							}

							singleGiornoFasciaCDP.IsCDPPredefinito = false;
							if (dr["isCentroProduzionePredefinito"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.IsCDPPredefinito = Convert.ToBoolean(dr["isCentroProduzionePredefinito"]);
							}

							singleGiornoFasciaCDP.IsDND = false;
							if (dr["isDND"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.IsDND = Convert.ToBoolean(dr["isDND"]);
							}

							singleGiornoFasciaCDP.IntervalloDiProduzione = 0;
							if (dr["IntervalloDiProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.IntervalloDiProduzione = Convert.ToInt32(dr["IntervalloDiProduzione"]);
							}

							singleGiornoFasciaCDP.QtConsegne_OraConsegna = 0;
							if (dr["QtConsegne_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtConsegne_OraConsegna = Convert.ToInt32(dr["QtConsegne_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtConsegne_OraProduzione = 0;
							if (dr["QtConsegne_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtConsegne_OraProduzione = Convert.ToInt32(dr["QtConsegne_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtRitiri_oraConsegna = 0;
							if (dr["QtRitiri_oraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtRitiri_oraConsegna = Convert.ToInt32(dr["QtRitiri_oraConsegna"]);
							}

							singleGiornoFasciaCDP.QtRitiri_OraProduzione = 0;
							if (dr["QtRitiri_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtRitiri_OraProduzione = Convert.ToInt32(dr["QtRitiri_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_OraConsegna = 0;
							if (dr["QtPizze_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_OraConsegna = Convert.ToInt32(dr["QtPizze_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_OraProduzione = 0;
							if (dr["QtPizze_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_OraProduzione = Convert.ToInt32(dr["QtPizze_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F0_OraConsegna = 0;
							if (dr["QtPizze_F0_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F0_OraConsegna = Convert.ToInt32(dr["QtPizze_F0_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F0_OraProduzione = 0;
							if (dr["QtPizze_F0_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F0_OraProduzione = Convert.ToInt32(dr["QtPizze_F0_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F1_OraConsegna = 0;
							if (dr["QtPizze_F1_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F1_OraConsegna = Convert.ToInt32(dr["QtPizze_F1_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F1_OraProduzione = 0;
							if (dr["QtPizze_F1_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F1_OraProduzione = Convert.ToInt32(dr["QtPizze_F1_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F2_OraConsegna = 0;
							if (dr["QtPizze_F2_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F2_OraConsegna = Convert.ToInt32(dr["QtPizze_F2_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F2_OraProduzione = 0;
							if (dr["QtPizze_F2_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F2_OraProduzione = Convert.ToInt32(dr["QtPizze_F2_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F3_OraConsegna = 0;
							if (dr["QtPizze_F3_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F3_OraConsegna = Convert.ToInt32(dr["QtPizze_F3_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F3_OraProduzione = 0;
							if (dr["QtPizze_F3_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F3_OraProduzione = Convert.ToInt32(dr["QtPizze_F3_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F4_OraConsegna = 0;
							if (dr["QtPizze_F4_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F4_OraConsegna = Convert.ToInt32(dr["QtPizze_F4_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F4_OraProduzione = 0;
							if (dr["QtPizze_F4_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F4_OraProduzione = Convert.ToInt32(dr["QtPizze_F4_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F5_OraConsegna = 0;
							if (dr["QtPizze_F5_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F5_OraConsegna = Convert.ToInt32(dr["QtPizze_F5_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F5_OraProduzione = 0;
							if (dr["QtPizze_F5_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F5_OraProduzione = Convert.ToInt32(dr["QtPizze_F5_OraProduzione"]);
							}

							singleGiornoFasciaCDP.QtPizze_F6_OraConsegna = 0;
							if (dr["QtPizze_F6_OraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F6_OraConsegna = Convert.ToInt32(dr["QtPizze_F6_OraConsegna"]);
							}

							singleGiornoFasciaCDP.QtPizze_F6_OraProduzione = 0;
							if (dr["QtPizze_F6_OraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.QtPizze_F6_OraProduzione = Convert.ToInt32(dr["QtPizze_F6_OraProduzione"]);
							}

							singleGiornoFasciaCDP.ListaZoneOraConsegna = "";
							if (dr["ListaZoneOraConsegna"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.ListaZoneOraConsegna = Convert.ToString(dr["ListaZoneOraConsegna"]);
							}

							singleGiornoFasciaCDP.ListaZoneOraProduzione = "";
							if (dr["ListaZoneOraProduzione"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.ListaZoneOraProduzione = Convert.ToString(dr["ListaZoneOraProduzione"]);
							}

							singleGiornoFasciaCDP.MaxPietanzeProducibili = 0;
							if (dr["MaxPietanzeProducibili"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.MaxPietanzeProducibili = Convert.ToInt32(dr["MaxPietanzeProducibili"]);
							}

							singleGiornoFasciaCDP.MaxConsegneEffettuabili = 0;
							if (dr["MaxConsegneEffettuabili"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.MaxConsegneEffettuabili = Convert.ToInt32(dr["MaxConsegneEffettuabili"]);
							}

							singleGiornoFasciaCDP.MaxPietanzeConsegnabili_Planner = 0;
							if (dr["MaxPietanzeConsegnabili_Planner"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.MaxPietanzeConsegnabili_Planner = Convert.ToInt32(dr["MaxPietanzeConsegnabili_Planner"]);
							}

							singleGiornoFasciaCDP.MaxPietanzeConsegnabili_TuttiPony = 0;
							if (dr["MaxPietanzeConsegnabili_TuttiPony"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.MaxPietanzeConsegnabili_TuttiPony = Convert.ToInt32(dr["MaxPietanzeConsegnabili_TuttiPony"]);
							}

							singleGiornoFasciaCDP.IsDND = false;
							if (dr["isDND"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.IsDND = Convert.ToBoolean(dr["isDND"]);
							}

							// DateTime.MinValue stands for a missing update time because DataAgg
							// gets no null here.
							singleGiornoFasciaCDP.DataAgg = DateTime.MinValue;
							if (dr["DataAgg"] != DBNull.Value)
							{
								singleGiornoFasciaCDP.DataAgg = Convert.ToDateTime(dr["DataAgg"]);
							}

							GlobalSettings.Log.Info($"GetCaricoCDP--> element FasciaOraria: {singleGiornoFasciaCDP.FasciaOraria} per MaxPietanzeProducibili {singleGiornoFasciaCDP.MaxPietanzeProducibili} e QtPizze_OraConsegna {singleGiornoFasciaCDP.QtPizze_OraConsegna}");
							// Rows are handed out one by one while the reader state is still open.
							// A caller that stops early skips the remaining rows and days.
							yield return singleGiornoFasciaCDP;
						}

						i++;
					}
				}
			}
		}
	}
}
