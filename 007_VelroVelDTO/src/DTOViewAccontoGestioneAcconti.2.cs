/*
 * Holds a flat row for the acconto view. Some properties are tagged with
 * DTOAttributiCampiVisibili, which carries a Visible flag, a caption and a TipoProprietaDTO kind
 * of Data, Prezzo or Percentuale. Cliente and Descrizione carry no such attribute.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOViewAccontoGestioneAcconti
    {
        /// <summary>
        /// Marked Visible = false with no caption, unlike the three tagged fields below it.
        /// </summary>
        [DTOAttributiCampiVisibili(Visible = false)]
        public int idAcconto { get; set; }
        public string Cliente { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Data di emissione",
                                                              TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Data)]
        public DateTime DataEmissione { get; set; }
        /// <summary>
        /// Importo is a double while Aliquota below is a decimal, so arithmetic mixing the two
        /// needs an explicit conversion.
        /// </summary>
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Importo",
                                                              TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Prezzo)]
        public double Importo { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Aliquota Iva",
                                                              TipoProprieta = EnumeratoriDTO.TipoProprietaDTO.Percentuale)]
        public decimal Aliquota { get; set; }
        public string Descrizione { get; set; }
    }
}
