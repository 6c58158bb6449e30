using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Payment terms (tabTipoPagamenti).
    /// </summary>
    public class TipoPagamentoService : BaseService<DTOTipoPagamento, tabTipoPagamenti, GenericContext>
    {
        public TipoPagamentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void FillDBfromDTO(DTOTipoPagamento source, tabTipoPagamenti destination)
        {
            throw new System.NotSupportedException("I tipi di pagamento sono in sola lettura.");
        }

        public override bool FillDTOfromDB(tabTipoPagamenti source, DTOTipoPagamento destination)
        {
            destination.IdPagamento = source.IdPagamento;
            destination.CodicePagamento = source.CodicePagamento;
            destination.IdTipologiaPagamento = source.idTipologiaPagamento;
            destination.ModPag_Tipo = source.ModPag_Tipo;
            destination.DescrizionePagamento = source.DescrizionePagamento;
            destination.SaldaScadenza = source.SaldaScadenza;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.GgSpostamento = source.ggSpostamento;
            destination.GiornoPagamento = source.GiornoPagamento;
            destination.SpeseIncasso = source.SpeseIncasso;
            destination.SpeseBollo = source.SpeseBollo;
            destination.MesiEsclusi = source.MesiEsclusi;
            destination.ModPag_fm = source.ModPag_fm;
            destination.ModPag_dsc1 = source.ModPag_dsc1;
            destination.ModPag_psc1 = source.ModPag_psc1;
            destination.ModPag_dsc2 = source.ModPag_dsc2;
            destination.ModPag_psc2 = source.ModPag_psc2;
            destination.ModPag_dsc3 = source.ModPag_dsc3;
            destination.ModPag_psc3 = source.ModPag_psc3;
            destination.ModPag_dsc4 = source.ModPag_dsc4;
            destination.ModPag_psc4 = source.ModPag_psc4;
            destination.ModPag_dsc5 = source.ModPag_dsc5;
            destination.ModPag_psc5 = source.ModPag_psc5;
            destination.ModPag_dsc6 = source.ModPag_dsc6;
            destination.ModPag_psc6 = source.ModPag_psc6;
            destination.ModPag_iva1 = source.ModPag_iva1;
            destination.ModPag_iva2 = source.ModPag_iva2;
            destination.ModPag_iva3 = source.ModPag_iva3;
            destination.ModPag_iva4 = source.ModPag_iva4;
            destination.ModPag_iva5 = source.ModPag_iva5;
            destination.ModPag_iva6 = source.ModPag_iva6;
            destination.DataAgg = source.dataAgg;
            destination.CodiceContabilita = source.CodiceContabilita;
            destination.IdTipologiaPagamento1 = source.idTipologiaPagamento1;
            destination.IdTipologiaPagamento2 = source.idTipologiaPagamento2;
            destination.IdTipologiaPagamento3 = source.idTipologiaPagamento3;
            destination.IdTipologiaPagamento4 = source.idTipologiaPagamento4;
            destination.IdTipologiaPagamento5 = source.idTipologiaPagamento5;
            destination.IdTipologiaPagamento6 = source.idTipologiaPagamento6;
            destination.IdTipoPagamentoBackoffice = source.idTipoPagamentoBackoffice;
            destination.IsFineMese = !string.IsNullOrWhiteSpace(source.ModPag_fm) && source.ModPag_fm.Trim() != "N" && source.ModPag_fm.Trim() != "0";
            return true;
        }

        public DTOTipoPagamento GetById(int id)
        {
            return GetByCondition(x => x.IdPagamento == id).FirstOrDefault();
        }

        public List<DTOTipoPagamento> GetAll()
        {
            return GetByCondition();
        }
    }
}
