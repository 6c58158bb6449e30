/*
 * Maps accounting causal-account rows between DTOCausaleContabileConto and
 * tabCausaliContabili_Conti, field for field in both directions.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Migrations;

namespace VelroVel.Service
{
	public class CausaleContabileContoService : BaseService<DTOCausaleContabileConto, tabCausaliContabili_Conti, GenericContext>, ICausaleContabileContoService
	{
		public CausaleContabileContoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
		}
		public CausaleContabileContoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
		{
		}
		
		/// <summary>
		/// Every field, including the Id and both dates, is copied as given; unlike the other
		/// services, no default is applied to the dates here.
		/// </summary>
		public override void FillDBfromDTO(DTOCausaleContabileConto source,tabCausaliContabili_Conti destination)
		{
			destination.ID = source.Id;
			destination.IdCausaleContabile = source.IdCausaleContabile;
			destination.IdImputazione = source.IdImputazione;
			destination.idConto = source.IdConto;
			destination.TipoMovimento = source.TipoMovimento;
			destination.DataCreaz = source.DataCreaz;
			destination.DataAgg = source.DataAgg;
			destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
		}

		public override bool FillDTOfromDB(tabCausaliContabili_Conti source, DTOCausaleContabileConto destination)
		{
			// Mirrors FillDBfromDTO exactly, so a DTO read and written back leaves the row
			// unchanged.
			destination.Id = source.ID;
			destination.IdCausaleContabile = source.IdCausaleContabile;
			destination.IdImputazione = source.IdImputazione;
			destination.IdConto = source.idConto;
			destination.TipoMovimento = source.TipoMovimento;
			destination.DataCreaz = source.DataCreaz;
			destination.DataAgg = source.DataAgg;
			destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;

			// Always reports success, since the copy has no failing branch.
			return true;
		}
	}
}
