/*
 * Generic list wrapper for COM-facing collections. Items live in the public ListaOggetti list,
 * members address them by integer index, serialization is handed to ComSerializer<T>, and the
 * Convert extension gives .NET callers the same list back.
 */
namespace VelroVel.DTO.DtoForCom
{
    public class BaseComCollection<T> : IBaseComCollection<T>
    {
        /// <summary>
        /// Every member reads this public field, so it must never be set to null.
        /// </summary>
        public System.Collections.Generic.List<T> ListaOggetti;

        public BaseComCollection()
        {
            ListaOggetti = new System.Collections.Generic.List<T>();
        }

        public bool Add(T element)
        {
            ListaOggetti.Add(element);
            // Always returns true, because List.Add accepts any item, including duplicates.
            return true;
        }

        public bool RemoveAt(int index)
        {
            // An index below zero or not below Count makes RemoveAt throw
            // ArgumentOutOfRangeException rather than return false.
            ListaOggetti.RemoveAt(index);
            return true;
        }

        public string SerializeAsRecordset()
        {
            ComSerializer<T> s = new ComSerializer<T>();
            string result = s.SerializeAsRecordset(ListaOggetti);
            return result;
        }

        public T GetElement(int index)
        {
            return ListaOggetti[index];
        }

        public int Count
        {
            get
            {
                return ListaOggetti.Count;
            }
        }
    }

    static public class ComCollectionConvertes
    {
        public static System.Collections.Generic.List<T> Convert<T>(this BaseComCollection<T> MyComCollection)
        {
            // Returns the live list, not a copy, so edits made through it show up in Count and
            // GetElement.
            return MyComCollection.ListaOggetti;
        }
    }

}
