/*
 * Plain data holder pairing two integer ids, a movement header and a user.
 */
namespace VelroVel.DTO
{
    using System.Xml.Serialization;

    public class DTOConfermaValidazioneMovimentoMagazzino
    {
        public int IdTestataMovimento { get; set; }

        public int IdUtente { get; set; }
    }
}
