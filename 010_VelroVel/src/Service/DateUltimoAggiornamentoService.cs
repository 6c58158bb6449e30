/*
 * Collects the latest update time of several catalogue and configuration tables into one
 * DTODateUltimoAggiornamento, using a single context from GlobalSettings. Each value is the
 * largest non-null DataAgg or dataAgg of its table. When the query gives null, the value becomes
 * DateTime.MinValue. The menu value takes the later of the menu header and menu detail tables.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using System;
using System.Linq;

namespace VelroVel.Service
{
    public class DateUltimoAggiornamentoService : BaseDALService
    {
        public DTODateUltimoAggiornamento FillDTODateUltimoAggiornamento()
        {
            DTODateUltimoAggiornamento ret = new DTODateUltimoAggiornamento();

            using (VelroVelModelContext objContext = GlobalSettings.GetVelroVelModelContext(null))
            {
                DateTime dataMenu;
                DateTime dataMenuV;

                // Max over a nullable column gives null when no row has a date, and ?? turns that
                // into DateTime.MinValue.
                ret.DataUltimoAggCategoriePietanze = objContext.PIZ_tabCategorie.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;
                ret.DataUltimoAggPietanze = objContext.PIZ_tabPietanze.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;

                ret.DataUltimoAggCategorieVariazioni = objContext.PIZ_tabTipoVariazioni.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;
                ret.DataUltimoAggVariazioni = objContext.PIZ_tabVariazioni.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;


                dataMenu = objContext.PIZ_tabTestateStampaMenu.Where(x => x.dataAgg.HasValue).Max(x => x.dataAgg) ?? DateTime.MinValue;
                // The DefaultIfEmpty queries still fall back to DateTime.MinValue through ?? when
                // the query gives null.
                dataMenuV = objContext.PIZ_tabDettaglioStampaMenu.Where(x => x.dataAgg.HasValue).DefaultIfEmpty().Max(x => x.dataAgg) ?? DateTime.MinValue;
                // If only detail rows carry a date, dataMenu stays MinValue and the detail date is
                // used. When the two are equal, dataMenuV is taken, with the same value.
                ret.DataUltimoAggMenu = dataMenu > dataMenuV ? dataMenu : dataMenuV;


                ret.DataUltimoAggSale = objContext.PIZ_tabSale.Where(x => x.dataAgg.HasValue).DefaultIfEmpty().Max(x => x.dataAgg) ?? DateTime.MinValue;

                ret.DataUltimoAggTavoli = objContext.PIZ_tabTavoli.Where(x => x.dataAgg.HasValue).DefaultIfEmpty().Max(x => x.dataAgg) ?? DateTime.MinValue;

                ret.DataUltimoAggGruppiCategoria = objContext.PIZ_tabGruppiCategorie.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;

                ret.DataUltimoAggGiacenzeLight = objContext.PIZ_tabPietanzeGiacenzaLight.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;

                ret.DataUltimoAggPermessi = objContext.tabPermessi.Where(x => x.DataAgg.HasValue).Max(x => x.DataAgg) ?? DateTime.MinValue;

                // Only articles with idArticolo greater than 0 count toward the ingredient date.
                ret.DataUltimoAggIngredienti = objContext.tabArticoli.Where(x => x.DataAgg.HasValue).Where(y => y.idArticolo > 0).Max(x => x.DataAgg) ?? DateTime.MinValue;


            }
            return ret;
        }
        public DateUltimoAggiornamentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
    }
}
