/*
 * Pairs one FidelityIniziativaDto with its ValoreMontante and the ValutaDto it is expressed in.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class SaldoFidelityDettaglioObjectDto
    {
        public FidelityIniziativaDto FidelityIniziativaDto { get; set; }
        public decimal ValoreMontante { get; set; }
        public ValutaDto ValutaDto { get; set; }
    }
}
