namespace ZalreTor
{
    static class DataID
    {
        /// <summary>
        /// assicura che esistano le traduzioni per l'ID locale indicato
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="_ConnectionString"></param>
        public static void Ensure_I18N_ByLocalDataID(int? ID, string _ConnectionString)
        {
            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            db.Ensure_I18N_ByLocalDataID(ID);
        }

        /// <summary>
        ///restituisce id descrizione dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetProductDescriptionID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetProductDescriptionID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

        /// <summary>
        ///restituisce id descrizione breve dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetProductShortDescriptionID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetProductShortDescriptionID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }



        /// <summary>
        ///restituisce id descrizione web dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetProductWebDescriptionIDD(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetProductWebDescriptionID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }


        /// <summary>
        ///restituisce id desc. web estesa dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetProductWebLongDescriptionID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetProductWebLongDescriptionID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

        /// <summary>
        ///restituisce id meta title descr. dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetProductMetaTitleDescriptionID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetProductMetaTitleDescriptionID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }
        /// <summary>
        ///restituisce id meta tags desc. dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetWebMetaTagsDescriptionID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetWebMetaTagsDescriptionID(IDArticolo, ref ID);
            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }
        /// <summary>
        ///restituisce id meta tag keywords. dell'articolo dato il suo ID
        /// </summary>
        /// <param name="IDArticolo"></param>
        /// <returns></returns>
        public static int? GetWebMetaTagsKeywordsID(int IDArticolo, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetWebMetaTagsKeywordsID(IDArticolo, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }
        /// <summary>
        ///restituisce id attributo valore
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int? GetAttributeValuesDescriptionID(int ID, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? IDD = -1;
            db.GetAttributeValuesDescriptionID(ID, ref IDD);

            Ensure_I18N_ByLocalDataID(IDD, _ConnectionString);
            return IDD;

        }

        /// <summary>
        ///restituisce id della descrizione di una categoria ricorsiva
        /// </summary>
        /// <param name="IDCategoriaRicorsiva"></param>
        /// <returns></returns>
        public static int? GetRecursiveCategoryDescriptionLocalizationID(int IDCategoriaRicorsiva, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetRecursiveCategoryDescriptionLocalizationID(IDCategoriaRicorsiva, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

        /// <summary>
        ///restituisce id del nome di una categoria ricorsiva
        /// </summary>
        /// <param name="IDCategoriaRicorsiva"></param>
        /// <returns></returns>
        public static int? GetRecursiveCategoryNameLocalizationID(int IDCategoriaRicorsiva, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetRecursiveCategoryNameLocalizationID(IDCategoriaRicorsiva, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }


        /// <summary>
        ///restituisce id descrizione dettaglio dato IDDetail
        /// </summary>
        /// <param name="IDDetail"></param>
        /// <returns></returns>
        public static int? GetAdditionalDataDetailDescriptionID(int IDDetail, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetAdditionalDataDetailDescriptionID(IDDetail, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

        /// <summary>
        ///restituisce id descrizione valore personalizzato dato IDRiferimento e IDDefinizione
        /// </summary>
        /// <param name="IDRiferimento"></param>
        /// <param name="IDDefinizione"></param>
        /// <returns></returns>
        public static int? GetAdditionalDataCustomValueDescriptionID(int IDRiferimento, int IDDefinizione, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetAdditionalDataCustomValueDescriptionID(IDRiferimento, IDDefinizione, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

        /// <summary>
        ///restituisce id descrizione default ID definizione
        /// </summary>
        /// <param name="IDDefinizione"></param>
        /// <returns></returns>
        public static int? GetAdditionalDataDefaultDescriptionID(int IDDefinizione, string _ConnectionString)
        {

            DataClassesDUEDataContext db = new DataClassesDUEDataContext(_ConnectionString);
            int? ID = -1;
            db.GetAdditionalDataDefaultDescriptionID(IDDefinizione, ref ID);

            Ensure_I18N_ByLocalDataID(ID, _ConnectionString);
            return ID;

        }

    }
}
