/*
 * Wraps the context's GetNewId call so callers get the generated integer id directly, without
 * handling the output ObjectParameter.
 */
using System.Data.Entity.Core.Objects;

namespace VelroVel.ORM
{
    public static class Extensions 
    {
        public static int GetNewId(this VelroVelModelContext ctx, string schemaName, string tableName, string fieldName)
        {
            var newId = new ObjectParameter("newId", typeof (int));
            ctx.GetNewId(schemaName, tableName, fieldName, true, newId);
            // The cast throws if the output parameter comes back without an integer value.
            return (int) newId.Value;
        }
    }
}
