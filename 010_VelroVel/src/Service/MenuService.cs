/*
 * Loads menu headers and turns each one into a menu DTO with its details and, if needed, its
 * rules. FillDTOfromDB sets the menu type and chooses the pricing mode from nullable flags. It
 * turns off an active menu when AreaCompetenzaService rejects it for the stored client id. It then
 * opens one context for the active dish rows in button order. For controlled menus it opens a
 * second context for the rules, whose category group is looked up through GruppoCategoriaService,
 * one query per rule. Each constructor creates its own helper services from the same options
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class MenuService : BaseService<DTOMenu, PIZ_tabTestateStampaMenu, GenericContext>, IMenuService
    {
        /// <summary>
        /// Only the constructor taking ClientId sets this. After the other two it stays null, and
        /// that null is what FillDTOfromDB passes to the competence check.
        /// </summary>
        string _ClientId;

        /// <summary>
        /// Built in every constructor and never shared with the context given to the base, so rule
        /// lookups run on the helper's own context.
        /// </summary>
        GruppoCategoriaService _sGruppoCategoria { get; }
        AreaCompetenzaService _areaCompetenzaService { get; }

        public MenuService(OptionManagerIdentifier optionManagerIdentifier, string ClientId) : base(optionManagerIdentifier)
        {
            _sGruppoCategoria = new GruppoCategoriaService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
            _ClientId = ClientId;
        }
        public MenuService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _sGruppoCategoria = new GruppoCategoriaService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Only the base uses tcontext. The helper services still create their own.
        /// </summary>
        public MenuService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _sGruppoCategoria = new GruppoCategoriaService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
        }

        #region INTERFACCIA

        public int? Insert(DTOMenu dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOMenu dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOMenu GetById(int id)
        {
            throw new NotImplementedException();
        }

       
        public List<DTOMenu> GetAll()
        {
            // A null condition passes no filter. Each returned menu is built through
            // FillDTOfromDB, so each one runs the detail, rule and competence queries.
            List<DTOMenu> risultato = GetByCondition(null);
            return risultato;
        }
        #endregion

        #region private functions

        /// <summary>
        /// Copia da entity a dto regole menu
        /// </summary>
        private void CopiaValoriTraMenusRegole(PIZ_tabRegoleMenu origine, DTOMenuRegole destinazione)
        {
            // Each rule makes one GetById call for its category group. A missing group leaves
            // GruppoCategoria at the default value.
            destinazione.IdMenu = origine.idTestataMenu;
            destinazione.GruppoCategoria = _sGruppoCategoria.GetById(origine.idGruppoCategoria);
            destinazione.Quantita = origine.Quantita;
        }

        /// <summary>
        /// Copia da entity a dto dettaglio menu
        /// </summary>
        private void CopiaValoriTraDettaglioMenu(PIZ_tabDettaglioStampaMenu origine, DTOMenuDettaglio destinazione)
        {
            destinazione.Id = origine.idDettaglio;
            // A null idTestata or idPietanza leaves the DTO field as it was, not zero.
            if (origine.idTestata != null)
            {
                destinazione.IdMenu = origine.idTestata.Value;
            }
            destinazione.DescrizionePerStampaMenu = origine.descrizione;
            destinazione.DescrizionePerStampaMenuLingua1 = origine.descrizione_lingua_1;
            destinazione.DescrizionePerStampaMenuLingua2 = origine.descrizione_lingua_2;
            destinazione.DescrizionePerStampaMenuLingua3 = origine.descrizione_lingua_3;
            destinazione.DescrizionePerStampaMenuLingua4 = origine.descrizione_lingua_4;
            if (origine.idPietanza != null)
            {
                destinazione.IdPietanza = origine.idPietanza.Value;
            }
            // A null format becomes -1 cast to EnumTipoFormato, and null ordine becomes position
            // 0. So both always get a value even when the column is empty.
            destinazione.IdFormatoInserimentoPietanza = (EnumTipoFormato)(origine.FormatoPietanza ?? -1);
            destinazione.PosizionePulsante = origine.ordine ?? 0;
        }

        #endregion

        #region copia
        public override void FillDBfromDTO(DTOMenu source, PIZ_tabTestateStampaMenu destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Riempi dto
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabTestateStampaMenu source, DTOMenu destination)
        {
            // Header fields come first, then the detail rows, then the rules only for controlled
            // menus.
            destination.Id = source.idTestata;
            destination.Descrizione = source.descrizione;
            // A null menu type is read as 1 before the cast.
            destination.Tipo = (EnumTipoMenu)(source.idTipoMenu ?? 1);

            // Only the Pagina type checks competence as ta_Pagine. Every other type is checked as
            // ta_MenuDelGiorno.
            TipoAnagraficaEasypos? tipoAnagraficaMenu = TipoAnagraficaEasypos.ta_MenuDelGiorno;
            if (destination.Tipo == EnumTipoMenu.Pagina)
            {
                tipoAnagraficaMenu = TipoAnagraficaEasypos.ta_Pagine;
            }
            destination.IsAttivo = source.attivo ?? false;
            // The competence check runs only for menus flagged active. The && stops a menu that is
            // already inactive from calling the service.
            if (destination.IsAttivo && !_areaCompetenzaService.IsCompetenzaValida(tipoAnagraficaMenu.Value, source.idTestata, _ClientId))
            {
                destination.IsAttivo = false;
            }
            // Null colors leave BackColor and ForeColor as they were.
            if (source.colorePulsante != null)
            {
                destination.BackColor = source.colorePulsante.Value;
            }
            if (source.coloreTesto != null)
            {
                destination.ForeColor = source.coloreTesto.Value;
            }

            // Only an explicit false picks listino pricing. Any other value goes to the else
            // branch.
            if (source.isUsaPrezziMenu == false)
            {
                destination.ModoGestione = EnumTipoGestioneMenu.PrezziListino;
            }
            else
            {
                // Any TipoInserimentoPrezzi other than the exact string "0", null included, picks
                // PrezziMenu. Only "0" gives MenuFisso.
                if (source.TipoInserimentoPrezzi != "0")//PREZZO CUCINA E PREZZO MENU RIPORTATE
                {
                    destination.ModoGestione = EnumTipoGestioneMenu.PrezziMenu;
                }
                else
                {
                    destination.ModoGestione = EnumTipoGestioneMenu.MenuFisso;
                }
            }
            destination.IsMenuControllato = source.isAttivoControllo ?? false;
            destination.IsApplicaPrezzoVariazioneAggiunta = source.isApplicaPrezzoVariazioneAggiunta ?? false;
            destination.IsApplicaPrezzoVariazioneDiminuzione = source.isApplicaPrezzoVariazioneDiminuzione ?? false;

            // Listino-priced menus skip the stored isUtilizzaComposizioni and isUtilizzaFormati
            // values. For the other modes a null column reads as false.
            if (destination.ModoGestione == EnumTipoGestioneMenu.PrezziListino)
            {
                //il menu a prezzo è sempre formato e composizioni compatibili
                destination.IsUtilizzaComposizioni = true;
                destination.IsUtilizzaFormati = true;
            }
            else
            {
                destination.IsUtilizzaComposizioni = source.isUtilizzaComposizioni ?? false;
                destination.IsUtilizzaFormati = source.isUtilizzaFormati ?? false;
            }

            using (var ctx = GetVelroVelModelContext())
            {
                // The join with dishes drops detail rows whose dish is missing or not active. So
                // DettagliMenu can hold fewer rows than the table has for this header, sorted by
                // ordine.
                var queryOrdinamentoDettaglio = from righe in ctx.PIZ_tabDettaglioStampaMenu
                                                join pietanze in ctx.PIZ_tabPietanze on righe.idPietanza equals pietanze.idPietanza
                                                where pietanze.PietanzaAttiva == true &&
                                                righe.idTestata == source.idTestata
                                                orderby righe.ordine
                                                select righe;
                // The query runs as it is enumerated, so the loop has to stay inside the using
                // block while the context is open.
                foreach (PIZ_tabDettaglioStampaMenu dettaglioMenu in queryOrdinamentoDettaglio)
                {
                    DTOMenuDettaglio dtoDettaglio = new DTOMenuDettaglio();
                    //COPIO DA ENTITY A DTO
                    CopiaValoriTraDettaglioMenu(dettaglioMenu, dtoDettaglio);
                    //AGGIUNGO ALLA LISTA
                    destination.DettagliMenu.Add(dtoDettaglio);
                }
            }
            // For menus that are not controlled, RegoleMenu is not touched here.
            if (destination.IsMenuControllato)
            {
                // Replaces any existing list, so calling this again on the same DTO does not add
                // the rules twice.
                destination.RegoleMenu = new List<DTOMenuRegole>();
                using (var ctx = GetVelroVelModelContext())
                {
                    var queryOrdinamentoRegole = from righe in ctx.PIZ_tabRegoleMenu
                                                 where righe.idTestataMenu == source.idTestata
                                                 select righe;
                    // ToList reads all rules before the loop. Each row then calls
                    // GruppoCategoriaService.GetById, so the per-rule lookups run after this query
                    // has finished.
                    foreach (PIZ_tabRegoleMenu regolaMenu in queryOrdinamentoRegole.ToList())
                    {
                        var dtoRegole = new DTOMenuRegole();
                        //COPIO DA ENTITY A DTO
                        CopiaValoriTraMenusRegole(regolaMenu, dtoRegole);
                        //AGGIUNGO ALLA LISTA
                        destination.RegoleMenu.Add(dtoRegole);
                    }
                }
            }
            // Always returns true, including when no detail or rule rows were found.
            return true;
        } 
        #endregion
    }
}
