/*
 * Validation attribute that accepts an integer id if it is -1 or matches a tabClienti row whose
 * Fornitore flag is true, using a VelroVelModelContext disposed after each check.
 */
namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Linq;
    
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreFornitore : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            using (VelroVelModelContext db = GlobalSettings.GetVelroVelModelContext(null))
            {
                if (value != null)
                {
                    int idFornitore = (int)value;
                    // Rows come from the same table ValidatoreCliente uses, filtered by Fornitore
                    // instead, so one id can pass one attribute and fail the other.
                    return (idFornitore == -1 || (db != null && db.tabClienti.Any(x => (x.Fornitore == true) && x.IdCLiente == idFornitore)));
                }
                else
                    return false;
            }
        }
        
        public override string FormatErrorMessage(string name)
        {
            // The suffix is appended before formatting, so an ErrorMessage of "{0} errato" on
            // IdFornitore yields "IdFornitore errato [FK non valida] ".
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString + " [FK non valida] ", name);
        }
    }
}
