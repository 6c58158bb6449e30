/*
 * Builds the fixed list of three composition options with 2, 3 and 4 segments. Each option's
 * active flag and image path come from the tabImpostazioni settings table, read through one
 * database context that GetAll opens and disposes. No caching is done, so each GetAll call queries
 * the settings again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Reads its data through the context given by the base class's GetVelroVelModelContext, which
    /// is built from the identifier passed to the constructor.
    /// </summary>
    public class ComposizionePietanzaService : BaseDALService, IComposizionePietanzaService
    {
        public int? Insert(DTOComposizionePietanza dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOComposizionePietanza dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOComposizionePietanza GetById(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The result always holds DueMezzi, TreTerzi and QuattroQuarti, in that order, whatever
        /// the database holds. Each property reads one settings row by its descrizione, so one call
        /// makes six queries.
        /// </summary>
        public List<DTOComposizionePietanza> GetAll()
        {
            var lstComposizioni = new List<DTOComposizionePietanza>();
            // FirstOrDefault runs each query at once, so every value is read before the using
            // block disposes the context.
            using (var dbContext = GetVelroVelModelContext())
            {
                DTOComposizionePietanza dtoComposizione = null;

                // Attivo is true only when the setting's Valore is exactly "1". A missing row
                // gives null, which compares false, so the option is inactive. A missing image row
                // leaves PercorsoImmagine null.
                dtoComposizione = new DTOComposizionePietanza
                {
                    Id = EnumTipoComposizione.DueMezzi,
                    Descrizione = "DueMezzi",
                    NumeroSpicchi = 2,
                    Attivo = dbContext.tabImpostazioni.Where(x => x.descrizione == "Composizioni_MM_IsVisible")
                        .Select(x => x.Valore).FirstOrDefault() == "1",
                    PercorsoImmagine = dbContext.tabImpostazioni
                        .Where(x => x.descrizione == "Easypos_ImmagineComposizione_0").Select(x => x.Valore)
                        .FirstOrDefault()
                };
                lstComposizioni.Add(dtoComposizione);

                dtoComposizione = new DTOComposizionePietanza
                {
                    Id = EnumTipoComposizione.TreTerzi,
                    Descrizione = "TreTerzi",
                    NumeroSpicchi = 3,
                    Attivo = dbContext.tabImpostazioni.Where(x => x.descrizione == "Composizioni_TTT_IsVisible")
                        .Select(x => x.Valore).FirstOrDefault() == "1",
                    PercorsoImmagine = dbContext.tabImpostazioni
                        .Where(x => x.descrizione == "Easypos_ImmagineComposizione_3").Select(x => x.Valore)
                        .FirstOrDefault()
                };
                lstComposizioni.Add(dtoComposizione);

                dtoComposizione = new DTOComposizionePietanza
                {
                    Id = EnumTipoComposizione.QuattroQuarti,
                    Descrizione = "QuattroQuarti",
                    NumeroSpicchi = 4,
                    Attivo = dbContext.tabImpostazioni.Where(x => x.descrizione == "Composizioni_QQQQ_IsVisible")
                        .Select(x => x.Valore).FirstOrDefault() == "1",
                    PercorsoImmagine = dbContext.tabImpostazioni
                        .Where(x => x.descrizione == "Easypos_ImmagineComposizione_2").Select(x => x.Valore)
                        .FirstOrDefault()
                };
                lstComposizioni.Add(dtoComposizione);
            }

            return lstComposizioni;
        }

        /// <summary>
        /// Only forwards the identifier to the base class, which uses it to open database contexts.
        /// </summary>
        public ComposizionePietanzaService(OptionManagerIdentifier optionManagerIdentifier) : base(
            optionManagerIdentifier)
        {
            
        }
    }
}
