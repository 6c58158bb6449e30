/*
 * Holds one row keyed on idTavolo through the MetadataType link, with its idSala, coperti counts,
 * layout geometry, state flags, amounts and per-turno print markers. Every member is an unchecked
 * auto-property. Links such as idSala, idTavoloMaster or idListino are therefore plain numbers,
 * and consistency between related fields, such as a print flag and its date, is left to whoever
 * sets them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabTavoli))]
    public class PIZ_tabTavoli
    {
        
        public int idTavolo { get; set; }
        
        /// <summary>
        /// This is nullable, unlike idSala on PIZ_tabSale, which is a plain int key. An instance
        /// can therefore carry no idSala at all.
        /// </summary>
        public Nullable<int> idSala { get; set; }
        
        public string descrizioneTavolo { get; set; }
        
        public Nullable<int> stato { get; set; }
        
        public Nullable<int> maxCoperti { get; set; }
        
        public Nullable<int> maxCopertiUniti { get; set; }
        
        public Nullable<bool> onWorking { get; set; }
        
        public Nullable<int> idUtente { get; set; }
        
        /// <summary>
        /// x and y are doubles, while X_Planimetria and Y_Planimetria further down are ints. The
        /// two pairs are separate properties, and nothing keeps them in step.
        /// </summary>
        public Nullable<double> x { get; set; }
        
        public Nullable<double> y { get; set; }
        
        public Nullable<bool> unitoAdAltro { get; set; }
        
        public Nullable<int> postiOccupati { get; set; }
        
        public Nullable<int> idListino { get; set; }
        
        public Nullable<bool> hasRichiestaConto { get; set; }
        
        public Nullable<bool> conConto { get; set; }
        
        public Nullable<int> ordinamentoPDA { get; set; }
        
        public Nullable<int> altezza { get; set; }
        
        public Nullable<int> larghezza { get; set; }
        
        public Nullable<int> forma { get; set; }
        
        /// <summary>
        /// Joined tavoli are held as one string, alongside unitoAdAltro and idTavoloMaster. This
        /// class never parses or checks the string's format.
        /// </summary>
        public string tavoliUniti { get; set; }
        
        public Nullable<System.DateTime> tempoApertura { get; set; }
        
        public Nullable<bool> inserimentoCoperti { get; set; }
        
        public Nullable<int> idCameriere { get; set; }
        
        public Nullable<bool> hasSottoTavoli { get; set; }
        
        public Nullable<int> idTavoloMaster { get; set; }
        
        public Nullable<bool> sottotavoliAttivi { get; set; }
        
        public string descrizioneTavolo_Backup { get; set; }
        
        public Nullable<double> budgetMinimo { get; set; }
        
        public Nullable<double> importoComandaAssociata { get; set; }
        
        public Nullable<double> importoTotalePagamenti { get; set; }
        
        public Nullable<bool> ConsegnatoCaffeAlTavolo { get; set; }
        
        public Nullable<double> AliquotaIva { get; set; }
        
        /// <summary>
        /// hasPreordine is a plain bool, so unlike the nullable flags around it, it cannot be null
        /// and starts as false.
        /// </summary>
        public bool hasPreordine { get; set; }
        
        public Nullable<bool> PortatoPreconto { get; set; }
        
        public Nullable<bool> isTavoloBanco { get; set; }
        
        /// <summary>
        /// StampatoTurno0 to StampatoTurno6 pair by index with DataUltimaStampaTurno0 to 6 further
        /// down, seven of each, plus UltimoTurnoStampato. They are independent properties, so
        /// setting a flag updates neither its date nor the last turno.
        /// </summary>
        public Nullable<bool> StampatoTurno0 { get; set; }
        
        public Nullable<bool> StampatoTurno1 { get; set; }
        
        public Nullable<bool> StampatoTurno2 { get; set; }
        
        public Nullable<bool> StampatoTurno3 { get; set; }
        
        public Nullable<bool> StampatoTurno4 { get; set; }
        
        public Nullable<bool> StampatoTurno5 { get; set; }
        
        public Nullable<bool> StampatoTurno6 { get; set; }
        
        public Nullable<int> UltimoTurnoStampato { get; set; }
        
        public Nullable<bool> HasSoloCoperti { get; set; }
        
        public Nullable<System.DateTime> dataCreaz { get; set; }
        
        public Nullable<System.DateTime> dataAgg { get; set; }
        
        public Nullable<int> IdListinoBackup { get; set; }
        
        public Nullable<bool> hasInseritoCoperti { get; set; }
        
        /// <summary>
        /// OnWorkingBy is a separate nullable int beside onWorking and idUtente, and each is stored
        /// on its own.
        /// </summary>
        public Nullable<int> OnWorkingBy { get; set; }
        
        public Nullable<long> IdCloud { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno0 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno1 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno2 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno3 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno4 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno5 { get; set; }
        
        public Nullable<System.DateTime> DataUltimaStampaTurno6 { get; set; }
        
        /// <summary>
        /// CodiceIva is a string kept beside the numeric AliquotaIva. The two are independent, and
        /// either can be null.
        /// </summary>
        public string CodiceIva { get; set; }
        
        public Nullable<int> NrSedieTB { get; set; }
        
        public Nullable<int> NrSedieLR { get; set; }
        
        public Nullable<bool> IsSedieTop { get; set; }
        
        public Nullable<bool> IsSedieBottom { get; set; }
        
        public Nullable<bool> IsSedieLeft { get; set; }
        
        public Nullable<bool> IsSedieRight { get; set; }
        
        public Nullable<int> X_Planimetria { get; set; }
        
        public Nullable<int> Y_Planimetria { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabTavoli
    {
        [Key]  //Specifies the Key Entry property for the table. 
        public int idTavolo { get; set; }
    }
}
