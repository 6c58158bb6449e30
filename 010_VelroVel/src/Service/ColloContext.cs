/*
 * Holds loading options for colli: two flags plus a ColloDettaglioContext, created at once, whose
 * IsLoadUbicazioni flag ColloDettaglioService reads.
 */
using Microsoft.VisualBasic;


using System.Data.Entity;

using VelroVel.DTO;

using static VelroVel.DTO.EnumeratoriDTO;


using VelroVel.DTO.Documento;

using VelroVel.ORM;
using LinqKit;


namespace VelroVel.Service
{
    public class ColloContext
    {
        public bool IsIncludiColloDettaglio { get; set; }
        public bool IsIncludiDTO { get; set; }

        public ColloDettaglioContext ColloDettaglioContext = new ColloDettaglioContext();
    }
}
