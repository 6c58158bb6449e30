/*
 * Ties the CaricaArticoloRAEE operation type to the step contract of BaseOperazioneTrasformazione
 * and overrides its three step methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service.Documento
{
    public class CaricaArticoloRAEE : BaseOperazioneTrasformazione
    {
        /// <summary>
        /// Get-only with an initializer, so every instance reports CaricaArticoloRAEE.
        /// </summary>
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.CaricaArticoloRAEE;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException("manca l'esplosione dell'articolo RAEE");
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }
    }
}
