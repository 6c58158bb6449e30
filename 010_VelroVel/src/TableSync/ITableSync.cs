using VelroVel.ORM;

namespace VelroVel.TableSync
{
    /// <summary>
    /// Interfaccia per la sincronizzazione delle tabelle tra Database.
    /// </summary>
    public interface ITableSync
    {
        void SyncTable(VelroVelModelContext backOffice, VelroVelModelContext frontEnd);

        void SetPrezziRiordino(VelroVelModelContext ctx);
    }
}
