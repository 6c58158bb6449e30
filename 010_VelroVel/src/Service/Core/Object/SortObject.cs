/*
 * Pairs a property path to sort by with the sort direction.
 */
using System;

namespace VelroVel.Service.Core.Object
{
    public class SortObject
    {
        public string SortBy { get; set; }
        public Boolean IsSortAscending { get; set; }
    }
}
