/*
 * Turns a set of customer records into search-screen rows by looking up each record's descriptive
 * values in the lookup tables of a freshly opened model context. Every lookup is an optional left
 * join, so a customer whose code matches nothing still yields a row, with that column left null.
 * The context is opened and disposed within the one private method, and the rows are fully built
 * before it closes.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Dynamic;
using LinqKit;
using System.Data.Entity;
using System.Data;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente,tabClienti,GenericContext>, IClienteService
    {
        /// <summary>
        /// Crea la lista di DTOViewClienteRicercaCliente
        /// </summary>
        /// <param name="tclienti">List of Clienti</param>
        /// <returns>List of DTOViewClienteRicercaCliente</returns>
        private List<DTOViewClienteRicercaCliente> GetDTOViewClienteRicercaCliente(IEnumerable<tabClienti> tclienti)
        {
            // The context must stay open until the rows are built; ToList at the end of the query
            // does that before the using block disposes it.
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // Because tclienti is an IEnumerable, these joins run as in-memory LINQ to
                // Objects, enumerating each lookup table from the context. Each description is
                // read from its join group with Select(...).FirstOrDefault(), so no match gives
                // null and several matches give the first one. The DefaultIfEmpty clauses still
                // multiply rows, though: if a customer's zone code matched two zone rows, that
                // customer would appear twice, both rows showing the first zone's description.
                return (from cli in tclienti
                        join zone in context.tabZone on cli.idZona equals zone.IdZona into cts
                        from ct in cts.DefaultIfEmpty()
                        join pag in context.tabTipoPagamenti on cli.IdPagamento equals pag.IdPagamento into ctp
                        from pg in ctp.DefaultIfEmpty()
                        join attivita in context.tabAttivita on cli.idAttivita equals attivita.IdAttivita into cta
                        from atti in cta.DefaultIfEmpty()
                        join conti in context.tabConti on cli.IdConto equals conti.ID into ctc
                        from cont in ctc.DefaultIfEmpty()
                        join categorieattivita in context.tabCategorieAttivita on cli.idCategoriaAttivita equals categorieattivita.IdCategoriaAttivita into ctca
                        from catatt in ctca.DefaultIfEmpty()
                        join personale in context.tabPersonale on cli.IdAgente equals personale.Id into ctpp
                        from agn in ctpp.DefaultIfEmpty()
                        join clienteassociato in context.tabClienti on cli.idClienteRiferimento equals clienteassociato.IdCLiente into ctcas
                        from ca in ctcas.DefaultIfEmpty()
                        join statocli in context.tabStatoClienti on cli.idStatoCliente equals statocli.id into ctps
                        from sc in ctps.DefaultIfEmpty()
                        join provenienza in context.TabProvenienza on cli.idProvenienza equals provenienza.idProvenienza into ctprov
                        from prov in ctprov.DefaultIfEmpty()
                        select new DTOViewClienteRicercaCliente
                        {
                            // Tipo joins padded labels for each flag that is set. For example,
                            // Cliente and Fornitore true with Contatto false gives " Cli " + "" +
                            // " Forn ", which is " Cli  Forn ". With only Contatto true it gives "
                            // Cont ", because the Cliente branch contributes a single space. A
                            // null isOfferta becomes false in ConOfferta, and Agente joins first
                            // and last name with one space.
                            IdCliente = cli.IdCLiente,
                            Tipo = (cli.Cliente? " Cli " : " ") + (cli.Contatto ? " Cont " : "") + (cli.Fornitore ? " Forn " : ""),
                            RagioneSociale1 = cli.RagioneSociale1,
                            RagioneSociale2 = cli.RagioneSociale2,
                            Indirizzo = cli.Indirizzo,
                            CAP = cli.CAP,
                            Citta = cli.Paese,
                            Provincia = cli.Provincia,
                            Referente = cli.Riferimento,
                            Telefono = cli.Telefono,
                            Telefono2 = cli.Telefono2,
                            Fax = cli.Fax,
                            Zona = cts.Select(x=>x.Descrizione).FirstOrDefault(),
                            PartitaIva = cli.PartitaIva,
                            CodiceFiscale = cli.CodiceFiscale,
                            CondizioniPag = ctp.Select(x=>x.DescrizionePagamento).FirstOrDefault(),
                            EMail = cli.Email,
                            Sito = cli.SitoInternet,
                            Settore = cta.Select(x=>x.Descrizione).FirstOrDefault(),
                            ConOfferta = cli.isOfferta ?? false,
                            PianoDeiConti = ctc.Select(x=>x.Conto).FirstOrDefault(),
                            Categoria = ctca.Select(x=>x.descrizione).FirstOrDefault(),
                            Agente = ctpp.Select(x => x.Nome + " " + x.Cognome).FirstOrDefault(),
                            Provenienza = ctprov.Select(x=>x.Descrizione).FirstOrDefault(),
                            Stato = cli.Stato,
                            AllaCA = cli.fraseCortesia,
                            MailCommerciale = cli.MailCommerciale,
                            MailAmministrazione = cli.MailAmministrazione,
                            ClienteAssociato = ctcas.Select(x=>x.RagioneSociale1).FirstOrDefault(),
                            StatoProfilo = ctps.Select(x => x.Descrizione).FirstOrDefault()
                        }).ToList();
            }
        }
    }
}
