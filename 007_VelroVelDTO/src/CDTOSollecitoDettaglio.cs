/*
 * Presents one detail line of a reminder to COM clients by forwarding each property to a wrapped
 * DTOSollecitoDettaglio, which .NET code reaches through the COM-hidden DTOSollecitoDettaglio
 * property. Ids, the paid flag and the payment type pass straight through, and strings read as
 * empty when null. Nullable fields use To2BitNullable and From2BitNullable, and the three amount
 * setters turn a null conversion result into a decimal zero.
 */
using VelroVel.DTO.DtoForCom;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDTOSollecitoDettaglio : ICDTOSollecitoDettaglio
    {

        public int ID
        {
            get
            {
                return DTOSollecitoDettaglio.ID;
            }
            set
            {
                DTOSollecitoDettaglio.ID = value;
            }
        }


        public int IDTestata
        {
            get
            {
                return DTOSollecitoDettaglio.IDTestata;
            }
            set
            {
                DTOSollecitoDettaglio.IDTestata = value;
            }
        }


        public int IDScadenzePagamenti
        {
            get
            {
                return DTOSollecitoDettaglio.IDScadenzePagamenti;
            }
            set
            {
                DTOSollecitoDettaglio.IDScadenzePagamenti = value;
            }
        }


        public double ImportoSegnalato
        {
            get
            {
                return DTOSollecitoDettaglio.ImportoSegnalato.To2BitNullable();
            }
            set
            {
                // When From2BitNullable yields null, the amount is written as 0M instead of null.
                // For example, a conversion that gives no value leaves the inner amount at zero.
                DTOSollecitoDettaglio.ImportoSegnalato = value.From2BitNullable() ?? 0M;
            }
        }

        public int IdPagamento
        {
            get
            {
                return DTOSollecitoDettaglio.IdPagamento;
            }
            set
            {
                DTOSollecitoDettaglio.IdPagamento = value;
            }
        }


        public DateTime Datapagamento
        {
            get
            {
                return DTOSollecitoDettaglio.Datapagamento.To2BitNullable();
            }
            set
            {
                DTOSollecitoDettaglio.Datapagamento = value.From2BitNullable();
            }
        }


        public double ImportoPagamento
        {
            get
            {
                return Convert.ToDouble(DTOSollecitoDettaglio.ImportoPagamento);
            }
            set
            {
                DTOSollecitoDettaglio.ImportoPagamento = value.From2BitNullable() ?? 0M;
            }
        }


        public bool SaldatoPagamento
        {
            get
            {
                return DTOSollecitoDettaglio.SaldatoPagamento;
            }
            set
            {
                DTOSollecitoDettaglio.SaldatoPagamento = value;
            }
        }


        public string Rifpagamento
        {
            get
            {
                // A null reference reads back as String.Empty, and writes are stored as given.
                return DTOSollecitoDettaglio.Rifpagamento ?? String.Empty;
            }
            set
            {
                DTOSollecitoDettaglio.Rifpagamento = value;
            }
        }


        public int RifRiba
        {
            get
            {
                // Unlike the three amounts, this setter stores the From2BitNullable result as it
                // comes, null included.
                return DTOSollecitoDettaglio.RifRiba.To2BitNullable();
            }
            set
            {
                DTOSollecitoDettaglio.RifRiba = value.From2BitNullable();
            }
        }


        public double ImportoPagato
        {
            get
            {
                return DTOSollecitoDettaglio.ImportoPagato.To2BitNullable();
            }
            set
            {
                // The same 0M fallback applies as for ImportoSegnalato and ImportoPagamento.
                DTOSollecitoDettaglio.ImportoPagato = value.From2BitNullable() ?? 0M;
            }
        }


        public int idTipologiaPagamento
        {
            get
            {
                return DTOSollecitoDettaglio.idTipologiaPagamento;
            }
            set
            {
                DTOSollecitoDettaglio.idTipologiaPagamento = value;
            }
        }

        /// <summary>
        /// Not exposed to COM. It starts as a new DTOSollecitoDettaglio, and assigning another
        /// instance redirects every property of this wrapper to it.
        /// </summary>
        [ComVisible(false)]
        public DTOSollecitoDettaglio DTOSollecitoDettaglio { get; set; } = new DTOSollecitoDettaglio();
    }
}
