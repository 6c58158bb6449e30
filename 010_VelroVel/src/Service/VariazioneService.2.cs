/*
 * Reads variation rows from the PIZ_tabVariazioni table and turns them into DTOVariazione objects
 * for callers that need the list of variations with their prices, captions, ingredient and print
 * flags. GetAll chooses which rows count as available and hands the predicate to the inherited
 * GetByCondition. FillDTOfromDB does the per-row mapping in fixed stages: scalar fields and
 * captions, then six price lists filled first from the row's own columns and then from extra rows
 * in PIZ_tabVariazioniPrezziExtra, then flags, the linked article and the font. Option values come
 * from an OptionManagerService built on demand, and the shared stock flag comes from a
 * PietanzaService created when the object is constructed.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VelroVel.Service
{
    /// <summary>
    /// Service for variations. The DTO type, the ORM row type and the context type are fixed by the
    /// generic arguments of BaseService, so the inherited query helpers work on PIZ_tabVariazioni
    /// rows and produce DTOVariazione objects.
    /// </summary>
    public class VariazioneService : BaseService<DTOVariazione, PIZ_tabVariazioni, GenericContext>, IVariazioneService
    {
        /// <summary>
        /// Helper service created in both constructors and read only by FillDTOfromDB, which asks
        /// it whether the linked article uses the shared stock flag. It receives only the option
        /// manager identifier, never the context passed to the second constructor.
        /// </summary>
        private PietanzaService _pietanzaService;

        //SERVICE
        private OptionManagerService _tabImpostazioniService
        {
            // Each read of this property builds a new OptionManagerService from the inherited
            // OptionManagerIdentifier, so nothing is cached between reads. Within this class it is
            // read once per mapped row, when IsUsaTestoAddDimVariazione is filled.
            get
            {
                return new OptionManagerService(OptionManagerIdentifier);
            }
        }

        //COSTRUTTORI
        public VariazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // Builds the helper with the same identifier, so option lookups made through it use
            // the same identifier as this service.
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Overload for callers that already hold a GenericContext: the context goes to the base
        /// class, while the PietanzaService below is still built from the identifier alone and does
        /// not share that context.
        /// </summary>
        public VariazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
        }

        public int? Insert(DTOVariazione dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
             throw new NotImplementedException();
        }

        public void Update(DTOVariazione dtoEntity)
        {
             throw new NotImplementedException();
        }

        public DTOVariazione GetById(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns only rows that are both active and visible on mobile. A null in either column
        /// counts as true, so a row with VariazioneAttiva null and visibilePDA null is returned,
        /// while a row with either column set to false is dropped. The connection token passed to
        /// the base query is an explicit null, cast so the right GetByCondition overload is chosen.
        /// </summary>
        public List<DTOVariazione> GetAll()
        {
            return GetByCondition(x => (x.VariazioneAttiva ?? true) && (x.visibilePDA ?? true), (DTOConnToken)null);
        }

       public override void FillDBfromDTO(DTOVariazione source, PIZ_tabVariazioni destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies one PIZ_tabVariazioni row into the given DTO and always returns true when it
        /// finishes; any exception raised by a query or a cast leaves the DTO partly filled. Each
        /// price list receives eight entries taken from the row's own columns, and then up to
        /// twelve more (six per list in total across the half, third and quarter lookups for each
        /// of the four custom formats) from the extra price table. Two separate model contexts are
        /// opened, one for the extra prices and one for the linked article.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabVariazioni source, DTOVariazione destination)
        {
            destination.Id = source.idVariazione;
            // A null VariazioneAttiva is treated as active, matching the filter GetAll uses, so
            // rows returned by GetAll always map to IsAttiva true.
            destination.IsAttiva = source.VariazioneAttiva ?? true;
            destination.IsVisibileSuMobile = source.visibilePDA ?? true;
            // Only a non-null type id is copied; when it is null IdCategoriaVariazione keeps
            // whatever value the DTO already had.
            if (source.idTipoVariazione != null)
                destination.IdCategoriaVariazione = (int)source.idTipoVariazione;
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            // The PC button caption falls back to the plain description when descrizionePulsante
            // is null or empty. For example, with descrizionePulsante "" and Descrizione
            // "Mozzarella", the caption becomes "Mozzarella"; with descrizionePulsante "Mozz." it
            // stays "Mozz.".
            destination.DescrizioneTastoPc = string.IsNullOrEmpty(source.descrizionePulsante) ? source.Descrizione : source.descrizionePulsante;
            // Null or empty add and remove texts both become the empty string, so callers can
            // concatenate these two values without a null check. The language variants copied
            // further down get no such fallback and may stay null.
            destination.DescrizioneInAggiunta = string.IsNullOrEmpty(source.DescrizioneAggiunta) ? "" : source.DescrizioneAggiunta;
            destination.DescrizioneInDiminuzione = string.IsNullOrEmpty(source.DescrizioneDiminuzione) ? "" : source.DescrizioneDiminuzione;
            // Both enable flags default to false, so a row with neither column set allows neither
            // adding nor removing the variation.
            destination.IsAggiuntaAttiva = source.AttivaAggiunta ?? false;
            destination.IsDiminuzioneAttiva = source.AttivaDiminuzione ?? false;
            // The VAT rate is copied only when present; a null column leaves AliquotaIva at the
            // DTO's existing value rather than forcing zero.
            if (source.AliquotaIva != null)
                destination.AliquotaIva = (decimal)source.AliquotaIva;
            destination.Um = source.UM;
            destination.IsVisibileSuMobile = source.visibilePDA ?? false;
            // Background and text colours are copied as ints only when the columns are non-null,
            // so a null colour keeps the DTO's existing value.
            if (source.coloreSfondo != null)
                destination.BackColor = (int)source.coloreSfondo;
            if (source.coloreTesto != null)
                destination.ForeColor = (int)source.coloreTesto;
            // Button order defaults to 0 when the column is null, so unordered rows sort together
            // with rows explicitly set to 0.
            destination.OrdineTastoPc = source.ordine ?? 0;
            // The four translated descriptions, button captions and add and remove texts are
            // copied one to one with no fallback to the main language, so any of them can be null
            // in the DTO.
            destination.DescrizioneLingua1 = source.Descrizione_Lingua_1;
            destination.DescrizioneLingua2 = source.Descrizione_Lingua_2;
            destination.DescrizioneLingua3 = source.Descrizione_Lingua_3;
            destination.DescrizioneLingua4 = source.Descrizione_Lingua_4;
            destination.DescrizioneTastoPcLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneTastoPcLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneTastoPcLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneTastoPcLingua4 = source.descrizionePulsante_Lingua_4;
            destination.DescrizioneAggiuntaLingua1 = source.DescrizioneAggiunta_Lingua_1;
            destination.DescrizioneAggiuntaLingua2 = source.DescrizioneAggiunta_Lingua_2;
            destination.DescrizioneAggiuntaLingua3 = source.DescrizioneAggiunta_Lingua_3;
            destination.DescrizioneAggiuntaLingua4 = source.DescrizioneAggiunta_Lingua_4;
            destination.DescrizioneDiminuzioneLingua1 = source.DescrizioneDiminuzione_Lingua_1;
            destination.DescrizioneDiminuzioneLingua2 = source.DescrizioneDiminuzione_Lingua_2;
            destination.DescrizioneDiminuzioneLingua3 = source.DescrizioneDiminuzione_Lingua_3;
            destination.DescrizioneDiminuzioneLingua4 = source.DescrizioneDiminuzione_Lingua_4;
            #region "Sezione Listini"
            // Each of the six lists is filled in the same fixed order: the plain price (Normale
            // composition, Normale format), then DueMezzi, TreTerzi and QuattroQuarti with Normale
            // format, then Normale composition with Personalizzato1 to Personalizzato4. Entries
            // are appended with Add and nothing here creates or clears the lists, so the
            // destination must arrive with empty list instances to hold exactly these entries.
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1 ?? 0)
            });
            // Split-composition prices for the Normale format come from the Mezzo, Terzo and
            // Quarto columns of the first price set.
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1_Mezzo ?? 0)
            });
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1_Terzo ?? 0)
            });
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1_Quarto ?? 0)
            });
            // The four custom-format prices for whole items come from the Libero1 to Libero4
            // columns; their split versions are not in this row and are only added later if the
            // extra price table has them.
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo1_Libero1 ?? 0)
            });
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo1_Libero2 ?? 0)
            });
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo1_Libero3 ?? 0)
            });
            destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo1_Libero4 ?? 0)
            });
            // The second add list repeats the same eight-entry layout using the Prezzo2 column
            // family.
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2 ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2_Mezzo ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2_Terzo ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2_Quarto ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo2_Libero1 ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo2_Libero2 ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo2_Libero3 ?? 0)
            });
            destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo2_Libero4 ?? 0)
            });
            // The third add list repeats the layout using the Prezzo3 column family.
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3 ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3_Mezzo ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3_Terzo ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3_Quarto ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo3_Libero1 ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo3_Libero2 ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo3_Libero3 ?? 0)
            });
            destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo3_Libero4 ?? 0)
            });
            // The removal lists mirror the add lists, but read the Dim columns of each price set;
            // the first one starts from prezzo1Dim and the Prezzo1dim_ split and custom columns.
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.prezzo1Dim ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1dim_Mezzo ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1dim_Terzo ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo1dim_Quarto ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo1dim_Libero1 ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo1dim_Libero2 ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo1dim_Libero3 ?? 0)
            });
            destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo1dim_Libero4 ?? 0)
            });
            // Second removal list, same eight-entry order, fed by Prezzo2Dim and the Prezzo2dim_
            // columns.
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2Dim ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2dim_Mezzo ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2dim_Terzo ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo2dim_Quarto ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo2dim_Libero1 ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo2dim_Libero2 ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo2dim_Libero3 ?? 0)
            });
            destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo2dim_Libero4 ?? 0)
            });
            // Third removal list, same eight-entry order, fed by Prezzo3Dim and the Prezzo3dim_
            // columns.
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3Dim ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3dim_Mezzo ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3dim_Terzo ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti,
                Formato = EnumeratoriDTO.EnumTipoFormato.Normale,
                Prezzo = (decimal)(source.Prezzo3dim_Quarto ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1,
                Prezzo = (decimal)(source.Prezzo3dim_Libero1 ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2,
                Prezzo = (decimal)(source.Prezzo3dim_Libero2 ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3,
                Prezzo = (decimal)(source.Prezzo3dim_Libero3 ?? 0)
            });
            destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
            {
                Composizione = EnumeratoriDTO.EnumTipoComposizione.Normale,
                Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4,
                Prezzo = (decimal)(source.Prezzo3dim_Libero4 ?? 0)
            });
            /*NON ESISTONO IN VARIAZIONI, MA ESISTONO IN PIETANZE E IN BASE AD ESSE POSSONO ESISTERE IN VARIAZIONE SALVA DA POS*/
            #region "Permettiamo l'inserimento come variazione di porzioni"
            using (VelroVelModelContext dbi = GetVelroVelModelContext())
            {
                // Looks up the extra price row for a half portion (1.00 / 2.00 evaluates to 0.5)
                // in custom format 1 for this variation. Only the first matching row is used; when
                // none exists nothing is appended and every list keeps its eight base entries.
                var pv = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == (1.00 / 2.00) && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato1).FirstOrDefault();
                // A found row adds one DueMezzi entry with format Personalizzato1 to each of the
                // six lists: Prezzo1 to Prezzo3 feed the three add lists, and prezzo1Dim,
                // Prezzo2Dim and Prezzo3Dim feed the three removal lists. For example, Prezzo2 =
                // 1.50 gives ListinoAggiunte2 an entry of DueMezzi, Personalizzato1, 1.50.
                if (pv != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.Prezzo2 ?? 0) });
                    
                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.prezzo1Dim ?? 0) });
                    
                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.Prezzo2Dim ?? 0) });
                    
                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv.Prezzo3Dim ?? 0) });
                }

                // Same half-portion lookup for custom format 2; its entries land after the format
                // 1 entries, so list order depends on which extra rows exist.
                var pv1 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == (1.00 / 2.00) && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato2).FirstOrDefault();
                if (pv1 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv1.Prezzo3Dim ?? 0) });
                }

                // Half-portion lookup for custom format 3, appended in the same six-list pattern.
                var pv2 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == (1.00 / 2.00) && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato3).FirstOrDefault();
                if (pv2 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv2.Prezzo3Dim ?? 0) });
                }

                // Half-portion lookup for custom format 4, the last of the DueMezzi extras.
                var pv3 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == (1.00 / 2.00) && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato4).FirstOrDefault();
                if (pv3 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.DueMezzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv3.Prezzo3Dim ?? 0) });
                }

                // Third-portion lookups compare porzione with the literal 0.33 by exact equality,
                // so only rows stored with that value are found. A match adds TreTerzi entries for
                // custom format 1 to all six lists.
                var pv4 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.33 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato1).FirstOrDefault();
                if (pv4 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.Prezzo3 ?? 0) });
                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.prezzo1Dim ?? 0) });
                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.Prezzo2Dim ?? 0) });
                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv4.Prezzo3Dim ?? 0) });
                }

                // Third-portion lookup for custom format 2, appended with TreTerzi composition.
                var pv5 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.33 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato2).FirstOrDefault();
                if (pv5 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.Prezzo3 ?? 0) });
                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.prezzo1Dim ?? 0) });
                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.Prezzo2Dim ?? 0) });
                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv5.Prezzo3Dim ?? 0) });
                }

                // Third-portion lookup for custom format 3.
                var pv6 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.33 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato3).FirstOrDefault();
                if (pv6 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.Prezzo3 ?? 0) });
                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.prezzo1Dim ?? 0) });
                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.Prezzo2Dim ?? 0) });
                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv6.Prezzo3Dim ?? 0) });
                }

                // Third-portion lookup for custom format 4, the last of the TreTerzi extras.
                var pv7 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.33 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato4).FirstOrDefault();
                if (pv7 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.Prezzo3 ?? 0) });
                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.prezzo1Dim ?? 0) });
                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.Prezzo2Dim ?? 0) });
                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.TreTerzi, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv7.Prezzo3Dim ?? 0) });
                }

                //1 fraz 4
                var pv8 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.25 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato1).FirstOrDefault();
                // A quarter-portion row (porzione 0.25) for custom format 1 adds QuattroQuarti
                // entries to all six lists. If all twelve lookups find a row, each list ends with
                // 8 + 12 = 20 entries.
                if (pv8 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato1, Prezzo = (decimal)(pv8.Prezzo3Dim ?? 0) });
                }

                // Quarter-portion lookup for custom format 2.
                var pv9 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.25 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato2).FirstOrDefault();
                if (pv9 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato2, Prezzo = (decimal)(pv9.Prezzo3Dim ?? 0) });
                }

                // Quarter-portion lookup for custom format 3.
                var pv10 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.25 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato3).FirstOrDefault();
                if (pv10 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato3, Prezzo = (decimal)(pv10.Prezzo3Dim ?? 0) });
                }

                // Quarter-portion lookup for custom format 4; after this block the extra-price
                // context is disposed.
                var pv11 = dbi.PIZ_tabVariazioniPrezziExtra.Where(x => x.idVariazione == source.idVariazione && x.porzione == 0.25 && x.formato == (int)EnumeratoriDTO.EnumTipoFormato.Personalizzato4).FirstOrDefault();
                if (pv11 != null)
                {
                    destination.ListinoAggiunte1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.Prezzo1 ?? 0) });

                    destination.ListinoAggiunte2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.Prezzo2 ?? 0) });

                    destination.ListinoAggiunte3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.Prezzo3 ?? 0) });

                    destination.ListinoDiminuzioni1.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.prezzo1Dim ?? 0) });

                    destination.ListinoDiminuzioni2.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.Prezzo2Dim ?? 0) });

                    destination.ListinoDiminuzioni3.Add(new DTOPrezzoFOOD
                    { Composizione = EnumeratoriDTO.EnumTipoComposizione.QuattroQuarti, Formato = EnumeratoriDTO.EnumTipoFormato.Personalizzato4, Prezzo = (decimal)(pv11.Prezzo3Dim ?? 0) });
                }
            }

            #endregion
            #endregion
            // Kitchen-ticket printing is suppressed only when the column is true; null means the
            // variation is printed.
            destination.IsNonStampareInComanda = source.NonStampareInComanda ?? false;

            // The bill flag is numeric: only the value 1 sets IsNonStampareInConto, while null, 0
            // or any other number leave it false. For example, a stored 2 still prints on the
            // bill.
            if (source.nonStampareInConto != null && source.nonStampareInConto == 1)
                destination.IsNonStampareInConto = true;
            else
                destination.IsNonStampareInConto = false;
            // Discount and free-description flags default to false when null.
            destination.IsVariazionePerSconto = source.IsSconto ?? false;
            destination.IsVariazionePerDescrizioneLibera = source.isDescrizioneLibera ?? false;
            // isMaggiorazione is assigned without a default; the assignment compiles only if the
            // column has the same type as the DTO property.
            destination.IsVariazionePerMaggiorazione = source.isMaggiorazione;
            // Fast-variation flag defaults to false when the column is null.
            destination.IsVariazioneVeloce = source.IsVariazioneVeloce ?? false;
            destination.IsVariazioneVeloce = source.IsVariazioneVeloce ?? false;
            // The icon-hiding flag defaults to false, so the add and remove icons stay visible
            // unless the row says otherwise.
            destination.IsNascondiIconaAddDim = source.IsHidePlusOrMinusIcon ?? false;
            // This value comes from the option manager, not from the row, so every variation
            // mapped with the same identifier gets the same setting. Each mapping builds a new
            // OptionManagerService to read it.
            destination.IsUsaTestoAddDimVariazione = _tabImpostazioniService.IsUsaTestoAddDimVariazione.OptionValue;

            // The article id is copied as is, even when it is null or zero, so IdIngrediente may
            // be set while Ingrediente below stays empty.
            destination.IdIngrediente = source.idArticolo;
            // The article is looked up only for a positive id; null is treated as 0 and skipped,
            // as are zero and negative values.
            if ((source.idArticolo ?? 0) > 0)
            {
                using (var db = GetVelroVelModelContext())
                {
                    // Uses a second, short-lived model context, separate from the one used for
                    // extra prices, to read the linked article.
                    var ingrediente = db.tabArticoli.FirstOrDefault(x => x.idArticolo == source.idArticolo.Value);
                    // When no article matches the id, Ingrediente is left untouched and no error
                    // is raised.
                    if (ingrediente != null)
                    {
                        // The ingredient combines article data with quantities stored on the
                        // variation row. The unit is UM2 when TipoUmMag equals 2 and UM otherwise,
                        // including when TipoUmMag is null. Per-format quantities default to 0,
                        // and missing article dates become DateTime.MinValue rather than the
                        // current time.
                        destination.Ingrediente = new DTOIngrediente
                        {
                            Id = ingrediente.idArticolo,
                            Descrizione = ingrediente.Descrizione,
                            IsAllergene = ingrediente.isAllergene ?? false,
                            IsNonDisponibile = !(bool)ingrediente.Attivo,
                            IsImpasto = ingrediente.IsImpasto ?? false,
                            UnitaMisura = ingrediente.TipoUmMag != null && ingrediente.TipoUmMag == 2 ? ingrediente.UM2 : ingrediente.UM,
                            Quantita = source.qtaVariazione ?? 0,
                            QuantitaF1 = source.qtaVariazioneFormato1 ?? 0,
                            QuantitaF2 = source.qtaVariazioneFormato2 ?? 0,
                            QuantitaF3 = source.qtaVariazioneFormato3 ?? 0,
                            QuantitaF4 = source.qtaVariazioneFormato4 ?? 0,
                            DataCreaz = ingrediente.DataCreaz ?? DateTime.MinValue,
                            DataAgg = ingrediente.DataAgg ?? DateTime.MinValue
                        };
                    }
                }
            }
            // Runs for every row, including rows with no article, in which case it is asked about
            // id 0. The result is stored in both stock flags, so IsAttivaGiacenzaLight always
            // equals IsAttivaGiacenzaCivetta.
            destination.IsAttivaGiacenzaCivetta = _pietanzaService.IsGestioneComuneCivetta(source.idArticolo ?? 0);
            destination.IsAttivaGiacenzaLight = destination.IsAttivaGiacenzaCivetta;

            // Font style flags default to false when null, and the name is copied as is, so it may
            // be null.
            destination.Font = new DTOFont
            {
                Bold = source.FontBold ?? false,
                Italic = source.FontItalic ?? false,
                Name = source.FontName,
                Size = (int)source.FontSize,
                Underline = source.FontUnderline ?? false
            };
            // Missing creation and update dates are filled with the time of mapping, so mapping
            // the same row twice can give different values for these two fields.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            // Mapping always reports success; failures surface only as exceptions.
            return true;
        }
    }
}
