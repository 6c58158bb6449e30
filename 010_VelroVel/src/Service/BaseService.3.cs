/*
 * Base for services that read a database table type through an Entity Framework context and hand
 * back DTO objects, with subclasses supplying the mapping in both directions. The GetByCondition
 * overloads chain: with no token a null token is passed on, the token overload opens a context and
 * disposes it after the query, and the context overload runs the query and maps the rows.
 * DTOValidation checks an object, including nested objects, against its data annotations and
 * throws when it fails.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using VelroVel.ORM;
using System.ComponentModel.DataAnnotations;
using VelroVel.Service.Exceptions;

namespace VelroVel.Service
{
    public abstract class BaseService<TdtoEntity, TDBTable> : BaseDALService
        where TdtoEntity : class ,new() 
        where TDBTable : class 
    {

        public abstract void FillDBfromDTO(TdtoEntity source, TDBTable destination);

        public abstract bool FillDTOfromDB(TDBTable source, TdtoEntity destination);

        IDataAnnotationsValidator _validator {  get; set; }

        public BaseService()
        {
            _validator = new DataAnnotationsValidator();
        }


        /// <summary>
        /// Passes a null token, so the context comes from GetVelroVelModelContext's handling of
        /// null.
        /// </summary>
        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression=null) {
            return this.GetByCondition(xExpression, (DTOConnToken)null);
        }


        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, DTOConnToken connToken) {
            // The context is disposed after the list is built, because ToList runs the query
            // before the using block ends.
            using (var context = this.GetVelroVelModelContext(connToken))
            {
                return this.GetByCondition(xExpression, context);
            }

        }

        public virtual List<TdtoEntity> GetByCondition(Expression<Func<TDBTable, bool>> xExpression, VelroVelModelContext context)
        {
            // A null expression loads the whole table, while otherwise the filter is applied in
            // the query before the rows are loaded.
            var objList = (xExpression == null) ? context.Set<TDBTable>().ToList() : context.Set<TDBTable>().Where(xExpression).ToList();
            var retList = new List<TdtoEntity>();
            foreach (var x in objList) {
                var row = new TdtoEntity();
                // A row is kept only if FillDTOfromDB returns true, so subclasses can drop rows
                // during mapping.
                if (FillDTOfromDB(x, row)) {
                    retList.Add(row);
                }
            }
            return retList;
        }


        public virtual void DTOValidation<T>(T dtoobject,List<ValidationResult> validationResults = null) where T : class {

            validationResults = new List<ValidationResult>();
            // On failure every error message is joined with "; " into a
            // ValidationInServiceException that names the object's class; on success the method
            // simply returns.
            if (!_validator.TryValidateObjectRecursive(dtoobject, validationResults))
            {
                List <string> errorList = validationResults.Select(x => x.ErrorMessage).ToList();
                string errorString = string.Join("; ", errorList);
                throw new ValidationInServiceException(" Gli errori di validazione nella classe "+ dtoobject.GetType().Name+ " sono: "+ errorString);
            }
            return;
        }

    }
}
