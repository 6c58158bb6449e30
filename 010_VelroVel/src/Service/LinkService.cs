/*
 * Reads link rows from PIZ_tabLink. GetPathOfLocalLink returns the link text of the row with a
 * given id. GetPathOfImage picks, for one idAnagrafica of a given TipoAnagraficaEasypos, the first
 * link whose usage scopes include the calling client application and whose type is ANAGRAFICA_LINK
 * or ANAGRAFICA_FILE. It returns that link text and hands the row's link type back through the ref
 * parameter. Both methods open their own context through GetVelroVelModelContext and dispose it
 * before returning.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.Service
{
    public class LinkService : BaseService<DTOLink, PIZ_tabLink, GenericContext>, ILinkService
    {
        public LinkService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            
        }

        public LinkService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            
        }

        public override void FillDBfromDTO(DTOLink source, PIZ_tabLink destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(PIZ_tabLink source, DTOLink destination)
        {
            throw new NotImplementedException();    
        }

        public List<DTOLink> GetAll()
        {
            throw new NotImplementedException();
        }

        public DTOLink GetById(int id)
        {
            throw new NotImplementedException();
        }

        public int? Insert(DTOLink dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOLink dtoEntity)
        {
            throw new NotImplementedException();
        }

        public string GetPathOfLocalLink(int idLink)
        {
            // Opens a context per call. The result is null both when no row has idLink and when
            // that row's link column is null.
            using (var db = GetVelroVelModelContext()) {
                return db.PIZ_tabLink.Where(x => x.id == idLink).Select(y => y.link).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns "" when nothing matches; tipoLink is written only on a match, so otherwise the
        /// caller's value passes through unchanged. Example: a client whose AppName is "TotemApi"
        /// in any letter case, and a row whose ambitiUtilizzo contains "[" +
        /// (int)TipoClientAnagrafica.TotemApi + "]" with tipoLink ANAGRAFICA_FILE, gives that row's
        /// link and sets tipoLink to ANAGRAFICA_FILE.
        /// </summary>
        public string GetPathOfImage(int idAnagrafica, TipoAnagraficaEasypos tipoAnagrafica, ref int tipoLink, DTOWebApiClient client)
        {
            // The known app names are lowered once so they can be compared exactly with the
            // lowered AppName. The comparison is an equality test, not a prefix match.
            string applicazioneMovile = "EasyPosMobile".ToLower();
            string applicazioneWebApp = "WebAppSelfOrder".ToLower();
            string applicazioneTotemApi = "TotemApi".ToLower();
            string applicazioneTabletApi = "TabletApi".ToLower();

            // With a null client the null-conditional chain gives a null clientName. No row can
            // then match, and the method returns "".
            string clientName = client?.AppName.ToLower();

            using (var db = GetVelroVelModelContext())
            {
                // All rows for this entry and type are loaded into memory. The query has no
                // OrderBy, so "first match" follows the order the database returns the rows in.
                List<PIZ_tabLink> list = db.PIZ_tabLink.Where(x => x.tipoAnagrafica == (int)tipoAnagrafica && x.idAnagrafica == idAnagrafica).ToList();
                foreach (PIZ_tabLink link in list)
                {
                    if (clientName != null)
                    {
                        // ambitiUtilizzo holds integer codes, each wrapped in brackets, and
                        // matching looks for the exact "[n]" token. For codes 1 and 3, "[1][3]"
                        // contains both tokens, while "[13]" contains neither.
                        string ambitoUtilizzo = link.ambitiUtilizzo;
                        // The four blocks differ only in the app name compared and the
                        // TipoClientAnagrafica code searched for. At most one of them applies,
                        // because clientName can equal only one of the names.
                        if (clientName == applicazioneMovile)
                        {
                            // Besides the scope test, only ANAGRAFICA_LINK and ANAGRAFICA_FILE
                            // rows qualify. A null tipoLink fails both equality tests, so the
                            // .Value read below only runs on a non-null type.
                            if (ambitoUtilizzo.IndexOf("[" + (int)TipoClientAnagrafica.EasyPosMobile + "]") >= 0 && (link.tipoLink == (int)TipoLink.ANAGRAFICA_LINK || link.tipoLink == (int)TipoLink.ANAGRAFICA_FILE))
                            {
                                tipoLink = link.tipoLink.Value;
                                return link.link;
                            }
                        }
                        if (clientName == applicazioneWebApp)
                        {
                            if (ambitoUtilizzo.IndexOf("[" + (int)TipoClientAnagrafica.WebAppSelfOrder + "]") >= 0 && (link.tipoLink == (int)TipoLink.ANAGRAFICA_LINK || link.tipoLink == (int)TipoLink.ANAGRAFICA_FILE))
                            {
                                tipoLink = link.tipoLink.Value;
                                return link.link;
                            }
                        }

                        if (clientName == applicazioneTotemApi)
                        {
                            if (ambitoUtilizzo.IndexOf("[" + (int)TipoClientAnagrafica.TotemApi + "]") >= 0 && (link.tipoLink == (int)TipoLink.ANAGRAFICA_LINK || link.tipoLink == (int)TipoLink.ANAGRAFICA_FILE))
                            {
                                tipoLink = link.tipoLink.Value;
                                return link.link;
                            }
                        }

                        if (clientName == applicazioneTabletApi)
                        {
                            if (ambitoUtilizzo.IndexOf("[" + (int)TipoClientAnagrafica.TabletApi + "]") >= 0 && (link.tipoLink == (int)TipoLink.ANAGRAFICA_LINK || link.tipoLink == (int)TipoLink.ANAGRAFICA_FILE))
                            {
                                tipoLink = link.tipoLink.Value;
                                return link.link;
                            }
                        }
                    }
                }

            }
            // Reached when clientName is null, is not one of the four names, or no row passes both
            // tests.
            return "";
        }
    }

}
