/*
 * Carries the code, description and symbol of one Valuta, with no id.
 */
namespace VelroVel.DTO.Zefiro.Anagrafiche
{
    public class ValutaDto
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public string Simbolo { get; set; }
    }
}
