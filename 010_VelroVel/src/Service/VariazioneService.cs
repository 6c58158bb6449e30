/*
 * Turns PIZ_tabVariazioni rows into DTOVariazione objects, using the generic base service for
 * querying and the FillDTOfromDB override for copying. GetAll narrows the rows to those that are
 * active and shown on handhelds, and treats an unset flag as yes. The fill step copies identity,
 * labels in four extra languages, colours, font and print flags. It then appends seven
 * DTOPrezzoFOOD entries to each price list, in a fixed portion and size order. One value comes
 * from the option manager instead of the row, so every DTO filled under the same identifier gets
 * the same setting.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using LinqKit;
using System.Data.SqlClient;



namespace VelroVel.Service
{
    /// <summary>
    /// The generic arguments bind the base service to this DTO, the PIZ_tabVariazioni entity and
    /// GenericContext. The base declares FillDTOfromDB, which this class overrides to copy an
    /// entity into a DTO.
    /// </summary>
    public class VariazioneService : BaseService<DTOVariazione, PIZ_tabVariazioni, GenericContext>, IVariazioneService
    {
        /// <summary>
        /// This is expression-bodied, so every read builds a fresh OptionManagerService from the
        /// identifier held through the base, and nothing is cached between reads. FillDTOfromDB
        /// reads it once for each record it fills.
        /// </summary>
        private OptionManagerService _tabImpostazioniService =>
            new OptionManagerService(OptionManagerIdentifier);

        /// <summary>
        /// A null in either column counts as true, the same default FillDTOfromDB gives IsAttiva.
        /// Only a row with VariazioneAttiva false or visibilePDA false is dropped. Example: (null,
        /// true) and (true, null) are kept, while (true, false) is not.
        /// </summary>
        public List<DTOVariazione> GetAll()
        {
            return GetByCondition(x => (x.VariazioneAttiva == null || x.VariazioneAttiva == true) && (x.visibilePDA == null || x.visibilePDA == true));
        }

        /// <summary>
        /// Every path returns true. Nullable columns are handled in two ways: flags, order and
        /// dates fall back to a default (false or true, 0, now). Category, VAT rate and colours are
        /// skipped when null, so the destination keeps whatever it already held for those
        /// properties.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabVariazioni source, DTOVariazione destination)
        {
            destination.Id = source.idVariazione;
            destination.IsAttiva = source.VariazioneAttiva ?? true;
            destination.IsVisibileSuMobile = source.visibilePDA ?? true;
            // When idTipoVariazione is null the category id is not written, so the DTO keeps its
            // prior value.
            if (source.idTipoVariazione != null)
                destination.IdCategoriaVariazione = source.idTipoVariazione.Value;
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            destination.DescrizioneTastoPc = source.descrizionePulsante;
            destination.DescrizioneInAggiunta = source.DescrizioneAggiunta;
            destination.DescrizioneInDiminuzione = source.DescrizioneDiminuzione;
            destination.IsAggiuntaAttiva = source.AttivaAggiunta ?? false;
            destination.IsDiminuzioneAttiva = source.AttivaDiminuzione ?? false;
            // The VAT rate is cast to decimal only when present. A null rate leaves AliquotaIva
            // untouched.
            if (source.AliquotaIva != null)
                destination.AliquotaIva = (decimal)source.AliquotaIva.Value;
            destination.Um = source.UM;
            destination.IsVisibileSuMobile = source.visibilePDA ?? false;
            // Colours are copied only when set, so a row without them keeps the DTO's existing
            // BackColor and ForeColor.
            if (source.coloreSfondo != null)
                destination.BackColor = source.coloreSfondo.Value;
            if (source.coloreTesto != null)
                destination.ForeColor = source.coloreTesto.Value;
            // A missing order is stored as 0, so an unordered button gets the same order value as
            // one explicitly set to 0.
            destination.OrdineTastoPc = source.ordine ?? 0;

            //Lingue
            destination.DescrizioneLingua1 = source.Descrizione_Lingua_1;
            destination.DescrizioneLingua2 = source.Descrizione_Lingua_2;
            destination.DescrizioneLingua3 = source.Descrizione_Lingua_3;
            destination.DescrizioneLingua4 = source.Descrizione_Lingua_4;
            // Button texts per language are copied as they are. A null slot stays null, and
            // nothing here falls back to DescrizioneTastoPc.
            destination.DescrizioneTastoPcLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneTastoPcLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneTastoPcLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneTastoPcLingua4 = source.descrizionePulsante_Lingua_4;
            // Add and remove labels per language follow the same pattern, with no fallback to
            // DescrizioneInAggiunta or DescrizioneInDiminuzione.
            destination.DescrizioneAggiuntaLingua1 = source.DescrizioneAggiunta_Lingua_1;
            destination.DescrizioneAggiuntaLingua2 = source.DescrizioneAggiunta_Lingua_2;
            destination.DescrizioneAggiuntaLingua3 = source.DescrizioneAggiunta_Lingua_3;
            destination.DescrizioneAggiuntaLingua4 = source.DescrizioneAggiunta_Lingua_4;
            destination.DescrizioneDiminuzioneLingua1 = source.DescrizioneDiminuzione_Lingua_1;
            destination.DescrizioneDiminuzioneLingua2 = source.DescrizioneDiminuzione_Lingua_2;
            destination.DescrizioneDiminuzioneLingua3 = source.DescrizioneDiminuzione_Lingua_3;
            destination.DescrizioneDiminuzioneLingua4 = source.DescrizioneDiminuzione_Lingua_4;

            // One variable is reused, but each block assigns a new DTOPrezzoFOOD before setting
            // fields, so every list entry is a separate instance. If fields were set on the
            // previous object instead, several list entries would point to one price and overwrite
            // each other.
            DTOPrezzoFOOD prezzo = null;
            //listino aggiunte 1
            prezzo = null;
            // ListinoAggiunte1 must already exist on the DTO, since Add is called on it directly.
            // Each price list gets seven entries in this order: Intero/Unico, UnQuarto/Unico,
            // UnTerzo/Unico, Nessuna/Grande, Nessuna/Medio, Intero/Piccolo, Intero/TertzaMezzana.
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            // A null column still produces an entry, with Prezzo left at whatever a new
            // DTOPrezzoFOOD holds. This keeps seven entries per block and the same positions in
            // every block. Example: with Prezzo1_Quarto null, index 1 is still the UnQuarto entry.
            if (source.Prezzo1_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Mezzo.Value);
            // Add appends, so filling the same destination twice leaves fourteen entries here.
            // Each call therefore expects a DTO whose lists start empty.
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 end


            //listino aggiunte 1 qrt
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo1_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Quarto.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 qrt end

            //listino aggiunte 1 trz
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo1_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Terzo.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 Terzo end

            //listino aggiunte 1 prz1l
            prezzo = null;
            // Here the entries switch from portions to sizes. Grande and Medio use Composizione
            // Nessuna, while Piccolo and TertzaMezzana below use Intero.
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo1_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero1.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 Libero1 end

            // libero 2
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo1_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero2.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 Libero2 end

            // libero 3
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo1_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero3.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 Libero3 end

            //libero 4
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo1_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero4.Value);
            destination.ListinoAggiunte1.Add(prezzo);
            //listino aggiunte 1 Libero4 end

            #region listino aggiunte 2
            // listino aggiunte 2
            prezzo = null;
            // ListinoAggiunte2 is built from the Prezzo2 columns with the same seven composition
            // and size pairs, in the same order, as list 1. A given index therefore means the same
            // portion or size in every list.
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Mezzo.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 end

            //listino aggiunte 2 qrt
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Quarto.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 qrt end

            //listino aggiunte 2 trz
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Terzo.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 Terzo end

            //listino aggiunte 2 prz1l
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo2_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero1.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 Libero1 end

            // libero 2
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo2_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero2.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 Libero2 end

            // libero 3
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo2_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero3.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 Libero3 end

            //libero 4
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo2_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero4.Value);
            destination.ListinoAggiunte2.Add(prezzo);
            //listino aggiunte 2 Libero4 end

            #endregion

            #region listino aggiunte 3
            // listino aggiunte 3
            prezzo = null;
            // The third surcharge list reads the Prezzo3 columns into the same seven slots.
            // Reordering these blocks without also reordering the ones above would break the
            // matching positions the lists share.
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Mezzo.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 end

            //listino aggiunte 3 qrt
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Quarto.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 qrt end

            //listino aggiunte 3 trz
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Terzo.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 Terzo end

            //listino aggiunte 3 prz1l
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo3_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero1.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 Libero1 end

            // libero 2
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo3_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero2.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 Libero2 end

            // libero 3
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo3_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero3.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 Libero3 end

            //libero 4
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo3_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero4.Value);
            destination.ListinoAggiunte3.Add(prezzo);
            //listino aggiunte 3 Libero4 end

            #endregion

            //listino Diminuzioni
            #region listino diminuzioni
            // diminuzioni 1
            prezzo = null;
            // The discount prices read the dim columns and reuse the same seven composition and
            // size pairs, in the same order, as the surcharge lists.
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo1dim_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Mezzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo1dim_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Quarto.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo1dim_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Terzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo1dim_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Libero1.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo1dim_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Libero2.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo1dim_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Libero3.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo1dim_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo1dim_Libero4.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            // diminuzioni 2
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2dim_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Mezzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2dim_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Quarto.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo2dim_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Terzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo2dim_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Libero1.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo2dim_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Libero2.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo2dim_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Libero3.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo2dim_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo2dim_Libero4.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            // diminuzioni 3
            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3dim_Mezzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Mezzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnQuarto;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3dim_Quarto != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Quarto.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.UnTerzo;
            prezzo.Formato = EnumTipoFormato.Unico;
            if (source.Prezzo3dim_Terzo != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Terzo.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Grande;
            if (source.Prezzo3dim_Libero1 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Libero1.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Nessuna;
            prezzo.Formato = EnumTipoFormato.Medio;
            if (source.Prezzo3dim_Libero2 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Libero2.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.Piccolo;
            if (source.Prezzo3dim_Libero3 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Libero3.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            prezzo = null;
            prezzo = new DTOPrezzoFOOD();
            prezzo.Composizione = EnumTipoComposizione.Intero;
            prezzo.Formato = EnumTipoFormato.TertzaMezzana;
            if (source.Prezzo3dim_Libero4 != null)
                prezzo.Prezzo = Convert.ToDecimal(source.Prezzo3dim_Libero4.Value);
            destination.ListinoDiminuzioni1.Add(prezzo);

            #endregion

            // A null NonStampareInComanda is treated as false.
            destination.IsNonStampareInComanda = source.NonStampareInComanda ?? false;
            // nonStampareInConto is numeric, not boolean, and only the value 1 sets the flag.
            // Example: 1 gives true, while 0, 2 or null all give false.
            if (source.nonStampareInConto != null && source.nonStampareInConto.Value == 1)
            {
                destination.IsNonStampareInConto = true;
            }
            else
            {
                destination.IsNonStampareInConto = false;
            }
            
            // Each optional mode flag here defaults to false when null. isMaggiorazione is copied
            // with no default applied.
            destination.IsVariazionePerSconto = source.IsSconto ?? false;
            destination.IsVariazionePerDescrizioneLibera = source.isDescrizioneLibera ?? false;
            destination.IsVariazionePerMaggiorazione = source.isMaggiorazione;
            destination.IsVariazioneVeloce = source.IsVariazioneVeloce ?? false;
            destination.IsVariazioneVeloce = source.IsVariazioneVeloce ?? false;
            destination.IsNascondiIconaAddDim = source.IsHidePlusOrMinusIcon ?? false;
            // This value comes from the option manager, not the row, so every variation filled
            // under the same identifier gets the same value. Each read builds a new
            // OptionManagerService through the property at the top of the class.
            destination.IsUsaTestoAddDimVariazione = _tabImpostazioniService.IsUsaTestoAddDimVariazione.OptionValue;

            // The linked article id is copied with no default or check.
            destination.IdIngrediente = source.idArticolo;

            // Bold, Italic and Underline default to false when null. Name and Size are copied as
            // they are, so a row with no font name yields a DTOFont with no name.
            destination.Font = new DTOFont()
            {
                Bold = source.FontBold ?? false,
                Italic = source.FontItalic ?? false,
                Name = source.FontName,
                Size = source.FontSize,
                Underline = source.FontUnderline ?? false
            };

            // Missing creation or update dates are filled with the local time at mapping and are
            // not written back to the row. Mapping the same row twice can therefore give different
            // dates, and such a value does not show when the row was actually created or changed.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;


            // No branch returns false, so the result always reports success.
            return true;
        }



        /// <summary>
        /// Passes the identifier to the base. The settings property later reads it back as
        /// OptionManagerIdentifier to build its OptionManagerService.
        /// </summary>
        public VariazioneService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {

        }
        /// <summary>
        /// This overload also hands an existing GenericContext to the base, so the service works on
        /// a context the caller already holds instead of one the base chooses.
        /// </summary>
        public VariazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {

        }
    }
}
