/*
 * Carries one named option whose value can be of any type T.
 */
namespace VelroVel.DTO.OptionManager
{
    public class DTOOptionManager<T>
    {
        public string NomeOption { get; set; }

        public T ValoreOption { get; set; }

        /// <summary>
        /// Returns only the value's text, not the name; a null ValoreOption for a reference-type T
        /// makes the call throw NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return this.ValoreOption.ToString();
        }
    }
}
