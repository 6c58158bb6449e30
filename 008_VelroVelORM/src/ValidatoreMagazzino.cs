/*
 * Validation attribute accepting an integer id that is -1 or matches an IdMagazzino in
 * tabMagazzini, queried through a VelroVelModelContext disposed after each check.
 */
namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Linq;
    
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreMagazzino : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            using (VelroVelModelContext db = GlobalSettings.GetVelroVelModelContext(null))
            {
                if (value != null)
                {
                    int idMagazzino = (int)value;
                    // -1 passes without a query; a null context from GlobalSettings rejects every
                    // other id, and null input fails before the cast.
                    return (idMagazzino == -1 || (db!=null && db.tabMagazzini.Any(x => x.IdMagazzino == idMagazzino)));
                }
                else
                    return false;
            }
        }
        
        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString + " [FK non valida] ", name);
        }
    }
}
