/*
 * Shapes one row of a deposit grid, where DTOAttributiCampiVisibili marks each column as shown or
 * hidden and gives it a caption and a TipoProprietaDTO value.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOViewAccontoGestioneAcconti
    {
        [DTOAttributiCampiVisibili(Visible = false)]
        public int idAcconto { get; set; }

        /// <summary>
        /// Cliente and Descrizione carry no DTOAttributiCampiVisibili attribute, unlike the other
        /// properties.
        /// </summary>
        public string Cliente { get; set; }

        [DTOAttributiCampiVisibili(
            Visible = true,
            Descrizione = "Data di emissione",
            TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Data)]
        public DateTime DataEmissione { get; set; }

        [DTOAttributiCampiVisibili(
            Visible = true,
            Descrizione = "Importo",
            TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Prezzo)]
        public double Importo { get; set; }

        /// <summary>
        /// Aliquota is a decimal while Importo is a double.
        /// </summary>
        [DTOAttributiCampiVisibili(
            Visible = true,
            Descrizione = "Aliquota Iva",
            TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Percentuale)]
        public decimal Aliquota { get; set; }

        public string Descrizione { get; set; }
    }
}
