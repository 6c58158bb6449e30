/*
 * Builds a deferred, filtered query over client records from an optional search DTO. Each
 * filled-in DTO field adds a condition to one LinqKit predicate on tabClienti, and all these
 * conditions are joined with AND. Phone and mail values also go into a second OR predicate on
 * tabContatti, which is applied later through a join. A fidelity-card code, when given, narrows
 * the result with an inner join on tabFidelity_Tessere. The returned IQueryable is not run here,
 * so the caller's context must still be alive when it is enumerated.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Linq;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {
        /// <summary>
        /// Text filters use Contains, so they match substrings; the database collation decides
        /// whether case matters.
        /// </summary>
        public IQueryable<tabClienti> GettabClientiByDTO(VelroVelModelContext ctx, DTORicercaCliente DTORicerca)
        {



            var predicatePadre = PredicateBuilder.New<tabContatti>();
            var predicateFiglio = PredicateBuilder.New<tabClienti>();
            // Seeds the builder with an always-true term, so each later And narrows down from
            // "every client", and a DTO with no filters matches the whole table.
            predicateFiglio = predicateFiglio.And(x => true);
            // A null DTO returns the whole table with no filter.
            if (DTORicerca == null)
            {
                return ctx.tabClienti;
            }


            if (DTORicerca.CodiceCliente.HasValue)
            {
                // Zero or negative codes are treated as not set and add no filter.
                if (DTORicerca.CodiceCliente.Value > 0)
                {

                    predicateFiglio = predicateFiglio.And(x => x.IdCLiente == DTORicerca.CodiceCliente.Value); ;
                }
            }

        
            if (!String.IsNullOrEmpty(DTORicerca.Indirizzo))
            {
                predicateFiglio = predicateFiglio.And(cli => cli.Indirizzo.Contains(DTORicerca.Indirizzo));
            }
            if (!String.IsNullOrEmpty(DTORicerca.RagioneSociale1))
            {
                predicateFiglio = predicateFiglio.And(cli => cli.RagioneSociale1.Contains(DTORicerca.RagioneSociale1));
            }
            if (!String.IsNullOrEmpty(DTORicerca.RagioneSociale2))
            {
                predicateFiglio = predicateFiglio.And(cli => cli.RagioneSociale2.Contains(DTORicerca.RagioneSociale2));
            }

            if (!String.IsNullOrEmpty(DTORicerca.Telefono))
            {
              
                // Within the phone group the fields are joined with OR, and the group is then
                // ANDed as one term; e.g. "0471" matches a client if any of Telefono, Telefono2 or
                // Fax contains it.
                var predicatePadreTelefono= PredicateBuilder.New<tabClienti>();
                predicatePadreTelefono = predicatePadreTelefono.Or(x => x.Telefono.Contains(DTORicerca.Telefono));
                predicatePadreTelefono = predicatePadreTelefono.Or(x => x.Telefono2.Contains(DTORicerca.Telefono));
                predicatePadreTelefono = predicatePadreTelefono.Or(x => x.Fax.Contains(DTORicerca.Telefono));
                predicateFiglio = predicateFiglio.And(predicatePadreTelefono);

                // The same phone value is collected as OR terms on the contact table; these are
                // used only by the contacts join further down.
                predicatePadre = predicatePadre.Or(x => x.Cellulare.Contains(DTORicerca.Telefono));
                predicatePadre = predicatePadre.Or(x => x.Fax.Contains(DTORicerca.Telefono));
                predicatePadre = predicatePadre.Or(x => x.Telefono.Contains(DTORicerca.Telefono));
              
            }
            if (!String.IsNullOrEmpty(DTORicerca.Mail))
            {
              
                // Same pattern as phone: any one of the three client mail fields may match, and
                // the contact table gets its own Email term.
                var predicatePadreMail = PredicateBuilder.New<tabClienti>();
                predicatePadreMail = predicatePadreMail.Or(x => x.Email.Contains(DTORicerca.Mail));
                predicatePadreMail = predicatePadreMail.Or(x => x.MailAmministrazione.Contains(DTORicerca.Mail));
                predicatePadreMail = predicatePadreMail.Or(x => x.MailCommerciale.Contains(DTORicerca.Mail));
                predicateFiglio = predicateFiglio.And(predicatePadreMail);
                predicatePadre = predicatePadre.Or(x => x.Email.Contains(DTORicerca.Mail));
           
            }

            if (!String.IsNullOrEmpty(DTORicerca.PartitaIVA))
            {
                predicateFiglio = predicateFiglio.And(x => x.PartitaIva.Contains(DTORicerca.PartitaIVA) || x.CodiceFiscale.Contains(DTORicerca.PartitaIVA));
            }

            if (!String.IsNullOrEmpty(DTORicerca.CAP))
            {
                predicateFiglio = predicateFiglio.And(x => x.CAP.Contains(DTORicerca.CAP));
            }

            if (!String.IsNullOrEmpty(DTORicerca.Provincia))
            {
                predicateFiglio = predicateFiglio.And(x => x.CAP.Contains(DTORicerca.Provincia));
            }

            if (!String.IsNullOrEmpty(DTORicerca.Nazione))
            {
                predicateFiglio = predicateFiglio.And(x => x.Stato.Contains(DTORicerca.Nazione));
            }

            if (DTORicerca.isRicercaInProfiliAttivi)
            {
                predicateFiglio = predicateFiglio.And(x => x.StatoCliente == ((int)StatiCliente.Attivo));
            }

            if (DTORicerca.IsCliente)
            {
                predicateFiglio = predicateFiglio.And(x => x.Cliente == true);
            }
            if (DTORicerca.IsContatto)
            {
                predicateFiglio = predicateFiglio.And(x => x.Contatto == true);
            }
            if (DTORicerca.IsFornitore)
            {
                predicateFiglio = predicateFiglio.And(x => x.Fornitore == true);
            }

            // Only query composition happens here; nothing is sent to the database yet.
            var ris = from cli in ctx.tabClienti.Where(predicateFiglio)
                     
                      select cli;

            if (!String.IsNullOrEmpty(DTORicerca.CodiceFidelity))
            {
                // Inner join: only clients with at least one card whose code contains the value
                // are kept, and each match yields one row.
                ris = ris.Join(ctx.tabFidelity_Tessere.Where(x=>x.CodiceTessera.Contains(DTORicerca.CodiceFidelity)), cli => cli.IdCLiente, fidelity => fidelity.idCliente, (cli, fidelity) => cli);
            }
          
            if (predicatePadre.Parameters.Any())//vuol dire che ci sono filtri a livello di telefoni e mail
            {
                // Left join on client id with the contacts that pass the phone/mail predicate;
                // DefaultIfEmpty keeps clients with no matching contact, and the projection
                // returns only the client.
                ris = from cli in ris
                      join contatti in ctx.tabContatti.Where(predicatePadre)
                      on cli.IdCLiente equals contatti.IdCliente into cts
                      from contatti in cts.DefaultIfEmpty()
                      select cli;

            }
            return ris;
           
        }
    }
}
