/*
 * Turns a DTOBerkelProd into fixed-layout text lines, one per detail. Each line asks
 * TracciatoFormatter to render each property by name and concatenates the pieces in a set order.
 * The constructor stores the data and Export produces the lines; no header line is written.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class TracciatoBerkelProdService : BaseDALService
    {
         
        DTOBerkelProd _testata;
        OptionManagerIdentifier optionManagerIdentifier;
        LspTestata lspTestata;
        public TracciatoBerkelProdService(OptionManagerIdentifier optionManagerIdentifier, DTOBerkelProd tracciato)
        {
            this.optionManagerIdentifier = optionManagerIdentifier;
            _testata = tracciato;

        }

        public List<String> Export()
        {
            // A missing tracciato yields null, not an empty list; a tracciato with no Dettagli
            // yields an empty list.
            if (_testata == null)
                return null;


            List<String> RetVal = new List<string>();

            // Each detail becomes exactly one output line.
            foreach (var dl in _testata.Dettagli)
            {
                String r = "";

                // The call order fixes the column order, and each field's width comes from its
                // FormatoExportAttribute. A property without the attribute makes the formatter
                // throw, which aborts the whole export.
                r += TracciatoFormatter.GetString(dl, "CodiceReparto");
                r += TracciatoFormatter.GetString(dl, "CodicePlu");
                r += TracciatoFormatter.GetString(dl, "CodiceEtichetta");
                r += TracciatoFormatter.GetString(dl, "ValoreTara");
                r += TracciatoFormatter.GetString(dl, "CodiceGruppoMerc");
                r += TracciatoFormatter.GetString(dl, "ValorePesoFisso");
                r += TracciatoFormatter.GetString(dl, "PesoConfezione");
                r += TracciatoFormatter.GetString(dl, "CarcassaSiNo");
                r += TracciatoFormatter.GetString(dl, "NumeroCarcassa");
                r += TracciatoFormatter.GetString(dl, "RiferimentoProgetto");
                r += TracciatoFormatter.GetString(dl, "Prezzo");
                r += TracciatoFormatter.GetString(dl, "EAN");
                r += TracciatoFormatter.GetString(dl, "BarcodeSiNo");
                r += TracciatoFormatter.GetString(dl, "TabellaBarcode");
                r += TracciatoFormatter.GetString(dl, "Testo1");
                r += TracciatoFormatter.GetString(dl, "Testo2");
                r += TracciatoFormatter.GetString(dl, "Testo3");
                r += TracciatoFormatter.GetString(dl, "Testo4");
                r += TracciatoFormatter.GetString(dl, "Testo5");
                r += TracciatoFormatter.GetString(dl, "Testo6");
                r += TracciatoFormatter.GetString(dl, "Testo7");
                r += TracciatoFormatter.GetString(dl, "Testo8");
                r += TracciatoFormatter.GetString(dl, "TestoDisplay");
                r += TracciatoFormatter.GetString(dl, "TipoData1");
                r += TracciatoFormatter.GetString(dl, "DurataData1");
                r += TracciatoFormatter.GetString(dl, "TipoData2");
                r += TracciatoFormatter.GetString(dl, "DurataData2");
                r += TracciatoFormatter.GetString(dl, "IsCancellato");

                // Keeps embedded CRLF pairs from splitting a record; both strings are two
                // characters, so the line length set by the field widths is unchanged. Only CRLF
                // pairs are replaced; a lone line feed stays.
                r = r.Replace("\r\n", " |");

                RetVal.Add(r);
            }

            return RetVal;
        }
    }
}
