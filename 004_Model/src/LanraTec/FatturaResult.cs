/*
 * Groups the generated invoice bytes with its validity flag, the FluentValidation failures and the
 * matching FatturaOrdinaria object.
 */
using System.Collections.Generic;
using FatturaElettronica.Ordinaria;
using FluentValidation.Results;

namespace LanraTec
{
    public class FatturaResult
    {
        public byte[] Fattura { get; set; }
        public bool IsValid { get; set; }
        public IList<ValidationFailure> Errors { get; set; }
        public FatturaOrdinaria FatturaClass { get; set; }
    }
}
