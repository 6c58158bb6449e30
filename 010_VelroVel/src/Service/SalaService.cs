/*
 * Reads and creates dining rooms as DTOSala objects together with their tables, which come from
 * TavoloService. GetById goes through LoadDtoSala, which answers ids -1 and 0 with fixed rooms and
 * otherwise reads the row. GetAll instead uses the inherited GetByCondition and FillDTOfromDB, so
 * the two paths fill null columns differently.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;

namespace VelroVel.Service
{
	public class SalaService : BaseService<DTOSala, PIZ_tabSale, GenericContext>, ISalaService
	{


		/// <summary>
		/// Static: every constructor replaces it, and LoadDtoSala uses the instance created last.
		/// </summary>
		private static TavoloService _tavoloService { get; set; }

		public SalaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
			_tavoloService = new TavoloService(optionManagerIdentifier);
		}

		public SalaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
		{
			_tavoloService = new TavoloService(optionManagerIdentifier);
		}

		public int? Insert(DTOSala dtoSala)
		{
			AnnotationValidation(dtoSala);

			using (var ctx = GetVelroVelModelContext())
			{

				// GetNewId fills this output parameter with the next idSala; that number becomes
				// the key and, when needed, part of the default description.
				var newIdParam = new ObjectParameter("newId", typeof(int));
				ctx.GetNewId("dbo", "PIZ_tabSale", "idSala", true, newIdParam);
				var newId = (int)newIdParam.Value;

				// Only an exactly empty Descrizione is replaced: with newId 7 it becomes "Sala 7",
				// while a null Descrizione is stored as is.
				var salaDb = new PIZ_tabSale
				{
					idSala = newId,
					descrizioneSala = (dtoSala.Descrizione == "" ? $"Sala {newId.ToString()}" : dtoSala.Descrizione),
					idListino = (int)dtoSala.IdListino,
					pathImmagine = dtoSala.PathImmagine,
					inserimentoCoperti = dtoSala.IsCopertiObbligatori,
					idMagazzino = dtoSala.IdMagazzino,
					percentualeServizio = dtoSala.PercentualeServizio
				};

				ctx.PIZ_tabSale.Add(salaDb);

				ctx.SaveChanges();

				return newId;
			}
		}

		public void Update(DTOSala dtoSala)
		{

			throw new NotImplementedException();
		}

		public void Delete(DTOSala dtoSala)
		{

			throw new NotImplementedException();
		}

		public void Remove(int id)
		{

			throw new NotImplementedException();
		}

		public DTOSala GetById(int id)
		{
			return LoadDtoSala(id);
		}

		public DTOSala GetByIdNoCaricamentoTavoli(int id)
		{
			return LoadDtoSala(id, false);
		}

		public List<DTOSala> GetAll()
		{

			return GetByCondition();
		}

		private DTOSala LoadDtoSala(int id, bool caricaTavoli = true)
		{

			// Ids -1 and 0 never reach the database: they return fixed rooms described "Asporto"
			// and "Banco", with no tables, IdListino Corrente and IsCopertiObbligatori false.
			switch (id)
			{
				case -1:
					return new DTOSala
					{
						Id = id,
						Descrizione = "Asporto",
						PathImmagine = "",
						IdListino = EnumGruppoPrezzi.Corrente,
						IsCopertiObbligatori = false
					};
				case 0:
					return new DTOSala
					{
						Id = id,
						Descrizione = "Banco",
						PathImmagine = "",
						IdListino = EnumGruppoPrezzi.Corrente,
						IsCopertiObbligatori = false
					};
			}

			using (var ctx = GetVelroVelModelContext())
			{
				var dbSala = ctx.PIZ_tabSale.FirstOrDefault(x => x.idSala == id);
				// An unknown id gives null rather than an exception.
				if (dbSala == null)
					return null;

				var dtoSal = new DTOSala
				{
					Id = dbSala.idSala,
					Descrizione = dbSala.descrizioneSala,
					PathImmagine = dbSala.pathImmagine
				};

				// Null columns leave the DTO defaults in place, whereas FillDTOfromDB substitutes
				// 1, false, the IdMagazzinoCorrente option value and 0.
				if (dbSala.idListino != null)
					dtoSal.IdListino = (EnumGruppoPrezzi)dbSala.idListino.Value;

				if (dbSala.inserimentoCoperti != null)
					dtoSal.IsCopertiObbligatori = dbSala.inserimentoCoperti.Value;

				if (dbSala.idMagazzino != null)
					dtoSal.IdMagazzino = dbSala.idMagazzino.Value;

				if (dbSala.percentualeServizio != null)
					dtoSal.PercentualeServizio = dbSala.percentualeServizio.Value;

				// Each table costs one TavoloService.GetById call; GetByIdNoCaricamentoTavoli
				// passes false to skip them.
				if (caricaTavoli)
				{
					var dbTavoli = ctx.PIZ_tabTavoli.Where(x => x.idSala == id);
					foreach (var dbTavolo in dbTavoli)
					{
						dtoSal.Tavoli.Add(_tavoloService.GetById(dbTavolo.idTavolo));
					}
				}

				return dtoSal;

			}

		}

		public override void FillDBfromDTO(DTOSala source, PIZ_tabSale destination)
		{
			throw new NotImplementedException();
		}

		public override bool FillDTOfromDB(PIZ_tabSale source, DTOSala destination)
		{
			destination.Id = source.idSala;
			destination.Descrizione = source.descrizioneSala;
			// A null idListino becomes 1 cast to EnumGruppoPrezzi.
			destination.IdListino = (EnumGruppoPrezzi)(source.idListino ?? 1);
			destination.PathImmagine = source.pathImmagine;
			destination.IsCopertiObbligatori = (source.inserimentoCoperti ?? false);

			if (source.idMagazzino == null)
				destination.IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
			else
				destination.IdMagazzino = (source.idMagazzino ?? 0);

			destination.PercentualeServizio = (source.percentualeServizio ?? 0);

			using (var ctx = GetVelroVelModelContext())
			{
				// Tables come from a new TavoloService filtered on idSala; the null-conditional
				// Add skips them when Tavoli is null.
				var tavoloService = new TavoloService(OptionManagerIdentifier);
				var tavoli = tavoloService.GetByCondition(x => (x.idSala == destination.Id));

				foreach (var tavolo in tavoli)
				{
					destination.Tavoli?.Add(tavolo);
				}
			}

			// Always true, so GetByCondition keeps every room.
			return true;
		}
	}
}
