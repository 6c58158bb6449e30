namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class tabDatiStoricoCliente
    {
        [Key, Column(Order = 0)]
        public int IdCliente { get; set; }
        [Key, Column(Order = 1)]
        public int IdMagazzino { get; set; }
        public Nullable<int> NumeroOrdini { get; set; }
    }
}
