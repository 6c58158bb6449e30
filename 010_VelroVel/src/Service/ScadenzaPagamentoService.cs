using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.ScadenzaPagamento;

namespace VelroVel.Service
{
    /// <summary>
    /// Due dates of documents (tabScadenzePagamenti), computed from the payment terms.
    /// </summary>
    public class ScadenzaPagamentoService : BaseService<DTOScadenzaPagamento, tabScadenzePagamenti, ScadenzaPagamentoContext>
    {
        public ScadenzaPagamentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public ScadenzaPagamentoService(OptionManagerIdentifier optionManagerIdentifier, ScadenzaPagamentoContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOScadenzaPagamento source, tabScadenzePagamenti destination)
        {
            destination.ID = source.Id;
            destination.IdTestata = source.IdTestata;
            destination.IdPagamento = source.IdPagamento;
            destination.DataPagamento = source.DataPagamento;
            destination.ImportoPagamento = source.ImportoPagamento;
            destination.SaldatoPagamento = source.SaldatoPagamento;
            destination.RifPagamento = source.RifPagamento;
            destination.RifRiba = source.RifRiba;
            destination.ImportoPagato = source.ImportoPagato;
            destination.dataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.IdPrimaNota = source.IdPrimaNota;
            destination.isCliente = source.IsCliente;
            destination.isFornitore = source.IsFornitore;
            destination.idTipologiaPagamento = source.IdTipologiaPagamento;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType;
        }

        public override bool FillDTOfromDB(tabScadenzePagamenti source, DTOScadenzaPagamento destination)
        {
            destination.Id = source.ID;
            destination.IdTestata = source.IdTestata;
            destination.IdPagamento = source.IdPagamento;
            destination.DataPagamento = source.DataPagamento;
            destination.ImportoPagamento = source.ImportoPagamento;
            destination.SaldatoPagamento = source.SaldatoPagamento;
            destination.RifPagamento = source.RifPagamento;
            destination.RifRiba = source.RifRiba;
            destination.ImportoPagato = source.ImportoPagato;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IdPrimaNota = source.IdPrimaNota;
            destination.IsCliente = source.isCliente;
            destination.IsFornitore = source.isFornitore;
            destination.IdTipologiaPagamento = source.idTipologiaPagamento;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType;
            return true;
        }

        public DTOScadenzaPagamento GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// The due dates of a document of the given total under its payment terms: one per
        /// instalment (days ModPag_dsc1..6 after the start date, share ModPag_psc1..6 percent),
        /// moved to the end of the month when the terms say so and then by GgSpostamento days;
        /// the last instalment takes the rounding rest. Terms without instalments give one due date.
        /// </summary>
        public List<DTOScadenzaPagamento> GetByDTOScadenzaPagamentoPerTipoDocumento(DTOScadenzaPagamentoPerTipoDocumento dtoInput)
        {
            var result = new List<DTOScadenzaPagamento>();
            if (dtoInput?.IdTipoPagamento == null)
                return result;

            var tipoPagamento = new TipoPagamentoService(OptionManagerIdentifier).GetById(dtoInput.IdTipoPagamento.Value);
            if (tipoPagamento == null)
                return result;

            var decorrenza = (dtoInput.DataDecorrenzaPagamento ?? DateTime.Now).Date;
            var totale = Convert.ToDecimal(dtoInput.TotaleImporto ?? 0);
            var rate = new[]
            {
                new { Giorni = tipoPagamento.ModPag_dsc1, Perc = tipoPagamento.ModPag_psc1, Tipologia = tipoPagamento.IdTipologiaPagamento1 },
                new { Giorni = tipoPagamento.ModPag_dsc2, Perc = tipoPagamento.ModPag_psc2, Tipologia = tipoPagamento.IdTipologiaPagamento2 },
                new { Giorni = tipoPagamento.ModPag_dsc3, Perc = tipoPagamento.ModPag_psc3, Tipologia = tipoPagamento.IdTipologiaPagamento3 },
                new { Giorni = tipoPagamento.ModPag_dsc4, Perc = tipoPagamento.ModPag_psc4, Tipologia = tipoPagamento.IdTipologiaPagamento4 },
                new { Giorni = tipoPagamento.ModPag_dsc5, Perc = tipoPagamento.ModPag_psc5, Tipologia = tipoPagamento.IdTipologiaPagamento5 },
                new { Giorni = tipoPagamento.ModPag_dsc6, Perc = tipoPagamento.ModPag_psc6, Tipologia = tipoPagamento.IdTipologiaPagamento6 },
            }.Where(x => (x.Perc ?? 0) > 0).ToList();

            if (!rate.Any())
                rate.Add(new { Giorni = (int?)0, Perc = (double?)100, Tipologia = tipoPagamento.IdTipologiaPagamento });

            decimal assegnato = 0;
            for (int i = 0; i < rate.Count; i++)
            {
                var data = decorrenza.AddDays(rate[i].Giorni ?? 0);
                if (tipoPagamento.IsFineMese)
                    data = new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
                data = data.AddDays(tipoPagamento.GgSpostamento ?? 0);

                var importo = i == rate.Count - 1
                    ? totale - assegnato
                    : Math.Round(totale * Convert.ToDecimal(rate[i].Perc.Value) / 100, 2);
                assegnato += importo;

                result.Add(new DTOScadenzaPagamento
                {
                    IdTestata = dtoInput.IdTestata,
                    IdPagamento = tipoPagamento.IdPagamento,
                    DataPagamento = data,
                    ImportoPagamento = importo,
                    SaldatoPagamento = tipoPagamento.SaldaScadenza == true,
                    ImportoPagato = 0,
                    UtenteUltimoAccesso = dtoInput.UtenteUltimoAccesso,
                    IsCliente = dtoInput.TipoDocumentoScadenze == EnumeratoriDTO.EnumTipoDocumentoScadenze.TipoDocumentoScadenze_FatturaVendita,
                    IdTipologiaPagamento = rate[i].Tipologia,
                    Ingenico_AuthCode = dtoInput.Ingenico_AuthCode,
                    Ingenico_Ticket = dtoInput.Ingenico_Ticket,
                    Ingenico_CardType = dtoInput.Ingenico_CardType
                });
            }
            return result;
        }

        /// <summary>
        /// Replaces the due dates of the document idTestata with the ones given.
        /// </summary>
        public void UpdateScadenzePagamento(List<DTOScadenzaPagamento> scadenze, int idTestata)
        {
            using (var context = GetVelroVelModelContext())
            {
                context.tabScadenzePagamenti.RemoveRange(context.tabScadenzePagamenti.Where(x => x.IdTestata == idTestata));
                foreach (var scadenza in scadenze)
                {
                    scadenza.IdTestata = idTestata;
                    var dbEntity = new tabScadenzePagamenti();
                    context.tabScadenzePagamenti.Add(dbEntity);
                    scadenza.Id = context.GetNewId("dbo", "tabScadenzePagamenti", "ID");
                    FillDBfromDTO(scadenza, dbEntity);
                }
                context.SaveChanges();
            }
        }
    }
}
