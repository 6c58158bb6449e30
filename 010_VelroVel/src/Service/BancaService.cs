using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Banks of customers (tabBancheClienti).
    /// </summary>
    public class BancaService : BaseService<DTOBanca, tabBancheClienti, GenericContext>
    {
        public BancaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void FillDBfromDTO(DTOBanca source, tabBancheClienti destination)
        {
            throw new System.NotSupportedException("Le banche sono in sola lettura.");
        }

        public override bool FillDTOfromDB(tabBancheClienti source, DTOBanca destination)
        {
            destination.IdCliente = source.IdCliente;
            destination.IdBanca = source.IdBanca;
            destination.NomeBanca = source.NomeBanca;
            destination.FilialeBanca = source.FilialeBanca;
            destination.ABI = source.ABI;
            destination.CAB = source.CAB;
            destination.ContoCorrente = source.ContoCorrente;
            destination.CIN = source.CIN;
            destination.SIA = source.SIA;
            destination.Locked = source.Locked;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IBAN = source.IBAN;
            destination.Bloccata = source.Bloccata;
            destination.Predefinita = source.Predefinita;
            destination.CodiceBanca = source.CodiceBanca;
            destination.Swift = source.Swift;
            return true;
        }

        public DTOBanca GetById(int idBanca)
        {
            return GetByCondition(x => x.IdBanca == idBanca).FirstOrDefault();
        }

        /// <summary>
        /// The customer's default bank, not blocked; null when the customer has none.
        /// </summary>
        public DTOBanca GetBancaPredefinitaTipoPagamento(string modPagTipo, int idCliente)
        {
            return GetByCondition(x => x.IdCliente == idCliente && x.Predefinita == true && x.Bloccata != true).FirstOrDefault();
        }
    }
}
