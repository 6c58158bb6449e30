/*
 * Promotion header exposed to COM through IComDTOTestataPromo. Each List<int> filter (customers,
 * fidelity cards, customer categories and sectors, price lists, weekdays, warehouses) has a
 * c-prefixed ComCollInt twin that converts on every get and set. Each nullable date or time has a
 * non-nullable twin that substitutes a default for null. JsonIgnore on all twins means JSON
 * carries only the lists and nullable values, while COM clients work through the twins.
 */
using VelroVel.DTO.BaseCollections;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOOffertaPromozione : IComDTOTestataPromo
    {

        public DTOOffertaPromozione()
        {
            // Starts with an empty details collection so callers can add rows at once; the public
            // setter can still replace it, including with null.
            DTOOffertaPromozioneDettagli = new List<DTOOffertaPromozioneDettaglio>();
        }

        /// <summary>
        /// Defaults to -1, not 0, until an id is assigned.
        /// </summary>
        public int idTestataPromo { get; set; } = -1;

        public EnumeratoriDTO.TipoPromo TipoPromoDiDefault { get; set; }

        

        public EnumeratoriDTO.StatoPromo StatoPromo { get; set; }

        public int Priorita { get; set; } 

        public string DescrizionePromo { get; set; }

        public Boolean SoloFidelizzati { get; set; }


        /// <summary>
        /// Getter and setter use ComCollectionConvertes classes from two different namespaces, one
        /// per direction; the same pattern repeats for every c-prefixed collection below.
        /// </summary>
        [JsonIgnore]
        public ComCollInt cFiltroClienti
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(this.FiltroClienti); }
            set { this.FiltroClienti = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        /// <summary>
        /// Initialised empty so the getter above converts an empty list instead of null, unless a
        /// caller assigns null.
        /// </summary>
        public List<int> FiltroClienti { get; set; } = new List<int>();

        [JsonIgnore]
        public ComCollInt cFiltroFidelity
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(FiltroFidelity); }
            set { FiltroFidelity = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        public List<int> FiltroFidelity { get; set; } = new List<int>();

        [JsonIgnore]
        public ComCollInt cFiltroCategorieClienti
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(FiltroCategorieClienti); }
            set { FiltroCategorieClienti = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        public List<int> FiltroCategorieClienti { get; set; } = new List<int>();
        [JsonIgnore]
        public ComCollInt cFiltroSettoriClienti
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(FiltroSettoriClienti); }
            set { this.FiltroSettoriClienti = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        public List<int> FiltroSettoriClienti { get; set; } = new List<int>();

        [JsonIgnore]
        public ComCollInt cFiltroListini
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(FiltroListini); }
            set { this.FiltroListini = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }

        public List<int> FiltroListini { get; set; } = new List<int>();

        public DateTime? OraInizio { get; set; }
        public DateTime? OraFine { get; set; }

        [JsonIgnore]
        public ComCollInt cGiorniDellaSettimana
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(GiorniDellaSettimana); }
            set { GiorniDellaSettimana = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        public List<int> GiorniDellaSettimana { get; set; } = new List<int>();

        [JsonIgnore]
        public ComCollInt cMagazzini
        {
            get { return VelroVel.DTO.BaseCollections.ComCollectionConvertes.Convert(Magazzini); }
            set { Magazzini = VelroVel.DTO.DtoForCom.ComCollectionConvertes.Convert<int>(value); }
        }
        public List<int> Magazzini { get; set; } = new List<int>();


        /// <summary>
        /// Null reads as DateTime.MinValue, midnight of 0001-01-01; the setter always stores a
        /// value, so after any write through this property OraInizio is no longer null.
        /// </summary>
        [JsonIgnore]
        public DateTime cOraInizio
        {
            get
            {
                if (OraInizio.HasValue)
                    return OraInizio.Value;
                else
                    return DateTime.MinValue;
            }
            set
            {
                OraInizio = value;
            }
        }

        [JsonIgnore]
        public DateTime cOraFine
        {
            get
            {
                if (OraFine.HasValue)
                    return OraFine.Value;
                else
                {
                    // Null reads as the last second of the first day: MinValue plus 23 h, 59 min
                    // and 59 s gives 0001-01-01 23:59:59, so an open end time covers the whole
                    // day.
                    DateTime rtrn = DateTime.MinValue;
                    rtrn = rtrn.Add(new TimeSpan(23, 0, 0));
                    rtrn = rtrn.Add(new TimeSpan(0, 59, 0));
                    rtrn = rtrn.Add(new TimeSpan(0, 0, 59));
                    return rtrn;
                }
            }
            set
            {
                OraFine = value;
            }
        }

        public String MessaggioInformativo { get; set; }
        public String MessaggioBloccante { get; set; }
        public DateTime? DataInizio { get; set; }

        [JsonIgnore]
        public DateTime cDataInizio
        {
            // A missing start reads as DateTime.MinValue and, in cDataFine, a missing end as
            // DateTime.MaxValue, so an open range spans every date.
            get { return DataInizio ?? DateTime.MinValue; }
            set
            {
                DataInizio = value;
            }
        }

        public DateTime? DataFine { get; set; }
        [JsonIgnore]
        public DateTime cDataFine
        {
            get { return DataFine ?? DateTime.MaxValue; }
            set
            {
                DataFine = value;
            }
        }

        /// <summary>
        /// Holds the promotion's detail rows; the constructor fills it with an empty list.
        /// </summary>
        public ICollection<DTOOffertaPromozioneDettaglio> DTOOffertaPromozioneDettagli { get; set; }

    }
}
