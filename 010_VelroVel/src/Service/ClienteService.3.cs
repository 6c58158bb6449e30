/*
 * Builds a filter over tabClienti from whichever fields of a search DTO are filled in and returns
 * it as an unexecuted Entity Framework query. Each set criterion adds one AND term, and phone and
 * e-mail each add a single OR group over several columns. The same phone and e-mail text is also
 * collected into a separate predicate over tabContatti. A loyalty-card code adds an inner join on
 * card records, and the contact predicate is applied through a left join.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {
        public IQueryable<tabClienti> GettabClientiByDTO(VelroVelModelContext ctx, DTORicercaCliente DTORicerca)
        {
            var cPredicate = PredicateBuilder.New<tabContatti>();
            var clientiPredicate = PredicateBuilder.New<tabClienti>();
            // Seeding with an always-true term means the predicate still matches every row when no
            // criterion below adds anything.
            clientiPredicate = clientiPredicate.And(x => true);

            // A null DTO returns the whole table unfiltered, and the predicates built above go
            // unused.
            if (DTORicerca == null)
            {
                return ctx.tabClienti;
            }

            if (DTORicerca.CodiceCliente.HasValue)       // idCliente  1
            {
                // A zero or negative code adds no filter, so a code of 0 means any client.
                if (DTORicerca.CodiceCliente.Value > 0)
                {
                    clientiPredicate = clientiPredicate.And(x => x.IdCLiente == DTORicerca.CodiceCliente.Value);
                }
            }
            if (!String.IsNullOrEmpty(DTORicerca.Indirizzo))        // indirizzo 1
            {
                clientiPredicate = clientiPredicate.And(cli => cli.Indirizzo.Contains(DTORicerca.Indirizzo));
            }
            if (!String.IsNullOrEmpty(DTORicerca.RagioneSociale1))    // ragioneSociale1 1
            {
                clientiPredicate = clientiPredicate.And(cli => cli.RagioneSociale1.Contains(DTORicerca.RagioneSociale1));
            }
            if (!String.IsNullOrEmpty(DTORicerca.RagioneSociale2))    // ragioneSociale2 1
            {
                clientiPredicate = clientiPredicate.And(cli => cli.RagioneSociale2.Contains(DTORicerca.RagioneSociale2));
            }
            // The three phone columns are ORed and then ANDed as one term, so "0612" matches a
            // client when any one of Telefono, Telefono2 or Fax contains it.
            if (!String.IsNullOrEmpty(DTORicerca.Telefono))   //telefono    2
            {
                var telPredicate = PredicateBuilder.New<tabClienti>();
                telPredicate = telPredicate.Or(x => x.Telefono.Contains(DTORicerca.Telefono));
                telPredicate = telPredicate.Or(x => x.Telefono2.Contains(DTORicerca.Telefono));
                telPredicate = telPredicate.Or(x => x.Fax.Contains(DTORicerca.Telefono));

                clientiPredicate = clientiPredicate.And(telPredicate);

                // The same text is also ORed over the contact's mobile, fax and phone columns for
                // the contact join below.
                cPredicate = cPredicate.Or(x => x.Cellulare.Contains(DTORicerca.Telefono));
                cPredicate = cPredicate.Or(x => x.Fax.Contains(DTORicerca.Telefono));
                cPredicate = cPredicate.Or(x => x.Telefono.Contains(DTORicerca.Telefono));
            }
            // The three mail columns form one OR group in the same way, and the contact predicate
            // gains a match on the contact's Email.
            if (!String.IsNullOrEmpty(DTORicerca.Mail))       //e-mail     2
            {
                var mailPredicate = PredicateBuilder.New<tabClienti>();
                mailPredicate = mailPredicate.Or(x => x.Email.Contains(DTORicerca.Mail));
                mailPredicate = mailPredicate.Or(x => x.MailAmministrazione.Contains(DTORicerca.Mail));
                mailPredicate = mailPredicate.Or(x => x.MailCommerciale.Contains(DTORicerca.Mail));

                clientiPredicate = clientiPredicate.And(mailPredicate);

                cPredicate = cPredicate.Or(x => x.Email.Contains(DTORicerca.Mail));
            }
            if (!String.IsNullOrEmpty(DTORicerca.PartitaIVA))       //piva + cf    1
            {
                // One input value is tested against both the VAT number and the tax code, and
                // either column matching is enough.
                clientiPredicate = clientiPredicate.And(x => (x.PartitaIva.Contains(DTORicerca.PartitaIVA) || x.CodiceFiscale.Contains(DTORicerca.PartitaIVA)));
            }
            if (!String.IsNullOrEmpty(DTORicerca.CAP))          //cap 1
            {
                clientiPredicate = clientiPredicate.And(x => x.CAP.Contains(DTORicerca.CAP));
            }
            if (!String.IsNullOrEmpty(DTORicerca.Provincia))  //codiceProvincia            1 
            {
                clientiPredicate = clientiPredicate.And(x => x.Provincia.Contains(DTORicerca.Provincia));
            }
            if (!String.IsNullOrEmpty(DTORicerca.Nazione))  // codiceNazione   1
            {
                clientiPredicate = clientiPredicate.And(x => x.Stato.Contains(DTORicerca.Nazione));
            }
            if (DTORicerca.isRicercaInProfiliAttivi)   //isRicercaInProfiliAttivi 1   
            {
                // Only clients whose StatoCliente equals 1 are kept.
                clientiPredicate = clientiPredicate.And(x => x.StatoCliente == 1);
            }
            // These flags are ANDed, so setting both IsCliente and IsFornitore keeps only records
            // with both true, and a false flag filters nothing.
            if (DTORicerca.IsCliente)     // isCliente  1
            {
                clientiPredicate = clientiPredicate.And(x => x.Cliente);
            }
            if (DTORicerca.IsContatto) // isContatto  1
            {
                clientiPredicate = clientiPredicate.And(x => x.Contatto);
            }
            if (DTORicerca.IsFornitore) // isFornitore 1
            {
                clientiPredicate = clientiPredicate.And(x => x.Fornitore);
            }
            // The query is not run here, because Where on an IQueryable only composes the
            // expression.
            IQueryable<tabClienti> items = ctx.tabClienti.Where(clientiPredicate);
            if (!String.IsNullOrEmpty(DTORicerca.CodiceFidelity))
            {
                // This is an inner join, so only clients with a card whose code contains the text
                // remain, and each appears once per matching card.
                items = items.Join(ctx.tabFidelity_Tessere.Where(x => x.CodiceTessera.Contains(DTORicerca.CodiceFidelity)),
                          cli => cli.IdCLiente,
                          fidelity => fidelity.idCliente,
                          (cli, fidelity) => cli);
            }
            if (cPredicate.Parameters.Any()) //3 - ricerca in contatti
            {
                // This is a left join through DefaultIfEmpty, so a client with no matching contact
                // still appears once, and one with two matching contacts appears twice.
                items = items.GroupJoin(
                          ctx.tabContatti.Where(cPredicate),
                          cli => cli.IdCLiente,
                          contatti => contatti.IdCliente,
                          (cli, cts) => new { cli = cli, cts = cts })
                      .SelectMany(
                          x => x.cts.DefaultIfEmpty(), (x, contatti) => x.cli );
            }
            
            // The caller must enumerate the returned query while ctx is still open.
            return items;
        }   
    }
}
