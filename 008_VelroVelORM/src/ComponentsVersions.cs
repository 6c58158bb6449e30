/*
 * Pairs a component name with a version string; the MetadataType buddy class marks ComponentName
 * as the key, so the name identifies each row.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_ComponentsVersions))]
    public partial class ComponentsVersions
    {
        public string ComponentName { get; set; }
        public string Version { get; set; }
    }
    public class ItemRequestMetaData_ComponentsVersions
    {
        [Key]
        public string ComponentName { get; set; }

    }

}
