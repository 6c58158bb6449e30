/*
 * Stores culture-tagged texts as per-language descriptions in the database. LanguageElement pairs
 * a culture name with its text and cannot change after construction. SaveLingua checks each
 * element's culture through ExistCulture, then upserts its text through SetTraduzione.
 * GETDefaultLanguageITA picks the it-IT text from the same kind of list. Each database helper
 * opens its own data context, so every element is committed on its own.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZalreTor
{
    public class LanguageElement
    {
        private string _ISO;
        private string _Value;

        public LanguageElement(string ISO, string Value)
        {
            _ISO = ISO;
            _Value = Value;
        }

        public string Value
        {
            get
            {
                return _Value;
            }
        }

        public string Iso
        {
            get
            {
                return _ISO;
            }
        }
    }

    static class Traduzione
    {
        /// <summary>
        /// Returns the text of the first element whose Iso is exactly "it-IT", or an empty string
        /// when there is none.
        /// </summary>
        public static string GETDefaultLanguageITA(List<LanguageElement> lista)
        {
            foreach (LanguageElement lang in lista)
            {
                if (lang.Iso == "it-IT")
                {
                    return lang.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A missing culture stops the loop with an exception, but elements before it have already
        /// been committed by SetTraduzione.
        /// </summary>
        public static void SaveLingua (List<LanguageElement> list, int DataID, string _ConnectionString)
        {
            foreach (LanguageElement el in list)
            {
                if (!ExistCulture(el.Iso, _ConnectionString))
                {
                    throw new System.ArgumentNullException("Lingua non trovata. " + el.Iso + " Attenzione al case-sensitive");
                }

                SetTraduzione(el.Value, el.Iso, DataID, _ConnectionString);
            }
        }

        private static bool ExistCulture(string CultureName, string _ConnectionString)
        {
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            foreach (CultureInfoDefinition cultureInfoDefinition in dbBase.CultureInfoDefinitions.Where(ci => ci.CultureName == CultureName))
            {
                // Each row from the database filter is checked again with an ordinal comparison,
                // so only an exact, case-sensitive match counts: "it-it" fails when only "it-IT"
                // is stored.
                if (cultureInfoDefinition.CultureName.Equals(CultureName, System.StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        private static void SetTraduzione(string Description, string CultureName, int DataID, string _ConnectionString)
        {
            bool DatoEsiste = true;
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            // DataID and CultureName together identify at most one row; SingleOrDefault throws if
            // two rows share them.
            I18NData Element = dbBase.I18NDatas.SingleOrDefault(ci => ci.DataID == DataID && ci.CultureName == CultureName);
            if (Element == null)
            {
                DatoEsiste = false;

                Element = new I18NData();
                Element.CreatedOn = System.DateTime.Now;
                Element.CreatedBy = 1;
                Element.UpdatedBy = 1;
                Element.DataID = DataID;
                Element.CultureName = CultureName;
            }

            // Both new and existing rows get a fresh UpdatedOn and the new Description.
            Element.UpdatedOn = System.DateTime.Now;
            Element.Description = Description;

            if (!DatoEsiste)
            {
                dbBase.I18NDatas.InsertOnSubmit(Element);
            }

            dbBase.SubmitChanges();
        }
    }
}
