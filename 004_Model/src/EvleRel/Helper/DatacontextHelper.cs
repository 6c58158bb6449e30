/*
 * Looks up the mapped entity type of the given object and asks the context's GetNewId routine for
 * a new key value, passing the schema, the entity name and the name of the first key property. It
 * then returns the output parameter as an int.
 */
using VelroVel.ORM;
using System;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace EvleRel.Helper
{
    public static class DatacontextHelper
    {
        
        public static int GetNewIdLazy(this VelroVelModelContext context, object entity, string schema = "dbo")
        {            
            var newid = new ObjectParameter("newID", typeof(int));
            MetadataWorkspace metadata = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace;
            ObjectItemCollection objectItemCollection = ((ObjectItemCollection)metadata.GetItemCollection(DataSpace.OSpace));
            // Single throws unless exactly one object-space type maps to the object's runtime
            // type.
            EntityType tableType = metadata.GetItems<EntityType>(DataSpace.OSpace).Single(e => objectItemCollection.GetClrType(e) == entity.GetType());
            
            var tableName = tableType.Name;
            var keyProperty = tableType.KeyProperties.Select(p => p.Name).First();            

            context.GetNewId(schema, tableName, keyProperty, true, newid);
            return Convert.ToInt32(newid.Value);
        }
    }
}
