/*
 * Carries the result of validating one Excel offer row: any exception raised, the source row, and
 * its converted importable detail.
 */
using VelroVel.DTO;
using System;

namespace VelroVel.Service
{
    public class EsitoValidazioneDTOOffertaPromozioneExcel
    {
        public Exception ErroriDiValidazione { get; set; }
        public DTOOffertaPromozioneExcel Dettaglio { get; set; }
        public DTOOffertaPromozioneDettaglio DettaglioImportabile { get; set; }
        public bool IsImportabile
        {
            get
            {
                // Having no error is not enough, because the converted detail must also be
                // present.
                return this.ErroriDiValidazione == null && this.DettaglioImportabile != null;
            }
        }
    }
}
