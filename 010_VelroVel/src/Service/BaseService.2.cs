using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using static VelroVel.Service.Extensions.VelroVelSettings;

namespace VelroVel.Service
{
    public abstract class BaseService<TdtoEntity, TDBTable, TContext> : BaseDALService where TdtoEntity : class, new()
                                                                                       where TDBTable : class
                                                                                       where TContext : class, new()
    {
        public abstract void FillDBfromDTO(TdtoEntity source, TDBTable destination);
        public abstract bool FillDTOfromDB(TDBTable source, TdtoEntity destination);

        /// <summary>
        /// Each instance creates its own context unless one is passed to the constructor.
        /// </summary>
        protected TContext Context = new TContext();


        protected BaseService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// The caller keeps ownership of this shared context and decides when it is disposed.
        /// </summary>
        protected BaseService(OptionManagerIdentifier optionManagerIdentifier, TContext tcontext) : base(optionManagerIdentifier)
        {
            Context = tcontext;
        }



        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression = null, int? defaultTake = null)
        {
            return GetByCondition(xExpression, null, defaultTake);
        }

        /// <summary>
        /// Lists object from the DB and store the corresponding list of values into the TdtoEntity objects
        /// </summary>
        /// <param name="xExpression">Condition to filter the rows to retrieve</param>
        /// <param name="dbConnection">Open connection to use</param>
        /// <param name="defaultTake">Number of rows to retrieve. If null retrieve all the rows.</param>
        /// <returns></returns>
        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, DTOConnToken connToken, int? defaultTake = null)
        {
            // The context lives only for this call, so the DTOs must be complete before it is
            // disposed.
            using (VelroVelModelContext context = GetVelroVelModelContext(connToken))
            {
                return GetByCondition(xExpression, context, defaultTake);
            }
        }

        /// <summary>
        /// Get list of object from DB. This version of the method can work in a transaction with other test of this class passing the right VelroVelModelContext.
        /// </summary>
        /// <param name="xExpression">Condition to filter the rows to retrieve</param>
        /// <param name="context">Context to use to read the records. This can be passed by another method in of this class to make it part of a junit transaction </param>
        /// <param name="defaultTake">Number of rows to retrieve. If null retrieve all the rows.</param>
        /// <returns></returns>
        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, VelroVelModelContext context, int? defaultTake = null)
        {
            List<TDBTable> entityObjects = null;

            // Take without an OrderBy returns rows in no defined order.
            if (xExpression == null)
                entityObjects = defaultTake == null ? context.Set<TDBTable>().ToList() : context.Set<TDBTable>().Take(defaultTake.Value).ToList();
            else
                entityObjects = defaultTake == null ? context.Set<TDBTable>().Where(xExpression).ToList() : context.Set<TDBTable>().Where(xExpression).Take(defaultTake.Value).ToList();

            List<TdtoEntity> dtoClass = new List<TdtoEntity>();

            foreach (TDBTable entityObject in entityObjects)
            {
                TdtoEntity dtoObject = new TdtoEntity();
                // Rows for which FillDTOfromDB returns false are left out of the list.
                if (FillDTOfromDB(entityObject, dtoObject))
                    dtoClass.Add(dtoObject);
            }
            return dtoClass;
        }





        /// <summary>
        /// Overriding services return extra results; null or empty means nothing to add.
        /// </summary>
        public virtual List<ValidationResult> OnValidation(TdtoEntity dtoEntity) { return null; }


        /// <summary>
        /// Effettua la validazione del bean tramite validazione data annotations -> attribute
        /// </summary>
        /// <param name="dtoobject"></param>
        protected void Validation(TdtoEntity dtoobject)
        {
            // Every error message is joined into one exception, separated by "; ".
            var retcol = this.TryValidation(dtoobject);
            if (retcol != null && retcol.Any())
            {
                var errMessage = retcol.Select(x => x.ErrorMessage).ToList();
                var errMessageString = string.Join("; ", errMessage);
                throw new ValidationInServiceException($" Gli errori di validazione nella classe {dtoobject.GetType().Name} sono: " + errMessageString);
            }
        }
        /// <summary>
        /// Effettua la validazione del bean tramite validazione data annotations -> attribute
        /// </summary>
        /// <param name="dtoobject"></param>
        protected List<ValidationResult> TryValidation(TdtoEntity dtoobject)
        {
            List<ValidationResult> vrFinal = new List<ValidationResult>();

            // The boolean result is ignored; validity is judged only by whether the list is empty.
            var result = _validator.TryValidateObjectRecursive(dtoobject, vrFinal);
            var custom = this.OnValidation(dtoobject);
            if (custom != null && custom.Any())
            {
                vrFinal.AddRange(custom);
            }
            return vrFinal;
        }

    }

}
