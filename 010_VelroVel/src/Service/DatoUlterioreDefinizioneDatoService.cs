/*
 * Maps DTODatoUlterioreDefinizioneDato objects to and from tabDatiUlteriori_DefinizioneDati rows,
 * with insert, update and lookups by id or by DescrizioneCampo, while deletion is refused. Insert
 * and Update work like those of DatoUlterioreDatoPredefinitoService: GetNewId supplies the key,
 * which is written back onto the DTO, and Update rebuilds the row and hands it to AddOrUpdate.
 * InsertByDescrizione chains these steps. It reuses a definition with the same description or
 * inserts a new one, then stores each supplied combobox value as a predefined value through the
 * companion service.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class DatoUlterioreDefinizioneDatoService : BaseService<DTODatoUlterioreDefinizioneDato, tabDatiUlteriori_DefinizioneDati, GenericContext>, IDatoUlterioreDefinizioneDatoService
    {
        /// <summary>
        /// Companion service that InsertByDescrizione uses to store predefined values. Both
        /// constructors build it from the OptionManagerIdentifier property only, so the tcontext
        /// given to the second constructor is not passed on.
        /// </summary>
        private readonly DatoUlterioreDatoPredefinitoService _datoUlterioreDatoPredefinitoService;
        public DatoUlterioreDefinizioneDatoService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _datoUlterioreDatoPredefinitoService = new DatoUlterioreDatoPredefinitoService(OptionManagerIdentifier);
        }

        public DatoUlterioreDefinizioneDatoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            _datoUlterioreDatoPredefinitoService = new DatoUlterioreDatoPredefinitoService(OptionManagerIdentifier);
        }

        public override void FillDBfromDTO(DTODatoUlterioreDefinizioneDato source, tabDatiUlteriori_DefinizioneDati destination)
        {
            destination.id = source.Id;
            destination.idTipoTabella = source.IdTipoTabella;
            destination.idGruppo = source.IdGruppo;
            // A null Ordine is stored as 1.
            destination.Ordine = source.Ordine ?? 1;
            destination.DescrizioneCampo = source.DescrizioneCampo;
            destination.TipoCampo = source.TipoCampo;
            destination.TipoRappresentazione = source.TipoRappresentazione;
            destination.LunghezzaMax = source.LunghezzaMax;
            // As in the predefined-value mapping, null audit fields get the current time and user,
            // on updates as well as on inserts.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.DescriptionId = source.DescriptionId;
            destination.ParentId = source.ParentId;
            destination.isFocused = source.IsFocused;
        }

        public override bool FillDTOfromDB(tabDatiUlteriori_DefinizioneDati source, DTODatoUlterioreDefinizioneDato destination)
        {
            destination.Id = source.id;
            destination.IdTipoTabella = source.idTipoTabella;
            destination.IdGruppo = source.idGruppo;
            destination.Ordine = source.Ordine;
            destination.DescrizioneCampo = source.DescrizioneCampo;
            destination.TipoCampo = source.TipoCampo;
            destination.TipoRappresentazione = source.TipoRappresentazione;
            destination.LunghezzaMax = source.LunghezzaMax;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DescriptionId = source.DescriptionId;
            destination.ParentId = source.ParentId;
            destination.IsFocused = source.isFocused;
            return true;
        }

        public int? Insert(DTODatoUlterioreDefinizioneDato dtoEntity)
        {
            Int32? id = null;
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                var dbItem = new tabDatiUlteriori_DefinizioneDati();
                dbContext.tabDatiUlteriori_DefinizioneDati.Add(dbItem);

                // The key is reserved and written onto the DTO before mapping, because
                // FillDBfromDTO copies dtoEntity.Id into the row.
                id = dbContext.GetNewId("dbo", "tabDatiUlteriori_DefinizioneDati", "id");
                dtoEntity.Id = id.Value;

                FillDBfromDTO(dtoEntity, dbItem);
                dbContext.SaveChanges();
            }

            return id;
        }

        /// <summary>
        /// Returns an existing definition whose DescrizioneCampo matches exactly, leaving it and
        /// its values untouched; otherwise it inserts a new one. Example: a new description with
        /// TipoRappresentazione 2 and ValoriCombobox ["Rosso", "Blu"] yields one definition row
        /// plus two predefined rows. Their ValoreText are Rosso and Blu, and their
        /// IdDefinizioneDatoUlteriore is the new id.
        /// </summary>
        public DTODatoUlterioreDefinizioneDato InsertByDescrizione(ImportDefinizioneDato importDefinizioneDato)
        {
            AnnotationValidation(importDefinizioneDato);

            DTODatoUlterioreDefinizioneDato dtoDatoUlterioreDefinizioneDato;
            dtoDatoUlterioreDefinizioneDato = GetByDescrizione(importDefinizioneDato.DescrizioneCampo);
            if (dtoDatoUlterioreDefinizioneDato != null)
                return dtoDatoUlterioreDefinizioneDato;

            dtoDatoUlterioreDefinizioneDato = new DTODatoUlterioreDefinizioneDato()
            {              
                DescrizioneCampo = importDefinizioneDato.DescrizioneCampo,
                IdGruppo = importDefinizioneDato.IdGruppo,
                TipoCampo = importDefinizioneDato.TipoCampo,
                TipoRappresentazione = importDefinizioneDato.TipoRappresentazione,
                IdTipoTabella = importDefinizioneDato.TipoTabellaDato
            };

            // Insert already writes the new id onto this DTO; the HasValue check sets it again
            // from the returned value.
            var idUltimoDTODatoUlterioreDefinizioneDato = Insert(dtoDatoUlterioreDefinizioneDato);
            if (idUltimoDTODatoUlterioreDefinizioneDato.HasValue)
                dtoDatoUlterioreDefinizioneDato.Id = idUltimoDTODatoUlterioreDefinizioneDato.Value;

            // Values are added only when TipoRappresentazione is 2 and the list is non-empty. Each
            // Insert opens its own context and saves on its own, so a failure part way leaves the
            // definition and the earlier values stored.
            if (importDefinizioneDato.TipoRappresentazione == 2
                && importDefinizioneDato.ValoriCombobox != null && importDefinizioneDato.ValoriCombobox.Any())
            {
                foreach (var sValore in importDefinizioneDato.ValoriCombobox)
                {
                    _datoUlterioreDatoPredefinitoService.Insert(new DTODatoUlterioreDatoPredefinito()
                    {
                        IdDefinizioneDatoUlteriore = dtoDatoUlterioreDefinizioneDato.Id,
                        ValoreText = sValore
                    });
                }
            }

            return dtoDatoUlterioreDefinizioneDato;
        }

        public void Remove(int id)
        {
            throw new NotSupportedException();
        }

        public void Update(DTODatoUlterioreDefinizioneDato dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                // Every mapped column comes from the DTO, and AddOrUpdate inserts a row when none
                // has the DTO's id.
                var updated = new tabDatiUlteriori_DefinizioneDati();
                FillDBfromDTO(dtoEntity, updated);
                dbContext.tabDatiUlteriori_DefinizioneDati.AddOrUpdate(updated);
                dbContext.SaveChanges();
            }
        }

        public DTODatoUlterioreDefinizioneDato GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTODatoUlterioreDefinizioneDato> GetAll()
        {
            return GetByCondition();
        }

        public DTODatoUlterioreDefinizioneDato GetByDescrizione(string descrizione)
        {
            // A null or empty description returns null without querying. Otherwise the result is
            // the first exact match, or null if there is none.
            if (!string.IsNullOrEmpty(descrizione))
            {
                return GetByCondition(x => x.DescrizioneCampo == descrizione).FirstOrDefault();
            }
            return null;
        }
    }
}
