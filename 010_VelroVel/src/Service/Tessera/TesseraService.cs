/*
 * Manages fidelity cards: it maps between `tabFidelity_Tessere` rows and `DTOTessera`, and looks
 * cards up, inserts, updates and deactivates them. When `FillDTOfromDB` builds a DTO, it adds a
 * point balance and a last-transaction date from `GetSaldoBy` and loads the parent card by its
 * code through `GetByCondition`. Each public operation opens its own context with
 * `GetVelroVelModelContext` and saves changes before disposing it. Removal sets `Attiva` to false
 * and keeps the row. A card is given to an existing customer by taking the free card of the
 * requested model with the lowest code.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Data.Entity;
using System.Data.Entity.Migrations;

using VelroVel.ORM;
using VelroVel.DTO;
using LinqKit;
using System.Linq.Expressions;

namespace VelroVel.Service.Tessera
{
	public class TesseraService : BaseService<DTOTessera, tabFidelity_Tessere, GenericContext>, ITesseraService
	{
		private OptionManagerService _optionManagerService { get; set; }
		private TipoTransazioneTesseraService _tipoTransazioneTesseraService { get; set; }
		public TesseraService(OptionManagerIdentifier optionManagerIdentifier)
			: base(optionManagerIdentifier)
		{
			_optionManagerService = new OptionManagerService(optionManagerIdentifier);
			_tipoTransazioneTesseraService = new TipoTransazioneTesseraService(optionManagerIdentifier);
		}
		public TesseraService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
			: base(optionManagerIdentifier, tcontext)
		{
			_optionManagerService = new OptionManagerService(optionManagerIdentifier);
			_tipoTransazioneTesseraService = new TipoTransazioneTesseraService(optionManagerIdentifier);
		}

		/// <summary>
		/// The parent link is stored as the parent's `CodiceTessera`, not its ID. When `FamilyCard`
		/// is null, `TesseraPadre` is left untouched, so an update without a `FamilyCard` keeps the
		/// existing parent.
		/// </summary>
		public override void FillDBfromDTO(DTOTessera source, tabFidelity_Tessere destination)
		{
			destination.ID = source.Id;
			destination.idModelloTessera = source.IdModelloTessera;
			destination.idCliente = source.IdCliente;
			destination.CodiceTessera = source.CodiceTessera;
			destination.DataAttivazione = source.AttivaDal;
			destination.DataDisattivazione = source.DisattivaDal;
			destination.Attiva = source.IsAttiva;
			destination.DataAgg = source.DataAgg;
			if (source.FamilyCard != null)
			{
				destination.TesseraPadre = source.FamilyCard.CodiceTessera;
			}
		}

		/// <summary>
		/// Joins transactions to their types and groups them by card. Each card's balance is the
		/// sum of `FlagCoefficiente * Punti_Valore + FlagCoefficiente * Punti_Conteggio`, with
		/// nulls taken as 0. For example, coefficient -1, value 5 and count 2 give -7. The grouping
		/// covers every card, and the requested card is picked out of the materialized list
		/// afterwards.
		/// </summary>
		private void GetSaldoBy(int idTessera, out decimal? Saldo, out DateTime? DataUltimoMovimento)
		{
			using (var ctx = GetVelroVelModelContext())
			{
				var v = ctx.tabFidelity_Transazioni
								.Join(ctx.tabFidelity_TipoTransazione,
								transazioni => transazioni.idTipoTransazione,
								tipoTransazioni => tipoTransazioni.ID,
								(transazioni, tipoTransazioni) => new
								{
									transazioni.DataTransazione,
									transazioni.idTessera,
									transazioni.Punti_Conteggio,
									transazioni.Punti_Valore,
									tipoTransazioni.FlagCoefficiente
								})
							.GroupBy(merged => new { merged.idTessera })
							.Select(grouped => new
							{
								tessId = grouped.Key.idTessera,
								DataUltTransazione = grouped.Select(x => x.DataTransazione).Max(),
								Saldo = grouped.Select(i => i.FlagCoefficiente * (i.Punti_Valore ?? 0) + i.FlagCoefficiente * (i.Punti_Conteggio ?? 0)).Sum()
							}).ToList();


				// With no transactions in the table at all, the balance is 0 and the date is
				// `DateTime.MinValue`.
				if (v == null || v.Count() == 0)
				{
					Saldo = 0;
					DataUltimoMovimento = DateTime.MinValue;
					return;
				}

				// A card with no transactions of its own has no group, so `FirstOrDefault` yields
				// null and the balance falls back to 0.
				var risS = v.Where(x => x.tessId == idTessera).Select(x => x.Saldo).FirstOrDefault();
				Saldo = (decimal)(risS ?? 0);

				var risD = v.Where(x => x.tessId == idTessera).Select(x => x.DataUltTransazione).FirstOrDefault();
				DataUltimoMovimento = (DateTime)(risD.HasValue ? risD.Value : DateTime.MinValue);
			}
		}

		/// <summary>
		/// Nullable columns map to 0, `DateTime.MinValue` or false. The method always returns true.
		/// </summary>
		public override bool FillDTOfromDB(tabFidelity_Tessere source, DTOTessera destination)
		{
			destination.Id = source.ID;
			destination.IdCliente = source.idCliente ?? 0;
			destination.IdModelloTessera = source.idModelloTessera ?? 0;
			destination.CodiceTessera = source.CodiceTessera;
			destination.AttivaDal = source.DataAttivazione ?? DateTime.MinValue;
			destination.DisattivaDal = source.DataDisattivazione ?? DateTime.MinValue;
			destination.IsAttiva = source.Attiva ?? false;
			if (!string.IsNullOrEmpty(source.TesseraPadre))
			{
				// The parent card is loaded as a full DTO by matching its code.
				destination.FamilyCard = GetByCondition(x => x.CodiceTessera == source.TesseraPadre).FirstOrDefault();
			}
			// `DataCreaz` is filled from `DataAgg`, the same value as the update date.
			destination.DataCreaz = source.DataAgg ?? DateTime.MinValue;
			destination.DataAgg = source.DataAgg ?? DateTime.MinValue;

			decimal? Saldo;
			DateTime? DataUltimoMovimento;
			// Runs one balance query for every card DTO that is built.
			GetSaldoBy(source.ID, out Saldo, out DataUltimoMovimento);
			destination.Saldo_Tessera = Saldo ?? decimal.Zero;
			destination.Saldo_DataUltimaTransazione = DataUltimoMovimento ?? DateTime.MinValue;

			return true;
		}

		/// <summary>
		/// A card is free when `idCliente` is null or -1. Among free cards of the requested model,
		/// the one with the lowest `CodiceTessera` is taken. If none exists, `FwkException` -122 is
		/// thrown.
		/// </summary>
		public DTOTessera GetCodificatedFreeCustomerCardForExistingCustomer(int idCliente, int idModelloTessera)
		{
			using (var _ctx = GetVelroVelModelContext())
			{
				tabFidelity_Tessere newTess = _ctx.tabFidelity_Tessere
									.Where(x => (x.idCliente ?? -1) == -1 && x.idModelloTessera == idModelloTessera)
									.OrderBy(x => x.CodiceTessera)
									.FirstOrDefault();
				if (newTess == null)
				{
					throw new FwkException(string.Format("Non sono state trovate tessere con idModello {0} associabili al cliente con id {1}.", idModelloTessera, idCliente),-122);
				}
				var modelloTessera = _ctx.tabFidelity_ModelloTessera.Where(x => x.ID == newTess.idModelloTessera).FirstOrDefault();
				if (modelloTessera != null)
				{
					// For validity type 2, the card starts now and ends after `GiorniValidita`
					// days. For example, 30 gives an end 30 days from now, and null gives an end
					// equal to the start.
					if (modelloTessera.idTipoValidita != null && modelloTessera.idTipoValidita == 2)
					{
						newTess.DataAttivazione = DateTime.Now;
						newTess.DataDisattivazione = DateTime.Now.AddDays(modelloTessera.GiorniValidita ?? 0);
					}
				}
				newTess.idCliente = idCliente;
				_ctx.tabFidelity_Tessere.AddOrUpdate(newTess);
				_ctx.SaveChanges();
				// The saved card is reloaded through `GetById`, so the returned DTO carries the
				// balance and parent data.
				return GetById(newTess.ID);
			}
		}
		 
		
		/// <summary>
		/// At least one of name or surname must be non-empty (-999). The card must exist (-123).
		/// Its customer must be among the customers whose `RagioneSociale1` contains the name or
		/// whose `RagioneSociale2` contains the surname; otherwise -124 is thrown.
		/// </summary>
		public DTOTessera GetExistingCardForExistingCustomer(string CodiceTessera, string ClienteNome, string ClienteCognome)
		{
			if (string.IsNullOrEmpty(ClienteNome) && string.IsNullOrEmpty(ClienteCognome))
			{
				throw new FwkException("Nome e cognome del cliente non possono essere entrambi vuoti.",-999);
			}
			using (var ctx = GetVelroVelModelContext())
			{
				DTOTessera tess = GetByCodice(CodiceTessera);

				if (tess == null)
				{
					throw new FwkException(string.Format("Tessera con codice {0} non valida o non esistente.", CodiceTessera),-123);
				}

				var clienti = ctx.tabClienti.Where(x => x.RagioneSociale1.Contains(ClienteNome) || x.RagioneSociale2.Contains(ClienteCognome));
				if (clienti == null)
				{
					throw new FwkException(string.Format("Cliente {0} {1} non valido o non associato alla card {2}", ClienteNome, ClienteCognome, CodiceTessera),-124);
				}
				if (!clienti.Any(x => x.IdCLiente == tess.IdCliente))
				{
					throw new FwkException(string.Format("Cliente {0} {1} non valido o non associato alla card {2}", ClienteNome, ClienteCognome, CodiceTessera), -124);
				}

				return tess;
			}
		}

		public List<DTOTessera> GetAll()
		{
			return GetByCondition(null, (DTOConnToken)null);
		}
		public DTOTessera GetById(int id)
		{
			return GetByCondition(x => x.ID == id).FirstOrDefault();
		}
		public DTOTessera GetByCodice(string CodiceTessera)
		{
			return GetByCondition(x => x.CodiceTessera == CodiceTessera).FirstOrDefault();
		}
		public int? Insert(DTOTessera dtoEntity)
		{
			return NewTessera(dtoEntity, false);
		}
		public int InsertUsingSameId(DTOTessera dtoEntity)
		{
			return (int)NewTessera(dtoEntity, true);
		}
		/// <summary>
		/// Rejects a positive `Id` that already exists (-120) and any code that already exists
		/// (-121). `Insert` always takes a fresh ID from `GetNewId`, even when `Id` is positive.
		/// `InsertUsingSameId` keeps a positive `Id` and generates one only when `Id` &lt;= 0. For
		/// example, with `Id` 50 not yet stored, `InsertUsingSameId` saves 50 and `Insert` saves a
		/// generated ID. The generated ID is written back into the caller's DTO.
		/// </summary>
		private int NewTessera(DTOTessera dtoEntity, bool insertUsingSameId) {
			AnnotationValidation(dtoEntity);
			using (var context = GetVelroVelModelContext()) {
				if (dtoEntity.Id > 0)
				{
					if (context.tabFidelity_Tessere.Any(x => x.ID == dtoEntity.Id))
					{
						throw new FwkException(string.Format("Non è possibile inserire la tessera con ID {0} poichè esiste già nel database.", dtoEntity.Id), -120);
					}
				}

				if (context.tabFidelity_Tessere.Any(x => x.CodiceTessera == dtoEntity.CodiceTessera))
				{
					throw new FwkException(string.Format("Non è possibile inserire la tessera con Codice {0} poichè esiste già nel database.", dtoEntity.CodiceTessera), -121);
				}

				if ((insertUsingSameId && dtoEntity.Id <= 0) || !insertUsingSameId) {
					dtoEntity.Id = context.GetNewId("dbo", "tabFidelity_Tessere", "ID");
				}

				tabFidelity_Tessere tesse = new tabFidelity_Tessere();
				FillDBfromDTO(dtoEntity, tesse);
				// Overrides whatever `DataAgg` the DTO carried with the insert time.
				tesse.DataAgg = DateTime.Now;
				context.tabFidelity_Tessere.Add(tesse);
				context.SaveChanges();
				return dtoEntity.Id;
			}
		}

		public void Update(DTOTessera dtoEntity)
		{
			AnnotationValidation(dtoEntity);
			using (var ctx = GetVelroVelModelContext())
			{
				tabFidelity_Tessere tesse = ctx.tabFidelity_Tessere.Where(x => x.ID == dtoEntity.Id).FirstOrDefault();
				if (tesse == null)
				{
					throw new KeyNotFoundException(string.Format("Elemento fidelity non trovato per ID {0}", dtoEntity.Id));
				}
				// Overwrites every mapped column with the DTO's values, including `DataAgg` and
				// `Attiva`.
				FillDBfromDTO(dtoEntity, tesse);
				ctx.SaveChanges();
			}
		}

		/// <summary>
		/// Deactivates by ID without checking whether the card is already inactive. Only a missing
		/// ID throws `KeyNotFoundException`.
		/// </summary>
		public void Remove(int id)
		{
			using (var ctx = GetVelroVelModelContext())
			{
				tabFidelity_Tessere tesse = ctx.tabFidelity_Tessere.Where(x => x.ID == id).FirstOrDefault();
				if (tesse == null)
				{
					throw new KeyNotFoundException(string.Format("Elemento fidelity non trovato per ID {0}", id));
				}
				tesse.Attiva = false;
				ctx.tabFidelity_Tessere.AddOrUpdate(tesse);
				ctx.SaveChanges();
			}
		}
		public void Remove(string CodiceTessera)
		{
			using (var ctx = GetVelroVelModelContext())
			{
				tabFidelity_Tessere tesse = ctx.tabFidelity_Tessere.Where(x => x.CodiceTessera == CodiceTessera).FirstOrDefault();
				if (tesse == null)
				{
					throw new KeyNotFoundException(string.Format("Elemento fidelity non trovato per Codice {0}", CodiceTessera));
				}
				// Unlike removal by ID, a card whose `Attiva` is false or null is reported as
				// already deactivated, using `KeyNotFoundException`.
				if (tesse.Attiva != true)
				{
					throw new KeyNotFoundException(string.Format("Tessera {0} già disattivata", CodiceTessera));
				}
				tesse.Attiva = false;
				ctx.tabFidelity_Tessere.AddOrUpdate(tesse);
				ctx.SaveChanges();
			}
		}
	}
}
