/*
 * Row of values with no behaviour. Visible is a nullable int rather than a bool, so it cannot be
 * tested directly in an if. Massimale is decimal, while Coefficient and Sorting are ints.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabActivityDrawer
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public Nullable<int> Coefficient { get; set; }
        public Nullable<int> Sorting { get; set; }
        public Nullable<int> Visible { get; set; }
        public Nullable<bool> isAutomaticNote { get; set; }
        public Nullable<bool> isOpenECRDrawer { get; set; }
        public Nullable<int> idTypeRow { get; set; }
        public Nullable<int> NumeroCopieTallon { get; set; }
        public Nullable<int> StampanteTallon { get; set; }
        public Nullable<decimal> Massimale { get; set; }
    }
}
