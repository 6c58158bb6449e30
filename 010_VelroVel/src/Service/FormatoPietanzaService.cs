/*
 * Builds the fixed list of dish formats from stored options, without reading any table. GetAll
 * first reads the shared text-to-replace option once, then adds eight entries in a set order. Four
 * custom formats and a remove format take their label, prefix, color and coefficient from numbered
 * option groups. Half, third and quarter have hard-coded labels, prefixes, color and coefficients,
 * and only their visibility comes from options. Each entry gets the same replacement text.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;

namespace VelroVel.Service
{
    /// <summary>
    /// Gets its options identifier from BaseDALService, and GetAll passes it on to
    /// OptionManagerService.
    /// </summary>
    public class FormatoPietanzaService : BaseDALService, IFormatoPietanzaService
    {
        /// <summary>
        /// Stores the identifier in the base class, where GetAll reads it back as
        /// OptionManagerIdentifier.
        /// </summary>
        public FormatoPietanzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public int? Insert(DTOFormatoPietanza dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOFormatoPietanza dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOFormatoPietanza GetById(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns eight entries in this order: Personalizzato1 to Personalizzato4, Mezza, Terzo,
        /// Quarto, Rimuovi.
        /// </summary>
        public List<DTOFormatoPietanza> GetAll()
        {
            List<DTOFormatoPietanza> result = new List<DTOFormatoPietanza>();

            // A new options service is built on each call from the inherited identifier, so every
            // value below is read fresh for each call.
            var sOptions = new OptionManagerService(OptionManagerIdentifier);
            using (var ctx = GetVelroVelModelContext())
            {
                // Read once here and put in all eight entries, so every format holds the same
                // TestoDaSostituireAlCambioFormato.
                string testoDaSostituire = sOptions.Easypos_Formato_RimuoviTestoAdOgniCambio.OptionValue;

                // Option group 3 feeds Personalizzato1; the numbering is offset by two, so groups
                // 3 to 6 become Personalizzato1 to Personalizzato4. Descrizione and
                // DescrizioneTastoPc both come from the same button-text option, and only the
                // mobile label has its own option.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Personalizzato1,
                    Attivo = sOptions.PulsanteFormato_3_visibile.OptionValue,
                    Descrizione = sOptions.PulsanteFormato_3_testoPulsante.OptionValue,
                    DescrizioneTastoPc = sOptions.PulsanteFormato_3_testoPulsante.OptionValue,
                    DescrizioneTastoMobile = sOptions.PulsanteFormato_3_PulsantePDA.OptionValue,
                    Prefisso = sOptions.PulsanteFormato_3_prefissoPietanza.OptionValue,
                    BackColor = sOptions.PulsanteFormato_3_colorePulsante.OptionValue,
                    Coefficiente = sOptions.PulsanteFormato_3_Coefficiente.OptionValue,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Group 4 feeds Personalizzato2, with the same field mapping as the entry above.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Personalizzato2,
                    Attivo = sOptions.PulsanteFormato_4_visibile.OptionValue,
                    Descrizione = sOptions.PulsanteFormato_4_testoPulsante.OptionValue,
                    DescrizioneTastoPc = sOptions.PulsanteFormato_4_testoPulsante.OptionValue,
                    DescrizioneTastoMobile = sOptions.PulsanteFormato_4_PulsantePDA.OptionValue,
                    Prefisso = sOptions.PulsanteFormato_4_prefissoPietanza.OptionValue,
                    BackColor = sOptions.PulsanteFormato_4_colorePulsante.OptionValue,
                    Coefficiente = sOptions.PulsanteFormato_4_Coefficiente.OptionValue,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Group 5 feeds Personalizzato3.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Personalizzato3,
                    Attivo = sOptions.PulsanteFormato_5_visibile.OptionValue,
                    Descrizione = sOptions.PulsanteFormato_5_testoPulsante.OptionValue,
                    DescrizioneTastoPc = sOptions.PulsanteFormato_5_testoPulsante.OptionValue,
                    DescrizioneTastoMobile = sOptions.PulsanteFormato_5_PulsantePDA.OptionValue,
                    Prefisso = sOptions.PulsanteFormato_5_prefissoPietanza.OptionValue,
                    BackColor = sOptions.PulsanteFormato_5_colorePulsante.OptionValue,
                    Coefficiente = sOptions.PulsanteFormato_5_Coefficiente.OptionValue,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Group 6 feeds Personalizzato4.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Personalizzato4,
                    Attivo = sOptions.PulsanteFormato_6_visibile.OptionValue,
                    Descrizione = sOptions.PulsanteFormato_6_testoPulsante.OptionValue,
                    DescrizioneTastoPc = sOptions.PulsanteFormato_6_testoPulsante.OptionValue,
                    DescrizioneTastoMobile = sOptions.PulsanteFormato_6_PulsantePDA.OptionValue,
                    Prefisso = sOptions.PulsanteFormato_6_prefissoPietanza.OptionValue,
                    BackColor = sOptions.PulsanteFormato_6_colorePulsante.OptionValue,
                    Coefficiente = sOptions.PulsanteFormato_6_Coefficiente.OptionValue,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Only visibility is configurable here, and it comes from group 1. Label, prefix,
                // color 0xFFFFFF and coefficient 0.5 are fixed in code. The prefix "1/2 " ends
                // with a space, so it stays apart from the dish name when prepended.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Mezza,
                    Attivo = sOptions.PulsanteFormato_1_visibile.OptionValue,
                    Descrizione = "MEZZA",
                    DescrizioneTastoPc = "MEZZA",
                    DescrizioneTastoMobile = "1/2",
                    Prefisso = "1/2 ",
                    BackColor = 0xFFFFFF,
                    Coefficiente = 0.5M,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Visibility comes from group 7, not group 3, because groups 3 to 6 are taken by
                // the custom formats. The coefficient is the fixed two-decimal value 0.33, not an
                // exact third.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Terzo,
                    Attivo = sOptions.PulsanteFormato_7_visibile.OptionValue,
                    Descrizione = "TERZO",
                    DescrizioneTastoPc = "TERZO",
                    DescrizioneTastoMobile = "1/3",
                    Prefisso = "1/3 ",
                    BackColor = 0xFFFFFF,
                    Coefficiente = 0.33M,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Visibility comes from group 2. The coefficient is 0.25 and the prefix is "1/4 ".
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Quarto,
                    Attivo = sOptions.PulsanteFormato_2_visibile.OptionValue,
                    Descrizione = "QUARTO",
                    DescrizioneTastoPc = "QUARTO",
                    DescrizioneTastoMobile = "1/4",
                    Prefisso = "1/4 ",
                    BackColor = 0xFFFFFF,
                    Coefficiente = 0.25M,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

                // Group 8 feeds Rimuovi fully from options, including its coefficient, just like
                // the custom formats.
                result.Add(new DTOFormatoPietanza()
                {
                    Id = EnumTipoFormato.Rimuovi,
                    Attivo = sOptions.PulsanteFormato_8_visibile.OptionValue,
                    Descrizione = sOptions.PulsanteFormato_8_testoPulsante.OptionValue,
                    DescrizioneTastoPc = sOptions.PulsanteFormato_8_testoPulsante.OptionValue,
                    DescrizioneTastoMobile = sOptions.PulsanteFormato_8_PulsantePDA.OptionValue,
                    Prefisso = sOptions.PulsanteFormato_8_prefissoPietanza.OptionValue,
                    BackColor = sOptions.PulsanteFormato_8_colorePulsante.OptionValue,
                    Coefficiente = sOptions.PulsanteFormato_8_Coefficiente.OptionValue,
                    TestoDaSostituireAlCambioFormato = testoDaSostituire
                });

            }
            // The count is always eight. An entry whose visibility option is off is still returned
            // with that Attivo value, so callers must filter on Attivo themselves.
            return result;
        }
    }
}
