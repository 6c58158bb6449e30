using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {
        public override void FillDBfromDTO(DTOCliente source, tabClienti destination)
        {
            destination.IdPagamento = source.IdPagamento ?? destination.IdPagamento;
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;
            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Paese = source.Comune;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Nazione;
            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.Telefono = source.Telefono;
            destination.Telefono2 = source.Telefono2;
            destination.Fax = source.Fax;
            destination.Email = source.EMail;
            destination.MailAmministrazione = source.EMailAmministrazione;
            destination.MailCommerciale = source.EMailCommerciale;
            destination.SitoInternet = source.SitoInternet;
            destination.IdListino = source.IdListino ?? destination.IdListino;
            destination.idProvenienza = source.IdProvenienza;
            destination.Sesso = source.Sesso;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.CodiceCliente = source.ExtCodice;
            destination.ConsensoEmail = source.ConsensoEMail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.ConsensoNotifiche = source.ConsensoNotifiche;
            destination.ConsensoTrattamentoDati = source.ConsensoTrattamentoDati;
            destination.ConsensoTrattamentoDati_DataInizio = source.ConsensoTrattamentoDati_DataInizio;
            destination.ConsensoNotifiche_DataInizio = source.ConsensoNotifiche_DataInizio;
            destination.ConsensoSMS_DataInizio = source.ConsensoSMS_DataInizio;
            destination.ConsensoEMail_DataInizio = source.ConsensoEMail_DataInizio;
            destination.ConsensoTrattamentoDati_DataFine = source.ConsensoTrattamentoDati_DataFine;
            destination.ConsensoNotifiche_DataFine = source.ConsensoNotifiche_DataFine;
            destination.ConsensoSMS_DataFine = source.ConsensoSMS_DataFine;
            destination.ConsensoEMail_DataFine = source.ConsensoEMail_DataFine;
            // A record saved through this service is a customer; the other roles it has stay.
            destination.Cliente = true;
            destination.Fornitore = source.IsFornitore;
            destination.Contatto = source.IsContatto;
            destination.idZona = source.IdZona;
            destination.NoteCliente = source.NoteCliente;
            destination.Valuta = source.Valuta ?? destination.Valuta;
            destination.EmailPec = source.EmailPec;
            destination.CodiceIdentificativo = source.CodiceIdentificativo;
            destination.CodiceUnivocoUfficio = source.CodiceUnivocoUfficio;
            destination.isPubblicaAmministrazione = source.isPubblicaAmministrazione;
            destination.PersonaFisica = source.IsPersonaFisica;
            destination.StatoCliente = source.IsAttivo ? 1 : 0;
            destination.DataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabClienti source, DTOCliente destination)
        {
            destination.Id = source.IdCLiente;
            destination.IdPagamento = source.IdPagamento;
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;
            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Comune = destination.Paese = source.Paese;
            destination.Provincia = source.Provincia;
            destination.Nazione = source.Stato;
            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.Telefono = source.Telefono;
            destination.Telefono2 = source.Telefono2;
            destination.Fax = source.Fax;
            destination.EMail = source.Email;
            destination.EMailAmministrazione = source.MailAmministrazione;
            destination.EMailCommerciale = source.MailCommerciale;
            destination.SitoInternet = source.SitoInternet;
            destination.IdListino = source.IdListino;
            destination.IdProvenienza = source.idProvenienza;
            destination.Sesso = source.Sesso;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.ExtCodice = source.CodiceCliente;
            destination.ConsensoEMail = source.ConsensoEmail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.ConsensoNotifiche = source.ConsensoNotifiche == true;
            destination.ConsensoTrattamentoDati = source.ConsensoTrattamentoDati == true;
            destination.ConsensoTrattamentoDati_DataInizio = source.ConsensoTrattamentoDati_DataInizio;
            destination.ConsensoNotifiche_DataInizio = source.ConsensoNotifiche_DataInizio;
            destination.ConsensoSMS_DataInizio = source.ConsensoSMS_DataInizio;
            destination.ConsensoEMail_DataInizio = source.ConsensoEMail_DataInizio;
            destination.ConsensoTrattamentoDati_DataFine = source.ConsensoTrattamentoDati_DataFine;
            destination.ConsensoNotifiche_DataFine = source.ConsensoNotifiche_DataFine;
            destination.ConsensoSMS_DataFine = source.ConsensoSMS_DataFine;
            destination.ConsensoEMail_DataFine = source.ConsensoEMail_DataFine;
            destination.IsCliente = source.Cliente;
            destination.IsFornitore = source.Fornitore;
            destination.IsContatto = source.Contatto;
            destination.IdZona = source.idZona;
            destination.NoteCliente = source.NoteCliente;
            destination.Valuta = source.Valuta;
            destination.EmailPec = source.EmailPec;
            destination.CodiceIdentificativo = source.CodiceIdentificativo;
            destination.CodiceUnivocoUfficio = source.CodiceUnivocoUfficio;
            destination.isPubblicaAmministrazione = source.isPubblicaAmministrazione == true;
            destination.IsPersonaFisica = source.PersonaFisica == true;
            destination.IsAttivo = source.StatoCliente != 0;
            destination.DTODestinazioni = _destinazioneSvr.GetByCondition(x => x.idCliente == source.IdCLiente);
            return true;
        }

        /// <summary>
        /// Defaults of a new customer: the default price list unless the DTO names one, the
        /// standard payment, no discounts.
        /// </summary>
        private void AssegnaValoriDefault(tabClienti origine, DTOCliente dtoCliente)
        {
            using (var dbContext = GetVelroVelModelContext())
            {
                origine.IdListino = dtoCliente.IdListino ?? dbContext.TabTipoListini
                    .Where(a => a.predefinito == true)
                    .Select(a => a.IdListino)
                    .FirstOrDefault();
                origine.IdPagamento = 18;
                origine.IdConto = -1;
                origine.DataCreaz = DateTime.Now;
                origine.DataAgg = DateTime.Now;
                origine.Sconto1 = 0;
                origine.Sconto2 = 0;
                origine.Sconto3 = 0;
                origine.Sconto4 = 0;
                origine.scontoListini = 1;
                origine.idStatoCliente = -1;
                origine.PersonaFisica = false;
                origine.idLingua = 1;
                origine.Valuta = "€";
            }
        }

        /// <summary>
        /// The customer records that match the criteria of the search (see GettabClientiByDTO).
        /// </summary>
        private List<tabClienti> GetTabClientiByDTOSerach(DTOSearchCliente dtoSearch)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                return GettabClientiByDTO(ctx, dtoSearch).ToList();
            }
        }

        /// <summary>
        /// One row per customer/destination pair whose customer exists: the customer with the
        /// address of the destination, or the customer's own address when the destination is
        /// unknown (-1).
        /// </summary>
        public List<DTOClienteDestinazioneView> GetClientiDestinazioni(List<DTOClienteDestinazione> clientiDestinazioni)
        {
            var idClienti = clientiDestinazioni.Select(x => x.IdCliente).Distinct().ToList();
            var idDestinazioni = clientiDestinazioni.Select(x => x.IdDestinazione).Distinct().ToList();
            using (var ctx = GetVelroVelModelContext())
            {
                var clienti = ctx.tabClienti.Where(x => idClienti.Contains(x.IdCLiente)).ToDictionary(x => x.IdCLiente);
                var destinazioni = ctx.tabDestinazioni.Where(x => idDestinazioni.Contains(x.idDestinazione)).ToDictionary(x => x.idDestinazione);
                return clientiDestinazioni.Where(x => clienti.ContainsKey(x.IdCliente)).Select(x =>
                {
                    var cli = clienti[x.IdCliente];
                    tabDestinazioni dest;
                    if (!destinazioni.TryGetValue(x.IdDestinazione, out dest))
                        return new DTOClienteDestinazioneView
                        {
                            IdCliente = x.IdCliente, IdDestinazione = x.IdDestinazione, RagioneSociale = cli.RagioneSociale1,
                            Indirizzo = cli.Indirizzo, Civico = cli.Civico, CAP = cli.CAP, Citta = cli.Paese,
                            Provincia = cli.Provincia, Nazione = cli.Stato, Telefono = cli.Telefono, Email = cli.Email
                        };
                    return new DTOClienteDestinazioneView
                    {
                        IdCliente = x.IdCliente, IdDestinazione = x.IdDestinazione, RagioneSociale = dest.RagioneSociale ?? cli.RagioneSociale1,
                        Indirizzo = dest.Indirizzo, Civico = dest.Civico, CAP = dest.CAP, Citta = dest.Citta,
                        Provincia = dest.Provincia, Nazione = dest.Stato, Telefono = dest.Telefono ?? cli.Telefono, Email = cli.Email
                    };
                }).ToList();
            }
        }

        /// <summary>
        /// The customer that stands for a warehouse (tabMagazzini.idcliente); null when none.
        /// </summary>
        public DTOCliente GetByIdMagazzino(int idMagazzino)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                var idCliente = ctx.tabMagazzini.Where(x => x.IdMagazzino == idMagazzino).Select(x => x.idcliente).FirstOrDefault();
                return idCliente == null ? null : GetCliOrContOrFornById(idCliente.Value);
            }
        }
    }
}
