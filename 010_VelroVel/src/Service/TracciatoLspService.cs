/*
 * Renders an LspTestata as fixed-layout text lines: the header record first, then one line per
 * detail. Each line is built by concatenating TracciatoFormatter output for named properties in a
 * set order.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class TracciatoLspService : BaseDALService
    {

        LspTestata _testata;
        OptionManagerIdentifier optionManagerIdentifier;
        LspTestata lspTestata;
        public TracciatoLspService(OptionManagerIdentifier optionManagerIdentifier, LspTestata lspTestata)
        {
            this.optionManagerIdentifier = optionManagerIdentifier;
            _testata = lspTestata;

        }

        public List<String> Export()
        {
            // A null testata gives null; a testata with no Dettagli still gives one line, the
            // header.
            if (_testata == null)
                return null;


            List<String> RetVal = new List<string>();

            string r = "";

            // Header fields appear in column order. Widths and padding come from each property's
            // FormatoExportAttribute, and a missing attribute makes the formatter throw.
            r += TracciatoFormatter.GetString(_testata, "TipoRecord");
            r += TracciatoFormatter.GetString(_testata, "DataInizioEstrazione");
            r += TracciatoFormatter.GetString(_testata, "DataFineEstrazione");
            r += TracciatoFormatter.GetString(_testata, "CodiceNegozioInternoAllaCatena");
            r += TracciatoFormatter.GetString(_testata, "NomeInsegnaPuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "IndirizzoPuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "CapPuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "ComunePuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "ProvinciaPuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "NumeroGiorniAperturaPuntoVendita");
            r += TracciatoFormatter.GetString(_testata, "Filler");
            RetVal.Add(r);

            // Details follow the header in their collection order, so the header is always element
            // 0 of the result.
            foreach (var dl in _testata.Dettagli)
            {
                // The shared buffer must be reset here, or each detail line would start with the
                // previous line's text.
                r = "";
                r += TracciatoFormatter.GetString(dl, "TipoRecord");
                r += TracciatoFormatter.GetString(dl, "Barcode");
                r += TracciatoFormatter.GetString(dl, "CodiceArticolo");
                r += TracciatoFormatter.GetString(dl, "DescrizioneAnagrafica");
                r += TracciatoFormatter.GetString(dl, "UMVendita");
                r += TracciatoFormatter.GetString(dl, "QtaVendita");
                r += TracciatoFormatter.GetString(dl, "VendutoInValoreEspressoInEuro");
                r += TracciatoFormatter.GetString(dl, "PrezzoDiVenditaAlPubblicoEspressoInEuroUltimoDisponibile");
                r += TracciatoFormatter.GetString(dl, "FlagProdottiVendutiInPromo");
                // Filler is formatted like any other field, so its width also comes from its
                // attribute.
                r += TracciatoFormatter.GetString(dl, "Filler");

                RetVal.Add(r);
            }

            return RetVal;






        }
    }
}
