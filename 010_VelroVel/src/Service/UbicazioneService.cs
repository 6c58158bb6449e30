using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Storage locations (tabUbicazioni) and their link to articles (tabUbicazioniArticoli).
    /// </summary>
    public class UbicazioneService : BaseService<DTOUbicazione, tabUbicazioni, GenericContext>
    {
        public UbicazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void FillDBfromDTO(DTOUbicazione source, tabUbicazioni destination)
        {
            destination.IdUbicazione = source.IdUbicazione ?? 0;
            destination.Ubicazione = source.Ubicazione;
            destination.Locked = source.Locked;
            destination.Ordinamento = source.Ordinamento;
            destination.dataAgg = System.DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabUbicazioni source, DTOUbicazione destination)
        {
            destination.IdUbicazione = source.IdUbicazione;
            destination.Ubicazione = source.Ubicazione;
            destination.Locked = source.Locked;
            destination.Ordinamento = source.Ordinamento;
            return true;
        }

        public List<DTOUbicazione> GetUbicazioniByIdArticolo(int idArticolo)
        {
            using (var context = GetVelroVelModelContext())
            {
                var idUbicazioni = context.tabUbicazioniArticoli.Where(x => x.IdArticolo == idArticolo && x.IdUbicazione != null).Select(x => x.IdUbicazione.Value).ToList();
                return GetByCondition(x => idUbicazioni.Contains(x.IdUbicazione), context).OrderBy(x => x.Ordinamento).ToList();
            }
        }
    }
}
