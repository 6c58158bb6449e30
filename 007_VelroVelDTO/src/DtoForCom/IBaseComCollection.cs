/*
 * Generic interface with the same Add, RemoveAt, Count and GetElement members as the typed COM
 * collection interfaces.
 */
using VelroVel.DTO.Mail;
using Newtonsoft.Json;

namespace VelroVel.DTO.DtoForCom
{
    public interface IBaseComCollection<T>
    {
        bool Add(T element);
        bool RemoveAt(int index);
        int Count { get; }
        T GetElement(int index);
    }
}
