/*
 * Extension helpers for the promotion DTOs: fixed Italian labels for promotion states and types, a
 * basket test on promotion types, reflection-based reading and writing of a property named by a
 * DTOCampiObbligatoriPromo, and two builders of field descriptors. GetCaptions describes every
 * public property of any type, while GetDatiObbligatori describes DTOOffertaPromozioneDettaglio
 * and sets visibility and basket flags from the promotion type; getValore and setValore match such
 * descriptors by NomeCampo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelroVel.DTO
{
    public static class Extensions
    {


        /// <summary>
        /// Enum's instance ToString takes precedence over an extension with the same name, so a
        /// call like stato.ToString() does not reach this; it runs only when called as
        /// Extensions.ToString(stato).
        /// </summary>
        public static String ToString(this EnumeratoriDTO.StatoPromo stato)
        {

            switch (stato)
            {
                case EnumeratoriDTO.StatoPromo.Attiva:
                    return "Attiva";

                case EnumeratoriDTO.StatoPromo.Conclusa:
                    return "Conclusa";

                case EnumeratoriDTO.StatoPromo.Sospesa:
                    return "Sospesa";
                // Any StatoPromo value not listed above throws.
                default:
                    throw new NotImplementedException("L'utente deve estendere il Metodo ToString della classe Extensions");

            }

        }

        /// <summary>
        /// Supplies DTOTipoPromozioni.Descrizione through SetTipo; types absent from the switch
        /// throw NotImplementedException, so adding a TipoPromo value requires a case here.
        /// </summary>
        public static String To_String(this EnumeratoriDTO.TipoPromo tipo)
        {
            switch (tipo)
            {
                case EnumeratoriDTO.TipoPromo.MixMatch:
                    return "Mix-match";

                case EnumeratoriDTO.TipoPromo.NPerM:
                    return "NxM";

                case EnumeratoriDTO.TipoPromo.PrendiNScontaXPerCento:
                    return "Prendi N Sconta x%";

                case EnumeratoriDTO.TipoPromo.QPiu:
                    return "Q Più";

                case EnumeratoriDTO.TipoPromo.ScontoPercentuale:
                    return "Sconto Percentuale";

                case EnumeratoriDTO.TipoPromo.TaglioPrezzo:
                    return "Taglio Prezzo";

                case EnumeratoriDTO.TipoPromo.UnoxP:
                    return "Uno X P";



                case EnumeratoriDTO.TipoPromo.PromoSuNPezzi:
                    return "Nuovo prezzo su Massimo di articoli";
                case EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi:
                    return "Nuovo prezzo su massimo di articoli a paniere";
                case EnumeratoriDTO.TipoPromo.PromoAScaglioni:
                    return "Nuovo Prezzo o Sconto a Scaglioni";
                default:
                    throw new NotImplementedException("L'utente deve estendere il Metodo To_String della classe Extensions");
            }
        }

        /// <summary>
        /// Only MixMatch and UnoxP count as basket promotions; GetDatiObbligatori reads the result
        /// through DTOTipoPromozioni.isPaniere.
        /// </summary>
        public static Boolean isPaniere(this EnumeratoriDTO.TipoPromo tipo)
        {
            return (tipo == EnumeratoriDTO.TipoPromo.MixMatch || tipo == EnumeratoriDTO.TipoPromo.UnoxP);
        }

        public static String getValore<T>(this T dati,DTOCampiObbligatoriPromo Campo)
        {

            // Looks up the public property named by Campo.NomeCampo on the runtime type of dati;
            // an unknown name and a null value both yield an empty string, and a Double such as
            // Prezzo 2.5 is formatted with the current culture, e.g. "2,5" under an Italian
            // culture.
            PropertyInfo property = dati.GetType().GetProperty(Campo.NomeCampo);
            if (property != null)
            {
                // We have a property with a matching name
                object rr = property.GetValue(dati);
                if (rr == null)
                    return "";
                else
                    return rr.ToString();
            }
            else
                return "";
        }

        public static void setValore<T>(this T dati, DTOCampiObbligatoriPromo Campo, Object valore)
        {
            // Matches by exact, case-sensitive name among public properties; no match leaves dati
            // unchanged.
            PropertyInfo property = dati.GetType().GetProperties().FirstOrDefault(x => x.Name == Campo.NomeCampo);
            if (property != null)
            {
                // Numeric kinds expect valore to be a string parsed with the current culture and
                // rounded to two decimals, e.g. "3.456" under a culture with a dot separator
                // becomes 3.46; a non-string valore makes the cast throw InvalidCastException.
                switch (Campo.type)
                {
                    case EnumeratoriDTO.TipoCampoPromo.Prezzo:
                    case EnumeratoriDTO.TipoCampoPromo.Quantita:
                    case EnumeratoriDTO.TipoCampoPromo.Percentuale:
                    case EnumeratoriDTO.TipoCampoPromo.QuantitaPerMagazzino:
                        // Set the value converted valore è un DOUBLE
                        property.SetValue(dati,Math.Round( Double.Parse((String)valore),2));
                        break;
                    case EnumeratoriDTO.TipoCampoPromo.TipoApplicazione:
                        // Set the value converted valore è un Integer (EnumTipoApplicazione)
                         property.SetValue(dati, Double.Parse((String)valore));
                        break;
                    case EnumeratoriDTO.TipoCampoPromo.TipoPromo:
                        // Set the value converted valore è un Integer (EnumTipoPromozione)
                        property.SetValue(dati, Double.Parse((String)valore));
                        break;
                    case EnumeratoriDTO.TipoCampoPromo.Booleano:
                        // Set the value converted valore è un Boolean
                        property.SetValue(dati, Boolean.Parse((String)valore));
                        break;

                    default:
                        // Set the value converted valore è un Object
                        property.SetValue(dati, valore);
                        break;
                }
            }
        }


        public static IEnumerable<DTOCampiObbligatoriPromo> GetCaptions(this Type tipo)
        {
            // Returns one descriptor per public property, in the order GetProperties yields them.
            List<DTOCampiObbligatoriPromo> campi = new List<DTOCampiObbligatoriPromo>();
            foreach (var prop in tipo.GetProperties())
            {
                DTOCampiObbligatoriPromo dt = null;
                // Takes the first DTOCampiObbligatoriPromo among the property's attributes,
                // inherited ones included; GetCustomAttributes builds fresh attribute instances on
                // each call, so setting NomeCampo below does not alter the declaration.
                foreach (var attr in prop.GetCustomAttributes(true))
                {
                    dt = attr as DTOCampiObbligatoriPromo;
                    if (dt != null)
                        break;
                }
                // A property without the attribute still appears, visible; for
                // DTOViewDettaglioPromo, NomeListino comes back visible while idPromo keeps the
                // false set by its attribute.
                if (dt == null)
                    dt = new DTOCampiObbligatoriPromo { isVisible = true };

                dt.NomeCampo = prop.Name;
                campi.Add(dt);
            }
            return campi;
        }

        public static IEnumerable<DTOCampiObbligatoriPromo> GetDatiObbligatori(this DTOTipoPromozioni tipoPromo)
        {
            List<DTOCampiObbligatoriPromo> campi = new List<DTOCampiObbligatoriPromo>();
            // Describes every public property of DTOOffertaPromozioneDettaglio for the given
            // promotion type; later rules overwrite isVisible set by earlier ones, so their order
            // decides the result.
            foreach (var prop in typeof(DTOOffertaPromozioneDettaglio).GetProperties())
            {

                DTOCampiObbligatoriPromo dt = null;
                foreach (var attr in prop.GetCustomAttributes(true))
                {
                    dt = attr as DTOCampiObbligatoriPromo;
                    if (dt != null)
                        break;
                }
                // Without the attribute a property starts hidden, unlike in GetCaptions.
                if (dt == null)
                {
                    dt = new DTOCampiObbligatoriPromo();
                    dt.isVisible = false;
                }

                dt.NomeCampo = prop.Name;

                // A type value outside the enum's defined members falls back to Stringa.
                if (!Enum.IsDefined(typeof(EnumeratoriDTO.TipoCampoPromo), dt.type))
                    dt.type = EnumeratoriDTO.TipoCampoPromo.Stringa;


                // A caption makes the field visible, overriding any isVisible given in the
                // attribute; without one the property name is used as caption and the field is
                // hidden.
                if (String.IsNullOrEmpty(dt.DescrizioneCampo))
                {
                    dt.DescrizioneCampo = dt.NomeCampo;
                    dt.isVisible = false;
                }
                else
                    dt.isVisible = true;

                // campo codice paniere => visibile solo per promo a paniere o su N pezzi / a scaglioni
                if (dt.NomeCampo.ToLower() == "codicepaniere")
                {
                    // Shown for basket types (MixMatch, UnoxP) and for PromoSuNPezzi,
                    // PromoQPiuSuNPezzi and PromoAScaglioni.
                    dt.isVisible = (tipoPromo.isPaniere ||
                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoSuNPezzi ||
                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi || 
                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoAScaglioni);
                }

               

                // PrendiM
                if (dt.NomeCampo.ToLower() == "prendim")
                {
                    // Shown for five types and marked a basket field only for MixMatch and
                    // PromoQPiuSuNPezzi.
                    dt.isVisible = (    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.QPiu ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.MixMatch ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PrendiNScontaXPerCento ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.NPerM ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi);
                    dt.isCampoPaniere = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.MixMatch || tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi);
                }
                if (dt.NomeCampo.ToLower() == "paghin")
                {
                    // The paghin field shows for NPerM and MixMatch but is a basket field only for
                    // NPerM.
                    dt.isVisible = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.NPerM || tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.MixMatch);
                    dt.isCampoPaniere = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.NPerM);
                }

                
                // Without braces the condition governs only the assignment that follows.
                if (dt.NomeCampo.ToLower() == "prezzoimposto")

                    dt.isVisible = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.UnoxP ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.QPiu ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.TaglioPrezzo ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoSuNPezzi ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi);


                // Runs after the name rules: a TipoApplicazione or Barcode field is hidden only
                // for PrendiNScontaXPerCento and made visible for every other type, even when it
                // had no caption.
                if (dt.type == EnumeratoriDTO.TipoCampoPromo.TipoApplicazione || dt.type == EnumeratoriDTO.TipoCampoPromo.Barcode)
                    dt.isVisible = !(tipoPromo.idTipoPromo== EnumeratoriDTO.TipoPromo.PrendiNScontaXPerCento);

                // Shown for ScontoPercentuale, PrendiNScontaXPerCento, PromoSuNPezzi and
                // PromoQPiuSuNPezzi.
                if (dt.NomeCampo.ToLower() == "scontopercentuale")
                {
                    dt.isVisible = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.ScontoPercentuale ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PrendiNScontaXPerCento ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoSuNPezzi ||
                                        tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi);
                }

                // QUANTITA MASSIMA
                if (dt?.NomeCampo?.ToLower() == "quantitamassima")
                {
                    // PromoAScaglioni marks this a basket field but does not make it visible;
                    // TaglioPrezzo, for instance, gives visible true and basket false.
                    dt.isVisible = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.TaglioPrezzo ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.ScontoPercentuale ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoSuNPezzi ||
                                    tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi);
                    dt.isCampoPaniere = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoSuNPezzi ||
                                         tipoPromo.idTipoPromo ==  EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi ||
                                         tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoAScaglioni);
                }



                // Scaglioni-type fields show only for PromoAScaglioni, overriding the caption
                // rule.
                if (dt?.type == EnumeratoriDTO.TipoCampoPromo.Scaglioni)
                {
                    dt.isVisible = (tipoPromo.idTipoPromo == EnumeratoriDTO.TipoPromo.PromoAScaglioni);
                }
                
                // Hidden fields are kept too, so the result has one entry per public property of
                // the detail type.
                campi.Add(dt);
            }
            return campi;
        }

    }

}
