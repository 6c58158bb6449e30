// Stand-in for the outside FatturaElettronica library (not served by any registry): the Validate()
// extension, with the required-field rules of the public FatturaPA 1.2 format for the elements of
// the stand-in object model, as FluentValidation validators. Written from the callers and the format.
using FluentValidation;
using FluentValidation.Results;
using FatturaElettronica.Common;
using FatturaElettronica.Ordinaria;

namespace FatturaElettronica
{
    public static class ValidationExtensions
    {
        public static ValidationResult Validate(this FatturaOrdinaria fattura) => new FatturaOrdinariaValidator().Validate(fattura);
    }

    class IdFiscaleIVAValidator : AbstractValidator<IdFiscaleIVA>
    {
        public IdFiscaleIVAValidator()
        {
            RuleFor(x => x.IdPaese).NotEmpty().Length(2);
            RuleFor(x => x.IdCodice).NotEmpty().MaximumLength(28);
        }
    }

    class DatiAnagraficiValidator : AbstractValidator<DatiAnagrafici>
    {
        public DatiAnagraficiValidator()
        {
            RuleFor(x => x.IdFiscaleIVA).SetValidator(new IdFiscaleIVAValidator()).When(x => x.IdFiscaleIVA?.IsEmpty() == false);
            RuleFor(x => x.CodiceFiscale).NotEmpty().When(x => x.IdFiscaleIVA?.IsEmpty() != false)
                .WithMessage("IdFiscaleIVA o CodiceFiscale obbligatorio");
            RuleFor(x => x.Anagrafica).NotNull()
                .Must(a => !string.IsNullOrEmpty(a.Denominazione) || (!string.IsNullOrEmpty(a.Nome) && !string.IsNullOrEmpty(a.Cognome)))
                .WithMessage("Denominazione oppure Nome e Cognome obbligatori");
        }
    }

    class SedeValidator : AbstractValidator<Sede>
    {
        public SedeValidator()
        {
            RuleFor(x => x.Indirizzo).NotEmpty();
            RuleFor(x => x.CAP).NotEmpty().Length(5);
            RuleFor(x => x.Comune).NotEmpty();
            RuleFor(x => x.Nazione).NotEmpty().Length(2);
        }
    }

    class FatturaOrdinariaValidator : AbstractValidator<FatturaOrdinaria>
    {
        public FatturaOrdinariaValidator()
        {
            RuleFor(x => x.FatturaElettronicaHeader.DatiTrasmissione).NotNull().ChildRules(d =>
            {
                d.RuleFor(x => x.IdTrasmittente).NotNull().SetValidator(new IdFiscaleIVAValidator());
                d.RuleFor(x => x.ProgressivoInvio).NotEmpty().MaximumLength(10);
                d.RuleFor(x => x.FormatoTrasmissione).Must(f => f == "FPA12" || f == "FPR12");
                d.RuleFor(x => x.CodiceDestinatario).NotEmpty().Length(6).When(x => x.FormatoTrasmissione == "FPA12");
                d.RuleFor(x => x.CodiceDestinatario).NotEmpty().Length(7).When(x => x.FormatoTrasmissione == "FPR12");
            });
            RuleFor(x => x.FatturaElettronicaHeader.CedentePrestatore).NotNull().ChildRules(c =>
            {
                c.RuleFor(x => x.DatiAnagrafici).NotNull().SetValidator(new DatiAnagraficiValidator());
                c.RuleFor(x => x.DatiAnagrafici.IdFiscaleIVA).NotNull().SetValidator(new IdFiscaleIVAValidator());
                c.RuleFor(x => x.DatiAnagrafici.RegimeFiscale).NotEmpty();
                c.RuleFor(x => x.Sede).NotNull().SetValidator(new SedeValidator());
            });
            RuleFor(x => x.FatturaElettronicaHeader.CessionarioCommittente).NotNull().ChildRules(c =>
            {
                c.RuleFor(x => x.DatiAnagrafici).NotNull().SetValidator(new DatiAnagraficiValidator());
                c.RuleFor(x => x.Sede).NotNull().SetValidator(new SedeValidator());
            });
            RuleFor(x => x.FatturaElettronicaBody).NotEmpty();
            RuleForEach(x => x.FatturaElettronicaBody).ChildRules(b =>
            {
                b.RuleFor(x => x.DatiGenerali.DatiGeneraliDocumento).ChildRules(d =>
                {
                    d.RuleFor(x => x.TipoDocumento).NotEmpty();
                    d.RuleFor(x => x.Divisa).NotEmpty();
                    d.RuleFor(x => x.Data).NotEmpty();
                    d.RuleFor(x => x.Numero).NotEmpty().MaximumLength(20);
                });
                b.RuleFor(x => x.DatiBeniServizi.DettaglioLinee).NotEmpty();
                b.RuleForEach(x => x.DatiBeniServizi.DettaglioLinee).ChildRules(l =>
                {
                    l.RuleFor(x => x.Descrizione).NotEmpty();
                    l.RuleFor(x => x.Natura).NotEmpty().When(x => x.AliquotaIVA == 0);
                });
                b.RuleFor(x => x.DatiBeniServizi.DatiRiepilogo).NotEmpty();
                b.RuleForEach(x => x.DatiBeniServizi.DatiRiepilogo).ChildRules(r =>
                {
                    r.RuleFor(x => x.Natura).NotEmpty().When(x => x.AliquotaIVA == 0);
                });
                b.RuleForEach(x => x.DatiPagamento).ChildRules(p =>
                {
                    p.RuleFor(x => x.CondizioniPagamento).NotEmpty();
                    p.RuleFor(x => x.DettaglioPagamento).NotEmpty();
                    p.RuleForEach(x => x.DettaglioPagamento).ChildRules(d => d.RuleFor(x => x.ModalitaPagamento).NotEmpty());
                });
            });
        }
    }
}
