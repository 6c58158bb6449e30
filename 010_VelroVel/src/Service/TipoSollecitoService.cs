using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Kinds of payment reminders (tabTipoSollecito).
    /// </summary>
    public class TipoSollecitoService : BaseService<DTOTipoSollecito, tabTipoSollecito, GenericContext>
    {
        public TipoSollecitoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOTipoSollecito source, tabTipoSollecito destination)
        {
            destination.ID = source.ID;
            destination.Descrizione = source.Descrizione;
            destination.PercentualeInteressi = source.PercentualeInteressi;
            destination.TestoMessaggio = source.TestoMessaggio;
            destination.NomeReportPredefinito = source.NomeReportPredefinito;
            destination.DataAgg = System.DateTime.Now;
            destination.utenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabTipoSollecito source, DTOTipoSollecito destination)
        {
            destination.ID = source.ID;
            destination.Descrizione = source.Descrizione;
            destination.PercentualeInteressi = source.PercentualeInteressi ?? 0;
            destination.TestoMessaggio = source.TestoMessaggio;
            destination.NomeReportPredefinito = source.NomeReportPredefinito;
            return true;
        }

        public DTOTipoSollecito GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }
    }
}
