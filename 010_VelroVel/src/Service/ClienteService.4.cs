using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {

        
    }


}
