/*
 * Manages VAT rates keyed by their Codice string, converting between the decimal values in
 * DTOAliquotaIva and the double columns in tabAliquoteIva. Writes first check the DTO's data
 * annotations, and FillDBfromDTO stamps the update time and current user.
 * InsertByValoreAliquotaIva finds a rate by code or creates it. GetAliquota picks the rate for a
 * sale by trying the customer's own code, then the article's, then the configured default, which
 * comes from an OptionManagerService built from the same identifier.
 */
using LinqKit;
using VelroVel.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.ORM;
using System.Data.Entity.Migrations;
using EntityState = System.Data.Entity.EntityState;

namespace VelroVel.Service
{
    public class AliquotaIvaService : BaseService<DTOAliquotaIva, VelroVel.ORM.tabAliquoteIva, GenericContext>,IAliquotaService
    {
        OptionManagerService _optionManagerService { get; set; }
        public AliquotaIvaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(OptionManagerIdentifier);
        }

        public AliquotaIvaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier,tcontext)
        {
            _optionManagerService = new OptionManagerService(OptionManagerIdentifier);
        }


        public override void FillDBfromDTO(DTOAliquotaIva source, tabAliquoteIva destination)
        {
            // Rates are stored as double and read back as decimal in FillDTOfromDB, both through
            // Convert.
            destination.AliquotaIva = Convert.ToDouble(source.AliquotaIva);
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            destination.IdTipoAliquota = source.IdTipoAliquota;
            destination.IvaIndeducibile = Convert.ToDouble(source.IvaIndeducibile);
            destination.NoteAliquota = source.NoteAliquota;
            destination.dataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabAliquoteIva source, DTOAliquotaIva destination)
        {
            destination.AliquotaIva = Convert.ToDecimal(source.AliquotaIva);
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            destination.IdTipoAliquota = source.IdTipoAliquota;
            destination.IvaIndeducibile = Convert.ToDecimal(source.IvaIndeducibile);
            destination.NoteAliquota = source.NoteAliquota;
            return true;
        }

        public string Insert(DTOAliquotaIva dtoEntity)
        {

            AnnotationValidation<DTOAliquotaIva>(dtoEntity);

            using (var Dbcontext = GetVelroVelModelContext())
            {
                tabAliquoteIva o = new tabAliquoteIva();
                // The entity is attached before it is filled. Its fields are still saved because
                // the context tracks the added object until SaveChanges.
                Dbcontext.tabAliquoteIva.Add(o);
                FillDBfromDTO(dtoEntity, o);
                Dbcontext.SaveChanges();
            }

            // The code is the rate's key, so Insert returns it instead of a numeric id.
            return dtoEntity.Codice;
        }

        public DTOAliquotaIva InsertByValoreAliquotaIva(string valoreAliquotaIva)
        {
            if (String.IsNullOrEmpty(valoreAliquotaIva))
                return null;

            // An existing rate with exactly this code is returned unchanged, so repeated calls
            // with the same value create at most one row.
            var aliquota = GetByCondition(x => x.Codice == valoreAliquotaIva).FirstOrDefault();

            if (aliquota != null)
                return aliquota;
            // Only whole numbers set the percentage. "22" gives AliquotaIva 22 and the description
            // "Aliquota 22 %", while "10.5" fails Int32.TryParse and gives 0.
            var isnumeric = Int32.TryParse(valoreAliquotaIva, out int output);
            aliquota = new DTOAliquotaIva()
            {
                Codice = valoreAliquotaIva,
                Descrizione = String.Format("Aliquota {0} %", valoreAliquotaIva),
                IdTipoAliquota = 1,
                AliquotaIva = isnumeric ? output : 0,
                IvaIndeducibile = 0
            };

            var codice = Insert(aliquota);
            if (!String.IsNullOrEmpty(codice))
            {
                aliquota.Codice = codice;
            }

            return aliquota;
        }

        public void Update(DTOAliquotaIva dtoEntity)
        {
            AnnotationValidation<DTOAliquotaIva>(dtoEntity);
            using (var Dbcontext = GetVelroVelModelContext())
            {
                tabAliquoteIva o = new tabAliquoteIva();
                FillDBfromDTO(dtoEntity, o);
                // AddOrUpdate matches the new object on its entity key and inserts it when no row
                // matches, so Update also creates rates that are missing.
                Dbcontext.tabAliquoteIva.AddOrUpdate(o);
                Dbcontext.SaveChanges();
            }
        }

        public DTOAliquotaIva GetById(string id)
        {
            return GetByCondition(x => x.Codice == id).FirstOrDefault();
        }

        public List<DTOAliquotaIva> GetAll()
        {
            return GetByCondition();
        }

        public DTOAliquotaIva GetAliquotaIvaPredefinita()
        {
            return GetByCondition(x => x.Codice == OptionManagerService.CodiceIvaPredefinito.OptionValue).FirstOrDefault();
        }

        public DTOAliquotaIva GetAliquota( int idArticolo, int? idCliente = null)
        {
            if (idCliente != null)
            {
                using ( var Dbcontext = GetVelroVelModelContext())
                {
                    // A customer's own code counts only when FlagIvaCliente is set. Otherwise the
                    // lookup falls through to the article.
                    var cliente = Dbcontext.tabClienti.FirstOrDefault(x => x.IdCLiente == idCliente && x.FlagIvaCliente);
                    var aliquotaCliente = cliente?.CodiceIvaCliente;

                    if (aliquotaCliente != null)

                    {
                        // Each step returns whatever GetById gives. A code with no matching rate
                        // row therefore gives null, and the later steps are not tried.
                        return GetById(aliquotaCliente);
                    }
                }
            }

            using (var Dbcontext = GetVelroVelModelContext())
            {
                var output = Dbcontext.tabArticoli.FirstOrDefault(x => x.idArticolo == idArticolo);
                var aliqutoaArticolo = output?.CodiceIva;

                if (aliqutoaArticolo != null)

                {
                    return GetById(aliqutoaArticolo);
                }
                
            }
            using ( var Dbcontext = GetVelroVelModelContext())
            {
                var aliquotaPredefinitaOption = _optionManagerService.CodiceIvaPredefinito;
                var aliquotaPredefinita = aliquotaPredefinitaOption.OptionValue;

                if (aliquotaPredefinita != null)
                {
                    return GetById(aliquotaPredefinita);
                }
            }


            // When there is no customer, article or default code, an empty DTO is returned rather
            // than null.
            return new DTOAliquotaIva();
        }
    }
}
