using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {
    }
}
