using System;
using System.Linq;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public partial class FatturaService
    {
        /// <summary>
        /// The customer's exposure: the unsettled part of the due dates of its invoices, split into
        /// those not yet due (to collect) and those past due (to be paid); totaleCrediti is their sum.
        /// </summary>
        public void GetEsposizioneCliente(int idCliente, out decimal totaleCrediti, VelroVelModelContext context, out decimal totaleScadenzeDaIncassare, out decimal totaleScadenzeDaPagare)
        {
            var oggi = DateTime.Today;
            var aperte = (from s in context.tabScadenzePagamenti
                          join f in context.tabTestateFatture on s.IdTestata equals f.IdTestata
                          where f.IdCliente == idCliente && !s.SaldatoPagamento
                          select new { s.DataPagamento, s.ImportoPagamento, s.ImportoPagato }).ToList();
            totaleScadenzeDaIncassare = aperte.Where(x => x.DataPagamento >= oggi).Sum(x => x.ImportoPagamento - (decimal)(x.ImportoPagato ?? 0));
            totaleScadenzeDaPagare = aperte.Where(x => x.DataPagamento < oggi).Sum(x => x.ImportoPagamento - (decimal)(x.ImportoPagato ?? 0));
            totaleCrediti = totaleScadenzeDaIncassare + totaleScadenzeDaPagare;
        }
    }
}
