/*
 * Declares an IDispatch-only COM contract for a promotion header: default type, state, priority,
 * id and description, and ComCollInt filters for customers, fidelity, customer categories and
 * sectors, price lists, weekdays and warehouses. It also holds a fidelity-only flag, a start and
 * end time, a date range, and informative and blocking messages.
 */
using VelroVel.DTO.BaseCollections;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOTestataPromo
    {
        EnumeratoriDTO.TipoPromo TipoPromoDiDefault { get; set; }

        EnumeratoriDTO.StatoPromo StatoPromo { get; set; }

        int Priorita { get; set; }

        int idTestataPromo { get; set; }

        string DescrizionePromo { get; set; }

        ComCollInt cFiltroClienti { get; set; }

        ComCollInt cFiltroFidelity { get; set; }

        ComCollInt cFiltroCategorieClienti { get; set; }

        ComCollInt cFiltroSettoriClienti { get; set; }

        ComCollInt cFiltroListini { get; set; }

        ComCollInt cGiorniDellaSettimana { get; set; }

        ComCollInt cMagazzini { get; set; }

        bool SoloFidelizzati { get; set; }

        /// <summary>
        /// The start and end times are typed as full DateTime values, like the dates further down.
        /// </summary>
        DateTime cOraInizio { get; set; }

        DateTime cOraFine { get; set; }

        String MessaggioInformativo { get; set; }

        String MessaggioBloccante { get; set; }

        DateTime cDataInizio { get; set; }

        DateTime cDataFine { get; set; }
    }
}
