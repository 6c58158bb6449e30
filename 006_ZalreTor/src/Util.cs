/*
 * Provides lookup helpers for the product import. The article helpers find tabArticoli rows by
 * code or by id. The settings helpers read, parse and write tabImpostazioni rows keyed by their
 * descrizione text. GetAttribute reads an XML attribute and falls back to an empty string. Each
 * method builds its own data context, so calls share no state and each write commits at once.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace ZalreTor
{
    static class Util
    {
        public static int? GetIDArticoloFromCodiceArticolo(string CodiceArticolo, string _ConnectionString)
        {

            int? res = null;
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            // No matching article gives null; SingleOrDefault throws if two articles share the
            // code.
            tabArticoli el = dbBase.tabArticolis.SingleOrDefault(ci => ci.CodiceArticolo == CodiceArticolo);
            if (el != null)
            {
                return el.idArticolo;
            }
            return res;
        }

        public static bool IDArticoloUtilizzaVariante(int idArticolo, string _ConnectionString)
        {
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            tabArticoli el = dbBase.tabArticolis.SingleOrDefault(ci => ci.idArticolo == idArticolo);
            if (el != null)
            {
                // Only the value 2 counts as using variants; any other value, or a missing
                // article, gives false.
                return (el.VariantiAttive == 2);
            }
            return false;
        }

        public static string GetAttribute(XElement el, string nome)
        {
            // A missing attribute and an empty one both come back as an empty string.
            if (el.Attribute(nome) == null)
            {
                return string.Empty;
            }
            return el.Attribute(nome).Value;
        }

        public static string GetImpostazione(string NomeImpostazione, string _ConnectionString)
        {
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            var query = dbBase.tabImpostazionis.Where(ci => ci.descrizione == NomeImpostazione);

            // When several rows share the name, the first one returned wins; no row gives null.
            if (query.Any())
            {
                return query.First().Valore;
            }

            return null;
        }

        public static int? GetImpostazioneIntNullable(string NomeImpostazione, string _ConnectionString)
        {
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            var query = dbBase.tabImpostazionis.Where(ci => ci.descrizione == NomeImpostazione);
            int result;
            // A stored "12" gives 12, while "abc" or a missing row gives null.
            if (query.Any() && int.TryParse(query.First().Valore, out result))
            {
                return result;
            }

            return null;
        }

        public static void SetImpostazione(string NomeImpostazione, string value, string _ConnectionString)
        {
            DataClassesDUEDataContext dbBase = new DataClassesDUEDataContext(_ConnectionString);
            var query = dbBase.tabImpostazionis.Where(ci => ci.descrizione == NomeImpostazione);

            if (query.Any())
            {
                query.First().Valore = value;
                dbBase.SubmitChanges();
                return;
            }

            //devo aggiungere con id corretto
            tabImpostazioni imp = new tabImpostazioni();

            int? IDToInsert = -1;

            // IDToInsert starts at -1 and is passed by ref, and the new row takes whatever value
            // GetNewId leaves in it. Reading .Value throws if that value is null.
            dbBase.GetNewId("dbo", "tabImpostazioni", "idImpostazione", true, ref IDToInsert);

            imp.idImpostazione = IDToInsert.Value;

            imp.descrizione = NomeImpostazione;
            imp.Valore = value;

            dbBase.tabImpostazionis.InsertOnSubmit(imp);
            dbBase.SubmitChanges();
        }
    }
}
