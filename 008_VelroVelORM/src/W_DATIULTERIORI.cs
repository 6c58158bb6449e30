/*
 * Plain row object with a group, ordering, field name, integer type codes, reference and
 * definition ids and a string value; every value-type property is nullable except Id.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class W_DATIULTERIORI
    {
        public int Id { get; set; }
        public string GRUPPO { get; set; }
        public Nullable<int> ORDINE { get; set; }
        public string CAMPO { get; set; }
        public Nullable<int> TIPOCAMPO { get; set; }
        public Nullable<int> TIPORAPPRESENTAZIONE { get; set; }
        public Nullable<int> IDRIFERIMENTO { get; set; }
        public string VALORE { get; set; }
        public Nullable<int> IDDEFINIZIONEDATO { get; set; }
        public Nullable<int> IDTIPOTABELLA { get; set; }
    }
}
