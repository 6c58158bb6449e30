using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
	///  Collezione di oggetti per la ricerca di bollettari.
	/// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOSearchBollettario
    {
        /// <summary>
        /// Metodo per aggiungere un elemento alla collezione
        /// </summary>
        /// <param name="element">Elemento DTOSearchBollettario da aggiungere alla collezione</param>
        bool Add(DTOSearchBollettario element);

        /// <summary>
        /// Metodo per rimuovere un elemento dato l'indice
        /// </summary>
        /// <param name="index">Indice dell'elemento da rimuovere</param>
        bool RemoveAt(int index);

        /// <summary>
        /// Metodo per ottenere il numero di elementi contenuti nella collezione
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Metodo per ottenere un elemento sulla base di un indice
        /// </summary>
        /// <param name="index">Indice dell'elemento da ottenere</param>
        VelroVel.DTO.DTOSearchBollettario GetElement(int index);
    }
}
