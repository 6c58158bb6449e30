/*
 * Builds a product description object from an article id and up to three variant ids, or from a
 * barcode looked up in the barcode table. The ids, expiry date and lot are copied as given. The
 * description of each variant is then loaded from the variants table. Finally the variant
 * descriptions and the expiry date are joined with " - " into a composite description.
 */
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Text;

namespace VelroVel.Service.Prodotto
{
    /// <summary>
    /// Each lookup opens and disposes its own data context, so an instance holds no per-query
    /// state.
    /// </summary>
    internal class ProdottoService : BaseDALService
    {
        #region Public Method

        public DTOProdotto ValorizzaDTOProdotto(int idArticolo, int idVariante1, int idVariante2, int idVariante3, DateTime? dataScadenza = null, int? idLotto = null)
        {
            return FillDTOProdotto(idArticolo, idVariante1, idVariante2, idVariante3, dataScadenza, idLotto);
        }

        public DTOProdotto ValorizzaDTOProdotto(string barcode)
        {
            // A null or empty barcode returns null without touching the database.
            if (string.IsNullOrEmpty(barcode)) return null;
            using (var velroVelModelContext = GetVelroVelModelContext())
            {
                // Takes the first row whose barcode matches. Any further rows with the same code
                // are ignored.
                var tabBarcode = velroVelModelContext.tabBarcode.FirstOrDefault(x => x.BarCode == barcode);
                if (tabBarcode != null) 
                    return FillDTOProdotto(tabBarcode.idArticolo, tabBarcode.idVariante1, tabBarcode.idVariante2, tabBarcode.idVariante3, tabBarcode.DataScadenza,tabBarcode.idLotto);
            }
            // Reached when no barcode row matches.
            return null;
        }
        #endregion

        #region Private Method

        private DTOProdotto FillDTOProdotto(int idArticolo, int idVariante1, int idVariante2, int idVariante3, DateTime? dataScadenza, int? idLotto)
        {
            var dtoProdotto = new DTOProdotto();

            dtoProdotto.IdArticolo = idArticolo;
            dtoProdotto.IdVariante1 = idVariante1;
            dtoProdotto.IdVariante2 = idVariante2;
            dtoProdotto.IdVariante3 = idVariante3;
            dtoProdotto.DataScadenza = dataScadenza;
            dtoProdotto.IdLotto = idLotto;

            string variante1 = null;
            string variante2 = null;
            string variante3 = null;

            using (var velroVelModelContext = GetVelroVelModelContext())
            {

                //Retrieve Varianti Descrizioni
                if (dtoProdotto.IdVariante1 > 0)
                {
                    // An id with no matching row also yields a null description, through the
                    // null-conditional access.
                    variante1 = velroVelModelContext.tabAnagraficaVarianti.FirstOrDefault(x => x.ID == idVariante1)?.descrizione;
                }
                if (dtoProdotto.IdVariante2 > 0)
                {
                    variante2 = velroVelModelContext.tabAnagraficaVarianti.FirstOrDefault(x => x.ID == idVariante2)?.descrizione;
                }
                if (dtoProdotto.IdVariante3 > 0)
                {
                    variante3 = velroVelModelContext.tabAnagraficaVarianti.FirstOrDefault(x => x.ID == idVariante3)?.descrizione;
                }
            }

            dtoProdotto.Variante1 = variante1;
            dtoProdotto.Variante2 = variante2;
            dtoProdotto.Variante3 = variante3;

            // Works on the descriptions just assigned, so it must run after they are set.
            var stringBuilder = Concatena(dtoProdotto);

            dtoProdotto.DescrizioneComposita = stringBuilder.ToString();
            return dtoProdotto;
        }

        /// <summary>
        /// Adds parts in a fixed order: variant 1, variant 2, variant 3, then expiry date. Null or
        /// empty descriptions are skipped, and " - " goes only between parts that are present. For
        /// example, "Rosso", empty, "XL" and a date give "Rosso - XL - " followed by the date. With
        /// nothing present the result is empty.
        /// </summary>
        public static StringBuilder Concatena(DTOProdotto dtoProdotto)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(dtoProdotto.Variante1))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(" - " + dtoProdotto.Variante1);
                }
                else
                {
                    stringBuilder.Append(dtoProdotto.Variante1);
                }

            }
            if (!string.IsNullOrEmpty(dtoProdotto.Variante2))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(" - " + dtoProdotto.Variante2);
                }
                else
                {
                    stringBuilder.Append(dtoProdotto.Variante2);
                }

            }
            if (!string.IsNullOrEmpty(dtoProdotto.Variante3))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(" - " + dtoProdotto.Variante3);
                }
                else
                {
                    stringBuilder.Append(dtoProdotto.Variante3);
                }

            }
            // The date is written through its default ToString, so its format follows the current
            // culture.
            if (dtoProdotto.DataScadenza.HasValue)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(" - " + dtoProdotto.DataScadenza);
                }
                else
                {
                    stringBuilder.Append(dtoProdotto.DataScadenza);
                }
            }

            return stringBuilder;
        }

        #endregion

        #region ctor

        public ProdottoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        #endregion

    }
}
