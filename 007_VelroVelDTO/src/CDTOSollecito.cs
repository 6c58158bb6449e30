/*
 * Exposes a reminder record to COM clients by wrapping a DTOSollecito and forwarding every
 * property read and write to it. Because the class interface is None, COM sees only the members of
 * ICDTOSollecito, while .NET code reaches the wrapped object through the DTOSollecito property.
 * Nullable fields of the inner object pass through To2BitNullable on read and From2BitNullable on
 * write, so COM callers deal in plain int, double and DateTime values.
 */
using VelroVel.DTO.DtoForCom;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDTOSollecito : ICDTOSollecito
    {

        public int ID
        {
            get
            {
                return DTOSollecito.ID;
            }
            set
            {
                DTOSollecito.ID = value;
            }
        }

        public int idCliente
        {
            get
            {
                return DTOSollecito.idCliente.To2BitNullable();
            }
            set
            {
                DTOSollecito.idCliente = value.From2BitNullable();
            }
        }


        public int idTipoSollecito
        {
            get
            {
                return DTOSollecito.idTipoSollecito.To2BitNullable();
            }
            set
            {
                DTOSollecito.idTipoSollecito = value.From2BitNullable();
            }
        }


        public DateTime DataInvioSollecito
        {
            get
            {
                return DTOSollecito.DataInvioSollecito.To2BitNullable();
            }
            set
            {
                DTOSollecito.DataInvioSollecito = value.From2BitNullable();
            }
        }


        public double PercentualeInteressi
        {
            get
            {
                return DTOSollecito.PercentualeInteressi.To2BitNullable();
            }
            set
            {
                DTOSollecito.PercentualeInteressi = value.From2BitNullable();
            }
        }


        public string TestoMessaggio
        {
            get
            {
                // A null message reaches COM as an empty string, but the setter stores the value
                // unchanged, so a null written here reads back as empty.
                return DTOSollecito.TestoMessaggio ?? String.Empty;
            }
            set
            {
                DTOSollecito.TestoMessaggio = value;
            }
        }


        public string ReportMessaggio
        {
            get
            {
                return DTOSollecito.ReportMessaggio ?? String.Empty;
            }
            set
            {
                DTOSollecito.ReportMessaggio = value;
            }
        }
        /// <summary>
        /// Hidden from COM. It starts as a fresh DTOSollecito, and assigning another instance
        /// redirects every property above to that instance.
        /// </summary>
        [ComVisible(false)]
        public DTOSollecito DTOSollecito { get; set; } = new DTOSollecito();

    }
}
