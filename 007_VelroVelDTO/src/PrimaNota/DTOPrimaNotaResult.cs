/*
 * Links a source document id to the journal entry id produced for it; either may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.PrimaNota
{
    public class DTOPrimaNotaResult
    {
        public Nullable<int> IdDocumento { get; set; }
        public Nullable<int> IdPrimaNota { get; set; }
    }
}
