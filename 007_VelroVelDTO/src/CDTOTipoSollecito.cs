/*
 * Wraps a DTOTipoSollecito for COM and forwards each property straight to the inner object, which
 * .NET code reaches through the COM-hidden DTOTipoSollecito property.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDTOTipoSollecito : ICDTOTipoSollecito
    {

        public double CPercentualeInteressi
        {
            get
            {
                return Convert.ToDouble(DTOTipoSollecito.PercentualeInteressi);
            }
            set
            {
                DTOTipoSollecito.PercentualeInteressi = Convert.ToDecimal(value);
            }
        }
        public int ID
        {
            get
            {
                return DTOTipoSollecito.ID;
            }
            set
            {
                DTOTipoSollecito.ID = value;
            }
        }

        /// <summary>
        /// Unlike the reminder wrappers, these strings are returned exactly as stored, so a null
        /// reaches the COM caller as null.
        /// </summary>
        public string Descrizione
        {
            get
            {
                return DTOTipoSollecito.Descrizione;
            }
            set
            {
                DTOTipoSollecito.Descrizione = value;
            }
        }
         

        public string TestoMessaggio
        {
            get
            {
                return DTOTipoSollecito.TestoMessaggio;
            }
            set
            {
                DTOTipoSollecito.TestoMessaggio = value;
            }
        }
         

        public string NomeReportPredefinito
        {
            get
            {
                return DTOTipoSollecito.NomeReportPredefinito;
            }
            set
            {
                DTOTipoSollecito.NomeReportPredefinito = value;
            }
        }

        [ComVisible(false)]
        public DTOTipoSollecito DTOTipoSollecito { get; set; } = new DTOTipoSollecito();
    }
}
