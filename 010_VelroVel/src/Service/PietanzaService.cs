/*
 * Turns PIZ_tabPietanze rows into DTOPietanza objects and answers one stock question about
 * ingredients. The list methods hand a predicate to the inherited GetByCondition, and the base
 * class calls the FillDTOfromDB override to populate each DTO. That override copies scalar columns
 * with defaults for nulls and builds three price lists of twenty entries each from the flat price
 * columns. It reads stock flags from a GiacenzaLightService created in the constructor, then opens
 * a context to load recipe ingredients and six extra-data entries. IsGestioneComuneCivetta runs
 * separately on its own context and checks whether a flagged article is used by an existing row.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.LogNet;
using System.Data;

namespace VelroVel.Service
{
    /// <summary>
    /// Inherits its query and mapping plumbing from BaseService, which is typed on the DTO, the
    /// entity and the context, and plugs in its own mapping through the FillDTOfromDB and
    /// FillDBfromDTO overrides.
    /// </summary>
    public class PietanzaService : BaseService<DTOPietanza, PIZ_tabPietanze, GenericContext>, IPietanzaService

    {
        /// <summary>
        /// Get-only property assigned once in each constructor. FillDTOfromDB needs it for the
        /// stock flags, so every instance must go through one of the two constructors below.
        /// </summary>
        private GiacenzaLightService _giacenzaLightService { get; }


        /// <summary>
        /// Lets the base class manage its context from the option identifier, and builds the
        /// stock-flag service from the same identifier.
        /// </summary>
        public PietanzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)

        {

            _giacenzaLightService = new GiacenzaLightService(optionManagerIdentifier);

        }



        /// <summary>
        /// Passes the supplied context to the base class. The GiacenzaLightService is still built
        /// from the identifier alone, so it does not receive this context.
        /// </summary>
        public PietanzaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)

        {
            _giacenzaLightService = new GiacenzaLightService(optionManagerIdentifier);

        }

        /// <summary>
        /// Returns rows that count as active and visible on mobile. A null in either flag counts as
        /// true, so a row is dropped only when one of the flags is explicitly false.
        /// </summary>
        public List<DTOPietanza> GetAllActiveForMobile()

        {

            // Example: PietanzaAttiva null with visibilePDA false gives true && false, so the row
            // is excluded. Both null gives true && true, so it is included.
            var result = GetByCondition(

                x => (x.PietanzaAttiva ?? true) && (x.visibilePDA ?? true)

            );



            return result;

        }

        /// <summary>
        /// Calls the inherited query with no predicate. Each returned DTO is populated the same way
        /// as in GetAllActiveForMobile.
        /// </summary>
        public List<DTOPietanza> GetAll()
        {
            var result = GetByCondition();
            return result;
        }

        /// <summary>
        /// Maps one entity row onto an existing DTO. It relies on the DTO already holding created
        /// Listino1–3, Ricetta and DatiExtra collections, because it only calls Add on them. Each
        /// call appends to those collections, so filling the same DTO twice would double its
        /// entries.
        /// </summary>
        public override Boolean FillDTOfromDB(PIZ_tabPietanze source, DTOPietanza destination)

        {
            // Filled by the out arguments of GetPropertyFlags further down, then copied onto the
            // DTO.
            bool GiacenzaLight, GiacenzaCivetta;



            // Id must be set here, before the stock-flag lookup and the image name, because both
            // read destination.Id rather than source.idPietanza.
            destination.Id = source.idPietanza;

            // A null category becomes -1 rather than 0.
            destination.IdCategoriaPietanza = source.idCategoria ?? -1;

            destination.Codice = source.Codice;

            destination.Descrizione = source.Descrizione;

            destination.DescrizioneTastoPc = source.descrizionePulsante;

            // Set to true for every mapped row, whatever the row's PietanzaAttiva column holds.
            destination.IsAttiva = true;

            destination.DescrizioneLingua1 = source.Descrizione_Lingua_1;

            destination.DescrizioneLingua2 = source.Descrizione_Lingua_2;

            destination.DescrizioneLingua3 = source.Descrizione_Lingua_3;

            destination.DescrizioneLingua4 = source.Descrizione_Lingua_4;

            destination.DescrizioneTastoPcLingua1 = source.DescrizionePulsante_Lingua_1;

            destination.DescrizioneTastoPcLingua2 = source.DescrizionePulsante_Lingua_2;

            destination.DescrizioneTastoPcLingua3 = source.DescrizionePulsante_Lingua_3;

            destination.DescrizioneTastoPcLingua4 = source.DescrizionePulsante_Lingua_4;

            // One variable is reused for every price entry. Each entry is a new instance, so the
            // objects added to the lists are distinct.
            DTOPrezzoFOOD dTOPrezzoFOOD;



            dTOPrezzoFOOD = null;

            // Listino1 receives twenty entries in a fixed order. First comes Normale/Normale, then
            // Normale with Personalizzato1–4. Next come DueMezzi, TreTerzi and QuattroQuarti with
            // the Normale format, then those three compositions for each of Personalizzato1–4 in
            // turn. Listino2 and Listino3 repeat the same order from the Prezzo2 and Prezzo3
            // columns.
            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Normale };

            // A null price column becomes 0 before conversion. For example, Prezzo1 null gives an
            // entry with Prezzo 0m, so the entry is still added rather than skipped.
            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1 ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero1 ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero2 ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero3 ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero4 ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            // The split compositions start here: the _Mezzo, _Terzo and _Quarto columns map to
            // DueMezzi, TreTerzi and QuattroQuarti.
            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Mezzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Terzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Quarto ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);





            // From here each LiberoN format gets its own three split prices, from the columns
            // named LiberoN_Mezzo, _Terzo and _Quarto.
            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero1_Mezzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero1_Terzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero1_Quarto ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);





            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero2_Mezzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero2_Terzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero2_Quarto ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero3_Mezzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero3_Terzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero3_Quarto ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero4_Mezzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero4_Terzo ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo1_Libero4_Quarto ?? 0);

            destination.Listino1.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = null;

            // Second price list. Its column pattern and entry order match Listino1 exactly, with
            // Prezzo2 in place of Prezzo1.
            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2 ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero1 ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero2 ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero3 ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero4 ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Mezzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Terzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Quarto ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);





            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero1_Mezzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero1_Terzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero1_Quarto ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);





            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero2_Mezzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero2_Terzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero2_Quarto ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero3_Mezzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero3_Terzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero3_Quarto ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero4_Mezzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero4_Terzo ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo2_Libero4_Quarto ?? 0);

            destination.Listino2.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = null;

            // Third price list, again in the same twenty-entry order, built from the Prezzo3
            // columns.
            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3 ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero1 ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero2 ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero3 ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.Normale, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero4 ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Mezzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Terzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Normale };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Quarto ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);





            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero1_Mezzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero1_Terzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato1 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero1_Quarto ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);





            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero2_Mezzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero2_Terzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato2 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero2_Quarto ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero3_Mezzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero3_Terzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato3 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero3_Quarto ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);







            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.DueMezzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero4_Mezzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.TreTerzi, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero4_Terzo ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);



            dTOPrezzoFOOD = new DTOPrezzoFOOD() { Composizione = EnumTipoComposizione.QuattroQuarti, Formato = EnumTipoFormato.Personalizzato4 };

            dTOPrezzoFOOD.Prezzo = Convert.ToDecimal(source.Prezzo3_Libero4_Quarto ?? 0);

            destination.Listino3.Add(dTOPrezzoFOOD);





            destination.Um = source.UM;

            // A null VAT rate defaults to 10. A stored value such as 22 converts to 22m.
            destination.AliquotaIva = source.AliquotaIVA != null ? Convert.ToDecimal(source.AliquotaIVA) : 10;

            destination.CodiceIva = source.CodiceIva;

            destination.CodiceIva_Asporto = source.CodiceIva_Asporto;

            destination.Note = source.SchedaTecnica;

            destination.BackColor = source.coloreSfondo;

            destination.ForeColor = source.coloreTesto;

            // Null ordering values become 0 for both the PC and the mobile ordering.
            destination.OrdineTastoPc = source.ordine ?? 0;

            destination.OrdineTastoMobile = source.preferitaPDA ?? 0;

            // A null visibilePDA counts as visible, the same default GetAllActiveForMobile applies
            // in its filter.
            destination.IsVisibileSuMobile = source.visibilePDA ?? true;

            destination.IsRicettaDisponibile = source.gestitoConRicetta ?? false;

            destination.IsConfermaQtaPrezzoInConto = source.bloccata ?? false;

            destination.IsRichiediPrezzoInInserimento = source.richiediPrezzo ?? false;

            destination.IsRichiediQtaInInserimento = source.RichiediQta ?? false;

            destination.IsInMenuDelGiorno = source.inMenu ?? false;

            destination.IsNonFiscale = source.nonFiscale ?? false;

            destination.IsNonStampareInComanda = source.nonStampare ?? false;

            // True only when nonConcorreAlConto equals 0. The lifted comparison makes a null
            // column false, and 1 also gives false.
            destination.IsNonStampareInConto = Convert.ToBoolean(source.nonConcorreAlConto == 0);


            // Looks up the two stock flags by the DTO id assigned earlier. The call goes through
            // the service held by this instance, outside the context opened below.
            _giacenzaLightService.GetPropertyFlags(destination.Id, out GiacenzaLight, out GiacenzaCivetta);
            destination.IsAttivaGiacenzaLight = GiacenzaLight;
            destination.IsAttivaGiacenzaCivetta = GiacenzaCivetta;





            // Integer flag columns become booleans with Convert.ToBoolean: null is treated as 0
            // and gives false, while any non-zero value such as 1 gives true.
            destination.IsConcorreAlCalcoloDelServizioAlTavolo = Convert.ToBoolean(source.concorreServizio ?? 0);

            destination.IsGestitaAPeso = Convert.ToBoolean(source.pietanzaPeso ?? 0);

            destination.IsAttivaTara = source.AttivaTara ?? false;

            // A null tare becomes 0m.
            destination.Tara = Convert.ToDecimal(source.Tara ?? 0);

            destination.IsPietanzaPerTrasporto = source.isSpesaTrasporto ?? false;

            destination.IsPietanzaPerServizio = source.isPietanzaServizio ?? false;

            destination.IsPietanzaPerMenuDelGiorno = source.isMenuGiorno ?? false;

            destination.IsPietanzaPerSconto = source.isPietanzaSconto ?? false;

            destination.IsIgnoraPrezziVariazioni = source.isIgnoraPrezziVariazioni ?? false;

            destination.IsEscludiDaInvioApp = source.isEscludiDaInvioApp ?? false;




            // The image name is derived only from the id. For example, id 42 gives "42.jpg",
            // whether or not such a file exists.
            destination.Immagine = destination.Id.ToString() + ".jpg";


            // Name and Size are copied as stored. The style flags fall back to false when their
            // column is null.
            destination.Font = new DTOFont() { Name = source.FontName, Size = source.FontSize, Underline = source.FontUnderline ?? false, Bold = source.FontItalic ?? false, Italic = source.FontItalic ?? false };

            // Null creation and update dates become DateTime.MinValue rather than staying null.
            // The same fallback is used for the ingredient and extra-data dates below.
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;

            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;



            // A single context, disposed at the end of the block, serves both the recipe lookups
            // and the six extra-data lookups.
            using (var DbContext = GetVelroVelModelContext())

            {

                // Walks the ingredient rows linked to this row's idPietanza. For each one it runs
                // a separate lookup in tabArticoli, so the number of queries grows with the number
                // of ingredients.
                foreach (var item in DbContext.PIZ_tabIngredienti.Where(x => x.idPietanza == source.idPietanza))

                {

                    var ing = DbContext.tabArticoli.FirstOrDefault(x => x.idArticolo == item.idArticolo.Value);


                    // An ingredient is added to Ricetta only when its article row was found and
                    // idArticolo is non-null. Rows whose article is missing are left out silently.
                    if (ing != null && item.idArticolo != null)
                    {
                        // The unit comes from UM2 when TipoUmMag is 2, and from UM otherwise, with
                        // null treated as 0. For example, TipoUmMag 2 picks UM2, while null or 1
                        // picks UM. IsNonDisponibile is the negation of the article's Attivo flag,
                        // and null quantities become 0.
                        destination.Ricetta.Add(new DTOIngrediente

                        {

                            Id = item.idArticolo.Value,

                            Descrizione = ing.Descrizione,

                            IsAllergene = ing.isAllergene ?? false,

                            IsNonDisponibile = !ing.Attivo,

                            IsImpasto = ing.IsImpasto ?? false,

                            UnitaMisura = ((ing.TipoUmMag ?? 0) == 2 ? ing.UM2 : ing.UM),

                            Quantita = item.qta ?? 0,

                            QuantitaF1 = item.qtaFormato1 ?? 0,

                            QuantitaF2 = item.qtaFormato2 ?? 0,

                            QuantitaF3 = item.qtaFormato3 ?? 0,

                            QuantitaF4 = item.qtaFormato4 ?? 0,

                            DataCreaz = ing.DataCreaz ?? DateTime.MinValue,

                            DataAgg = ing.DataAgg ?? DateTime.MinValue,




                        });

                    }
                }

                // Entries 1–3 resolve datoExtra_Id1–3 against PIZ_tabPietanzeDatiExtra. When no
                // row matches, Descrizione is the empty string rather than null.
                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 1,
                        Descrizione = DbContext.PIZ_tabPietanzeDatiExtra.Where(x => x.id == source.datoExtra_Id1).Select(x => x.Descrizione).FirstOrDefault() ?? "",
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 2,
                        Descrizione = DbContext.PIZ_tabPietanzeDatiExtra.Where(x => x.id == source.datoExtra_Id2).Select(x => x.Descrizione).FirstOrDefault() ?? "",
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 3,
                        Descrizione = DbContext.PIZ_tabPietanzeDatiExtra.Where(x => x.id == source.datoExtra_Id3).Select(x => x.Descrizione).FirstOrDefault() ?? "",
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

                // Entries 4–6 copy the free-text columns datoExtra_Testo1–3 as they are, with no
                // empty-string fallback. Their Descrizione can therefore be null, unlike entries
                // 1–3.
                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 4,
                        Descrizione = source.datoExtra_Testo1,
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 5,
                        Descrizione = source.datoExtra_Testo2,
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

                destination.DatiExtra.Add(
                    new DTOPietanzaDatoExtra()
                    {
                        Id = 6,
                        Descrizione = source.datoExtra_Testo3,
                        DataAgg = source.DataAgg ?? DateTime.MinValue
                    });

            }



            // Returns true on every path that completes. Failures in the queries or conversions
            // surface as exceptions instead of a false result.
            return true;

        }
        /// <summary>
        /// Answers whether an article flagged IsArticoloCivetta is used as an ingredient of an
        /// existing row. Zero or negative ids return false before any query runs.
        /// </summary>
        public Boolean IsGestioneComuneCivetta(int IdIngredienteDaVerificare)
        {

            if (IdIngredienteDaVerificare <= 0)
            {
                return false;
            }

            // Uses a new VelroVelModelContext directly, not the one from GetVelroVelModelContext.
            using (var context = new VelroVelModelContext())
            {
                // Builds a query for the article with this id that also has IsArticoloCivetta set
                // to true. The query runs only when Count() is called below.
                var oArt = context.tabArticoli.Where(x => x.IsArticoloCivetta == true).Where(y => y.idArticolo == IdIngredienteDaVerificare);
                if (oArt == null)
                {
                    return false;
                }
                // Count() issues the database query. A result of 0 means the article is absent or
                // not flagged, and the method returns false.
                if (oArt.Count() == 0)
                {
                    return false;
                }

                // The inner subquery takes the idPietanza of the first ingredient row that uses
                // this article. The outer query then looks for a PIZ_tabPietanze row with that id.
                // Only that first ingredient row is considered, even if the article appears in
                // several recipes.
                var lista_effettiva = context.PIZ_tabPietanze.Where(x => context.PIZ_tabIngredienti.Where(y => y.idArticolo == IdIngredienteDaVerificare).Select(y => y.idPietanza).FirstOrDefault() == x.idPietanza).FirstOrDefault();

                // True when that row exists. With the earlier checks, the method returns true only
                // for a flagged article whose first ingredient row points at an existing
                // PIZ_tabPietanze row.
                return (lista_effettiva != null);
            }


        }

        public override void FillDBfromDTO(DTOPietanza source, PIZ_tabPietanze destination)
        {
            throw new NotImplementedException();
        }
    }
}
