/*
 * Maps variation groups between PIZ_tabGruppiVariazioni and DTOGruppoVariazione, including a
 * description and a button text, each in a base form plus four numbered language variants. Every
 * group read from the database also gets its detail rows attached: FillDTOfromDB asks a private
 * GruppoVariazioneDettaglioService for the details whose IdGruppoVariazione equals the group id.
 * GetById and GetAll go through the inherited GetByCondition, the same entry point the detail
 * lookup uses on the other service.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Object;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class GruppoVariazioneService : BaseService<DTOGruppoVariazione, PIZ_tabGruppiVariazioni, GenericContext>, IGruppoVariazioneService
    {
        /// <summary>
        /// Detail service consulted while mapping each group. Both constructors build it from the
        /// option identifier alone.
        /// </summary>
        private GruppoVariazioneDettaglioService _varDettService { get; }
        public GruppoVariazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _varDettService = new GruppoVariazioneDettaglioService(optionManagerIdentifier);
        }

        public GruppoVariazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            // The detail service again gets only the identifier. tcontext is passed to this
            // service's base class and not to the detail service, so the detail service uses
            // whatever its one-argument constructor sets up.
            _varDettService = new GruppoVariazioneDettaglioService(optionManagerIdentifier);
        }

        public int? Insert(DTOGruppoVariazione dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOGruppoVariazione dtoEntity)
        {
            throw new NotImplementedException();
        }
        public DTOGruppoVariazione GetById(int id)
        {
            // Yields the default value, not an exception, when no group has that id.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOGruppoVariazione> GetAll()
        {
            return GetByCondition();
        }

        /// <summary>
        /// Copies every scalar field, including the id. Dettagli is not written here, so saving a
        /// group through this mapping does not touch its detail rows.
        /// </summary>
        public override void FillDBfromDTO(DTOGruppoVariazione source, PIZ_tabGruppiVariazioni destination)
        {
            destination.Descrizione = source.Descrizione;
            destination.DescrizionePulsante = source.DescrizionePulsante;
            destination.DescrizionePulsante_Lingua_1 = source.DescrizionePulsante_Lingua_1;
            destination.DescrizionePulsante_Lingua_2 = source.DescrizionePulsante_Lingua_2;
            destination.DescrizionePulsante_Lingua_3 = source.DescrizionePulsante_Lingua_3;
            destination.DescrizionePulsante_Lingua_4 = source.DescrizionePulsante_Lingua_4;
            destination.Descrizione_Lingua_1 = source.Descrizione_Lingua_1;
            destination.Descrizione_Lingua_2 = source.Descrizione_Lingua_2;
            destination.Descrizione_Lingua_3 = source.Descrizione_Lingua_3;
            destination.Descrizione_Lingua_4 = source.Descrizione_Lingua_4;
            destination.IsAttiva = source.IsAttiva;
            destination.Ordine = source.Ordine;
            destination.id = source.Id;
        }

        public override bool FillDTOfromDB(PIZ_tabGruppiVariazioni source, DTOGruppoVariazione destination)
        {
            destination.Descrizione = source.Descrizione;
            destination.DescrizionePulsante = source.DescrizionePulsante;
            destination.DescrizionePulsante_Lingua_1 = source.DescrizionePulsante_Lingua_1;
            destination.DescrizionePulsante_Lingua_2 = source.DescrizionePulsante_Lingua_2;
            destination.DescrizionePulsante_Lingua_3 = source.DescrizionePulsante_Lingua_3;
            destination.DescrizionePulsante_Lingua_4 = source.DescrizionePulsante_Lingua_4;
            destination.Descrizione_Lingua_1 = source.Descrizione_Lingua_1;
            destination.Descrizione_Lingua_2 = source.Descrizione_Lingua_2;
            destination.Descrizione_Lingua_3 = source.Descrizione_Lingua_3;
            destination.Descrizione_Lingua_4 = source.Descrizione_Lingua_4;
            // IsAttiva and Ordine are nullable on the entity: a null becomes false and 0
            // respectively in the DTO.
            destination.IsAttiva = source.IsAttiva ?? false;
            destination.Ordine = source.Ordine ?? 0;
            destination.Id = source.id;
            // Runs one detail lookup per group mapped. For example, mapping 20 groups makes 20
            // calls to the detail service, each filtered on that group's id.
            destination.Dettagli = _varDettService.GetByCondition(x => x.IdGruppoVariazione == source.id);
            return true;
        }
    }
}
