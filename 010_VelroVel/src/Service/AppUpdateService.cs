using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public partial class AppUpdateService : BaseDALService, IAppUpdateService
    {
    }
}
