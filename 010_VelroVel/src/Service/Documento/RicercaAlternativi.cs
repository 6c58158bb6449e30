/*
 * An operation of type RicercaAlternativi. Its automatic step hands the entity, by reference, to
 * the base class's ForzaRichiestaInterazione and returns whatever list that helper produces.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace VelroVel.Service.Documento
{
    public class RicercaAlternativi : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } =
            EnumTipoOperazioneTrasformazioneBarcode.RicercaAlternativi;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(
            ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Passing by ref lets the base helper replace the caller's entity object as well as
            // modify it.
            return ForzaRichiestaInterazione(ref entita);
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(
            ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(
            ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }
    }
}
