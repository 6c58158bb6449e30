/*
 * Represents one line of a menu, linked to its menu and to a dish by integer ids, with four extra
 * language descriptions and a button position.
 */
namespace VelroVel.DTO
{
    public class DTOMenuDettaglio
    {
        public DTOMenuDettaglio()
        {

        }
        public int Id { get; set; }
        public int IdMenu { get; set; }
        public string DescrizionePerStampaMenu { get; set; }
        public string DescrizionePerStampaMenuLingua1 { get; set; }
        public string DescrizionePerStampaMenuLingua2 { get; set; }
        public string DescrizionePerStampaMenuLingua3 { get; set; }
        public string DescrizionePerStampaMenuLingua4 { get; set; }
        public int IdPietanza { get; set; }
        /// <summary>
        /// Despite the Id prefix, this holds an EnumTipoFormato value, not a numeric key.
        /// </summary>
        public EnumeratoriDTO.EnumTipoFormato IdFormatoInserimentoPietanza { get; set; }
        public int PosizionePulsante { get; set; }
    }
}
