/*
 * Reads variation categories from PIZ_tabTipoVariazioni into DTOCategoriaVariazione objects, each
 * carrying its own list of variations loaded through a nested VariazioneService. FillDTOfromDB is
 * the single mapping step. GetAll hands it the rows of the base query, and
 * GetByIdCategoriaPietanza uses it for each category linked to a dish category, adding the
 * per-link mandatory flag afterwards.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO;
using System.Linq;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class CategoriaVariazioneService : BaseService<DTOCategoriaVariazione, PIZ_tabTipoVariazioni, GenericContext>, ICategoriaVariazioneService
    {
        /// <summary>
        /// Built in both constructors from the option identifier alone; the context passed to the
        /// second constructor is not handed to it.
        /// </summary>
        private VariazioneService _variazioneService { get; }

        public CategoriaVariazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _variazioneService = new VariazioneService(optionManagerIdentifier);
        }

        public CategoriaVariazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _variazioneService = new VariazioneService(optionManagerIdentifier);
        }

        public List<DTOCategoriaVariazione> GetAll()
        {
            // Passes a null condition to the base query instead of a filter.
            return GetByCondition(null);
        }

        public override bool FillDTOfromDB(PIZ_tabTipoVariazioni source, DTOCategoriaVariazione destination)
        {
            destination.Id = source.idTipoVariazione;
            // Nullable columns guarded this way leave the DTO's existing value in place when the
            // column is null, rather than writing a default.
            if (source.Codice != null) destination.Codice = source.Codice.Value;
            destination.Descrizione = source.Descrizione;
            // Each mapped category runs its own variation query through the nested service, so
            // mapping n categories issues n extra lookups.
            destination.Variazioni = _variazioneService.GetByCondition(x => x.idTipoVariazione == source.idTipoVariazione);
            destination.IsVisibileSuMobile = source.visibilePDA ?? false;
            if (source.coloreSfondo != null) destination.BackColor = source.coloreSfondo.Value;
            if (source.coloreTesto != null) destination.ForeColor = source.coloreTesto.Value;
            destination.DescrizioneTastoPc = source.descrizionePulsante;
            // Only a stored value of exactly 1 turns the filter on; null, 0 or 2 all give false.
            destination.IsMostraSoloVariazioniPietanzaDaVariare = source.filtroIngredientiPietanza != null && source.filtroIngredientiPietanza.Value == 1;
            destination.IsMostraComunqueAggiunte = source.isMostraComunqueAggiunte ?? false;
            destination.DescrizioneLingua1 = source.Descrizione_Lingua_1;
            destination.DescrizioneLingua2 = source.Descrizione_Lingua_2;
            destination.DescrizioneLingua3 = source.Descrizione_Lingua_3;
            destination.DescrizioneLingua4 = source.Descrizione_Lingua_4;
            destination.DescrizioneTastoPcLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneTastoPcLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneTastoPcLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneTastoPcLingua4 = source.descrizionePulsante_Lingua_4;
            if (source.ordine != null) destination.OrdineTastoPc = source.ordine.Value;
            if (source.isCategoriaSistema != null) destination.IsCategoriaSistema = source.isCategoriaSistema.Value;
            // A font object is always created: the three style flags default to false when null,
            // while name and size are copied as stored.
            destination.Font = new DTOFont()
            {
                Underline = source.FontUnderline ?? false,
                Bold = source.FontBold ?? false,
                Italic = source.FontItalic ?? false,
                Name = source.FontName,
                Size = source.FontSize
            };
            // Missing timestamps become DateTime.MinValue rather than null.
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;

            return true;
        }

        public List<DTOCategoriaVariazione> GetByIdCategoriaPietanza(int idCategoriaPietanza, DTOCategoriaVariazione DtoCategoriaConTutteLeVariazioni)
        {
            using (VelroVelModelContext dbEntities = GetVelroVelModelContext())
            {
                List<DTOCategoriaVariazione> variazioni = new List<DTOCategoriaVariazione>();

                // The associations are materialised with ToList before the loop, so each inner
                // query runs after the outer result has been fully read.
                foreach (var associazioneVariazione in dbEntities.PIZ_tabAssociazioneVariazioni.Where(x => x.idCategoria == idCategoriaPietanza).ToList())
                {
                    // Every row matching the association's type id is mapped and tagged with that
                    // association's mandatory flag, with null counting as not mandatory; an
                    // association listed twice gives two entries.
                    foreach (var variazione in dbEntities.PIZ_tabTipoVariazioni.Where(x=> x.idTipoVariazione == associazioneVariazione.idTipoVariazione.Value).ToList())
                    {
                        var variazioneCompleta = new DTOCategoriaVariazione();
                        FillDTOfromDB(variazione, variazioneCompleta);
                        variazioneCompleta.IsObbligatoria = associazioneVariazione.Obbligatoria ?? false;
                        variazioni.Add(variazioneCompleta);
                    }
                }

                // The caller-supplied catch-all category, when present, is appended after all
                // linked categories; a null argument adds nothing, so the result can be empty.
                if (DtoCategoriaConTutteLeVariazioni != null)
                    variazioni.Add(DtoCategoriaConTutteLeVariazioni);

                return variazioni;
            }
        }

        public int? Insert(DTOCategoriaVariazione dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOCategoriaVariazione dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public DTOCategoriaVariazione GetById(int id)
        {
            throw new NotImplementedException();
        }

        public override void FillDBfromDTO(DTOCategoriaVariazione source, PIZ_tabTipoVariazioni destination)
        {
            throw new NotImplementedException();
        }
    }
}
