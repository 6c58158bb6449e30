/*
 * Builds the customer search rows: each given tabClienti entity is left-joined in memory with its
 * lookup tables (zone, payment terms, sector, account, category, agent, linked customer, profile
 * state, origin) and flattened into a DTOViewClienteRicercaCliente holding display descriptions
 * instead of ids.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Net.Mail;
using System.Data.OleDb;
using LinqKit;
using log4net;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService, IService<DTOCliente>
    {
    

        /// <summary>
        /// Because tclienti is an IEnumerable, the whole query runs as LINQ to Objects, so each
        /// joined table from the context is enumerated in full rather than filtered in SQL.
        /// </summary>
        private List<DTOViewClienteRicercaCliente> GetDTOViewClienteRicercaCliente(IEnumerable<tabClienti> tclienti)
        {
            List<DTOViewClienteRicercaCliente> cl = null;
            // The context must stay open until the query is materialized, since the joins read its
            // tables lazily.
            using (var ctx = GetVelroVelModelContext())
            {
                //perchè uso la linj invece di linq2sql, perchè nella linq2sql non posso usare la defaultifempty
                var mm =
                    from clx in tclienti
                    join ctz in ctx.tabZone on clx.idZona equals ctz.IdZona into tz
                    from z in tz.DefaultIfEmpty()
                    join ctp in ctx.tabTipoPagamenti on clx.IdPagamento equals ctp.IdPagamento into tp
                    from p in tp.DefaultIfEmpty()
                    join cta in ctx.tabAttivita on clx.idAttivita equals cta.IdAttivita into ta
                    from a in ta.DefaultIfEmpty()
                    join ctcnt in ctx.tabConti on clx.IdConto equals ctcnt.ID into tctcnt
                    from t in tctcnt.DefaultIfEmpty()
                    join ctcat in ctx.tabCategorieAttivita on clx.idCategoriaAttivita equals ctcat.IdCategoriaAttivita into tc
                    from c in tc.DefaultIfEmpty()
                    join ctpp in ctx.tabPersonale on clx.IdAgente equals ctpp.Id into tctpp
                    from pp in tctpp.DefaultIfEmpty()
                    join ctcas in ctx.tabClienti on clx.idClienteRiferimento equals ctcas.IdCLiente into tctcas
                    from cas in tctcas.DefaultIfEmpty()
                    join ctps in ctx.tabStatoClienti on clx.idStatoCliente equals ctps.id into tctps
                    from ps in tctps.DefaultIfEmpty()
                    join ctprov in ctx.TabProvenienza on clx.idProvenienza equals ctprov.idProvenienza into tctprov
                    from prov in tctprov.DefaultIfEmpty()
                    select new DTOViewClienteRicercaCliente()
                    {
                        // The from…DefaultIfEmpty clauses keep a customer with no match, but
                        // several matching lookup rows multiply it: two tabZone rows with the same
                        // IdZona yield two result rows for one customer.
                        IdCliente = clx.IdCLiente,
                        Tipo = (clx.Cliente ? " Cli " : " ") + (clx.Contatto ? " Cont " : "") + (clx.Fornitore ? " Forn " : ""),
                        RagioneSociale1 = clx.RagioneSociale1,
                        RagioneSociale2 = clx.RagioneSociale2,
                        Indirizzo = clx.Indirizzo,
                        CAP = clx.CAP,
                        Citta = clx.Paese,
                        Provincia = clx.Provincia,
                        Referente = clx.Riferimento,
                        Zona = tz.Select(x => x.Descrizione).FirstOrDefault(),
                        Telefono = clx.Telefono,
                        Telefono2 = clx.Telefono2,
                        Fax = clx.Fax,
                        EMail = clx.Email,
                        Sito = clx.SitoInternet,
                        PartitaIva = clx.PartitaIva,
                        CodiceFiscale = clx.CodiceFiscale,
                        CondizioniPag = tp.Select(x => x.DescrizionePagamento).FirstOrDefault(),
                        Settore = ta.Select(x => x.Descrizione).FirstOrDefault(),
                        PianoDeiConti = tctcnt.Select(x => x.Conto).FirstOrDefault(),
                        Categoria = tc.Select(x => x.descrizione).FirstOrDefault(),
                        ConOfferta = clx.isOfferta == null ? false : clx.isOfferta.Value,
                        Agente = tctpp.Select(x => x.Nome + " " + x.Cognome).FirstOrDefault(),
                        Provenienza = tctprov.Select(x => x.Descrizione).FirstOrDefault(),
                        Stato = clx.Stato,
                        AllaCA = clx.fraseCortesia,
                        MailCommerciale = clx.MailCommerciale,
                        MailAmministrazione = clx.MailAmministrazione,
                        ClienteAssociato = tctcas.Select(x => x.RagioneSociale1).FirstOrDefault(),
                        StatoProfilo = tctps.Select(x => x.Descrizione).FirstOrDefault(),
                    };

                // ToList forces execution inside the using block; returning the deferred query
                // would enumerate the context after it is disposed.
                cl = mm.ToList();
            }
            // The result is never null here, since ToList returns an empty list when tclienti is
            // empty.
            return cl;
        }

    }
}
