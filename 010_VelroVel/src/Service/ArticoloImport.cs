/*
 * Plain data holder with settable properties and no behaviour; only Codice carries a validation
 * rule.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using Newtonsoft.Json;
using System;
using System.Data.Entity;

using System.ComponentModel.DataAnnotations;
using CsvHelper;
using System.Data.Common;

namespace VelroVel.Service
{
    public class ArticoloImport
    {

        /// <summary>
        /// RequiredAttribute rejects null, empty and whitespace-only strings when validated through
        /// DataAnnotations; the other properties have no such check.
        /// </summary>
        [Required]
        public String Codice { get; set; }

        public String Descrizione { get; set; }


        public String DescrizioneWeb { get; set; }

        public String DescrizioneCorta { get; set; }

        public String DescrizioneHTML { get; set; }

        /// <summary>
        /// Non-nullable, so a record with no weight reads as 0 rather than as missing; the same
        /// holds for AliquotaIva and NumeroVariantiAttive.
        /// </summary>
        public double Peso { get; set; }

        public String UM { get; set; }

        public string StagioneAnno { get; set; }
        public string StagionePeriodicita { get; set; }
        public string CodiceIva { get; set; }

        public decimal AliquotaIva { get; set; }

        /// <summary>
        /// The Id properties are nullable, so an absent link stays null instead of 0.
        /// </summary>
        public int? IdProduttore { get; set; }
        public string DescrizioneProduttore { get; set; }

        public int? IdFamiglia { get; set; }
        public int? IdSottoFamiglia { get; set; }
        public int NumeroVariantiAttive { get; set; }

        public string ImmagineCopertina { get; set; }

        public bool IsAggiornaGiacenze { get; set; }
        public int? IdCategoria { get; set; }
        public int? IdSottoCategoria { get; set; }
        public string CodiceProduttore { get; set; }
    }
}
