using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Estremi dello scontrino del registratore telematico a cui si riferisce un reso.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DtoDatiResoRT : IComDtoDatiResoRT
    {
        public int NumeroChiusura { get; set; }
        public int NumeroScontrino { get; set; }
        public DateTime DataScontrino { get; set; }
        public string MatricolaFiscale { get; set; }
    }
}
