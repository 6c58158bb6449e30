/*
 * Generic base for services that turn rows of a database table into DTOs. The GetByCondition
 * overloads narrow the table by an optional expression and row limit, then hand every row to the
 * subclass's FillDTOfromDB. The validation helpers combine the recursive annotation check with the
 * OnValidation hook and either return the failures or throw them.
 */
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using VelroVel.Service.Exceptions;
using VelroVel.DTO;

namespace VelroVel.Service
{
	public abstract class BaseService<TdtoEntity, TDBTable, TContext> : BaseDALService
		where TdtoEntity : class, new()
		where TDBTable : class
		where TContext : class, new()
	{
		protected TContext Context = new TContext();

		protected BaseService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{

		}

		protected BaseService(OptionManagerIdentifier optionManagerIdentifier, TContext tcontext) : base(optionManagerIdentifier)
		{
			// Replaces the context created by the field initializer; the GetByCondition overloads
			// open or receive their own context instead of this one.
			Context = tcontext;
		}


		public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression = null, int? defaultTake = null)
		{
			return GetByCondition(xExpression, (DTOConnToken)null, defaultTake);
		}
		public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, DTOConnToken connToken, int? defaultTake = null)
		{
			// This overload owns the context and disposes it after the rows are converted; pass a
			// context directly to reuse one.
			using (var context = GetVelroVelModelContext(connToken))
			{
				return GetByCondition(xExpression, context, defaultTake);
			}
		}

		public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, VelroVelModelContext context, int? defaultTake = null)
		{
			List<TDBTable> items = null;

			if (xExpression == null)
			{
				// With no expression the whole table is read; defaultTake caps the count, e.g. 10
				// gives at most ten rows, applied after the filter when there is one.
				items = defaultTake.HasValue ? context.Set<TDBTable>().Take(defaultTake.Value).ToList() : context.Set<TDBTable>().ToList();
			}
			else
			{
				items = defaultTake.HasValue ? context.Set<TDBTable>().Where(xExpression).Take(defaultTake.Value).ToList() : context.Set<TDBTable>().Where(xExpression).ToList();
			}

			var result = new List<TdtoEntity>();

			foreach (var item in items)
			{
				var newDtoObject = new TdtoEntity();

				// A false return from FillDTOfromDB drops that row from the result.
				if (!FillDTOfromDB(item, newDtoObject))
					continue;

				result.Add(newDtoObject);
			}
			return result;
		}


		public virtual List<ValidationResult> OnValidation(TdtoEntity dtoEntity)
		{
			// Default hook with no extra rules; subclasses return custom failures, which
			// TryValidation appends.
			return null;
		}

		/// <summary>
		/// Esegue la validazione degli attributi per la classe DtoObject.
		/// Copre anche la validazione annidata nella classe.
		/// se trova errori manda l'eccezione.
		/// </summary>
		/// <param name="dtoobject"></param>
		protected void Validation(TdtoEntity dtoobject)
		{
			var results = TryValidation(dtoobject);

			if (results != null && results.Any())
			{
				var errorMessages = results.Select(x => x.ErrorMessage).ToList();
				// Messages are joined with "; " into one ValidationInServiceException, so any
				// failure stops the caller.
				var errorStr = string.Join("; ", errorMessages);

				throw new ValidationInServiceException(" Gli errori di validazione nella classe " +
												dtoobject.GetType().Name + " sono: " + errorStr);
			}
		}

		/// <summary>
		/// Esegue la validazione degli attributi per la classe DtoObject. 
		/// Copre anche la validazione annidata nella classe.
		/// Restituisce gli errori.
		/// </summary>
		/// <param name="dtoobject"></param>
		protected List<ValidationResult> TryValidation(TdtoEntity dtoobject)
		{
			var results = new List<ValidationResult>();

			// The boolean result is ignored; the filled list alone decides.
			_validator.TryValidateObjectRecursive(dtoobject, results);


			var onValidationResults = OnValidation(dtoobject);

			if (onValidationResults != null && onValidationResults.Any())
				results.AddRange(onValidationResults);

			return results;
		}

		public abstract void FillDBfromDTO(TdtoEntity source, TDBTable destination);
		public abstract bool FillDTOfromDB(TDBTable source, TdtoEntity destination);
	}
}
