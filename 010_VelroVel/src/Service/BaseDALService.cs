/*
 * Base of every service of this library: it carries the caller's identifier (warehouse, till,
 * user), the options read for it, the data-annotation validation and the choice of database
 * context (the till's database for services marked IsPuntoCassaService).
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Exceptions;

namespace VelroVel.Service
{
    public abstract class BaseDALService
    {
        protected IDataAnnotationsValidator _validator = new DataAnnotationsValidator();

        private OptionManagerIdentifier _optionManagerIdentifier;
        private OptionManagerService _optionManagerService;

        public OptionManagerIdentifier OptionManagerIdentifier
        {
            get { return _optionManagerIdentifier; }
            set { _optionManagerIdentifier = value; _optionManagerService = null; }
        }

        public OptionManagerService OptionManagerService => _optionManagerService ?? (_optionManagerService = new OptionManagerService(OptionManagerIdentifier ?? new OptionManagerIdentifier()));

        /// <summary>
        /// True for services that work on the till database (GlobalSettings.ConnStringPuntoCassa).
        /// </summary>
        protected bool IsPuntoCassaService { get; set; }

        protected BaseDALService() : this(new OptionManagerIdentifier())
        {
        }

        protected BaseDALService(OptionManagerIdentifier optionManagerIdentifier)
        {
            OptionManagerIdentifier = optionManagerIdentifier;
        }

        public VelroVelModelContext GetVelroVelModelContext(DTOConnToken connToken = null)
        {
            return GlobalSettings.GetVelroVelModelContext(connToken ?? (IsPuntoCassaService ? GlobalSettings.ConnStringPuntoCassa : null));
        }

        /// <summary>
        /// Validates the data annotations of the object, nested objects included (the items one by
        /// one when a collection is passed; validationContextItems reach the validators), and
        /// throws ValidationInServiceException naming every failure.
        /// </summary>
        protected void AnnotationValidation<T>(T dtoobject, IDictionary<object, object> validationContextItems = null)
        {
            var results = new List<ValidationResult>();
            if (dtoobject is IEnumerable items && !(dtoobject is string))
            {
                foreach (var item in items)
                    if (item != null) _validator.TryValidateObjectRecursive(item, results, validationContextItems);
            }
            else if (dtoobject != null)
            {
                _validator.TryValidateObjectRecursive(dtoobject, results, validationContextItems);
            }

            if (results.Any())
            {
                var errori = results.Select(x => x.MemberNames.Any() ? string.Join(", ", x.MemberNames) + ": " + x.ErrorMessage : x.ErrorMessage);
                throw new ValidationInServiceException(" Gli errori di validazione nella classe " + dtoobject.GetType().Name + " sono: " + string.Join("; ", errori));
            }
        }

        protected string getNomeUtenteCorrente()
        {
            return new UtenteService(OptionManagerIdentifier).GetNomeUtenteCorrente();
        }
    }
}
