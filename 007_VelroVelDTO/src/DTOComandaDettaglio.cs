/*
 * Holds one order row: quantity, optional overall and manual unit prices, price list, row type,
 * tax data, flags and a stored Totale, plus its portions and UI state. Of these values,
 * DTOComanda.GetTotaleComanda reads only Totale.
 */
using System;
using System.Collections.Generic;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOComandaDettaglio
    {
        public DTOComandaDettaglio()
        {
            // All three nested members are created here, so a new row has no null portions, UI
            // data or group until a setter replaces them.
            DTOComandaDettaglioPorzioni = new List<DTOComandaDettaglioPorzione>();
            ComandaDettaglioUI = new DTOComandaDettaglioUI();
            Gruppo = new Comanda.DTOGruppo();
        }

        public int Id { get; set; }
        public int Riga { get; set; }
        public string DescrizioneCompleta { get; set; }
        public decimal Quantita { get; set; }
        public decimal? PrezzoComplessivo { get; set; }
        public decimal? PrezzoManualeUnitario { get; set; }
        public EnumeratoriDTO.EnumGruppoPrezzi IdListino { get; set; }
        public EnumeratoriDTO.EnumTipoRiga TipoRiga { get; set; }
        public int IdCameriere { get; set; }
        public int? IdMenuDelGiorno { get; set; }
        public EnumeratoriDTO.EnumTipoComposizione TipoComposizione { get; set; }
        public EnumeratoriDTO.EnumTipoFormato TipoFormato { get; set; }
        /// <summary>
        /// This is a stored value. Nothing in this class recomputes it from Quantita or the prices,
        /// so code that changes those must also update Totale for the order total to follow.
        /// </summary>
        public decimal Totale { get; set; }
        public bool IsOmaggio { get; set; }
        public bool IsBloccata { get; set; }
        public EnumeratoriDTO.EnumTipoTurno TipoTurno { get; set; }
        public Comanda.DTOGruppo Gruppo { get; set; }


        public bool IsNonFiscale { get; set; }
        /// <summary>
        /// Typed double, while DTOPietanza.AliquotaIva is decimal, so copying one into the other
        /// needs an explicit cast.
        /// </summary>
        public double AliquotaIva { get; set; }
        public string CodiceIva { get; set; }
        public System.Nullable<int> ChiaveMenuGuidato { get; set; }
        public System.Nullable<bool> IsPietanzaInnescoMenuGuidato { get; set; }
        public System.DateTime DataAgg { get; set; }

        public ICollection<DTOComandaDettaglioPorzione> DTOComandaDettaglioPorzioni { get; set; }
        public DTOComandaDettaglioUI ComandaDettaglioUI { get; set; }

        public bool? IsNonStampareInComanda { get; set; }
    }
}
