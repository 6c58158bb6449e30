/*
 * Validation attributes for data objects: one requires a list with a minimum number of items, and
 * the others check that an integer id matches a row in the database. Each id validator opens its
 * own model context from GlobalSettings on every call and disposes it before returning, so the
 * validators share no state. All id validators accept -1 without querying and reject null. Error
 * messages add a fixed bracketed note after the configured message, whose {0} takes the member
 * name.
 */
using System;
using System.Collections;
using VelroVel.ORM;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;

namespace VelroVel.DTO
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreEnsureMinimumElements : ValidationAttribute
    {
        private readonly int _minElements;
        /// <summary>
        /// Defaults to 1; a value of 0 or below lets any non-null list pass.
        /// </summary>
        public ValidatoreEnsureMinimumElements(int minElements = 1) 
        {
            _minElements = minElements;            
        }

        public override bool IsValid(object value)
        {
            // Only IList values count, so arrays and List<T> work, but a plain IEnumerable fails
            // just as null does. For example, with minElements 2 a one-item list gives 1 >= 2,
            // which is false.
            var list = value as IList;

            return (list != null && list.Count >= _minElements);
        }



        public override string FormatErrorMessage(string name)
        {
            // The minimum is added to the format string itself, so a limit of 3 shows as 'almeno 3
            // elementi'.
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString+" [L'array deve contenere almeno "+_minElements.ToString()+" elementi] ", name);
        }

    }

    // Nucleo dei validatori per i tipi di associazione fk

    #region NUCLEO
    // Per poterli utilizzare come attributo discriminatore in diversi contesti
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreMagazzino:ValidationAttribute
    {
        public override bool IsValid(object value)
        {
           using (VelroVelModelContext dbProxy = GlobalSettings.GetVelroVelModelContext())
           {
               if (value != null)
               {
                   // The value must box an int; any other boxed numeric type throws on this
                   // unboxing cast.
                   int idMagazzino = (int) value;

                   // -1 returns before any query runs, and a null context makes the comparison
                   // with true come out false.
                   return (idMagazzino == -1) || dbProxy?.tabMagazzini.Any(x => x.IdMagazzino == idMagazzino)==true;
               }
           }

           return false;
        }

        public override string FormatErrorMessage(string name)
        {            
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString+" [FK non valida] ", name);
        }
    }

    
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreCliente : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            using (VelroVelModelContext dbProxy = GlobalSettings.GetVelroVelModelContext())
            {
                if (value != null)
                {
                    int idCliente = (int)value;

                    // A matching id passes only if that row also has its Cliente flag set.
                    return (idCliente == -1) || dbProxy?.tabClienti.Any(x => x.Cliente==true && x.IdCLiente == idCliente) == true;
                }
            }

            return false;
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString + " [FK non valida] ", name);
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreFornitore : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            using (VelroVelModelContext dbProxy = GlobalSettings.GetVelroVelModelContext())
            {
                if (value != null)
                {
                    int idFornitore = (int)value;

                    // Suppliers are read from the same tabClienti table and are told apart by the
                    // Fornitore flag on the row with that id.
                    return (idFornitore == -1) || dbProxy?.tabClienti.Any(x => x.Fornitore==true && x.IdCLiente == idFornitore) == true;
                }
            }

            return false;
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString + " [FK non valida] ", name);
        }
    } 

    #endregion

}
