/*
 * Stores and clears rows in dbo.AssociationKey, each pairing a local key with a remote key for a
 * named entity. The class uses plain ADO.NET commands on the connection string of the model
 * context returned by the base class. Every SetAssociationKey overload opens its own connection
 * and counts the rows that already match all the values it was given. It inserts a row only when
 * that count is zero, so repeating a call with the same arguments leaves a single row. The
 * overloads differ only in the extra columns they check and write. The three removal methods
 * delete by entity, by every entity except one, or everything.
 */
using System.Data.SqlClient;

namespace VelroVel.Service
{
    /// <summary>
    /// Holds no state of its own, so each method can be called on its own and in any order.
    /// </summary>
    public class AssociationKeyService : BaseDALService
    {
        /// <summary>
        /// Overload that adds an image path. An existing row counts as a duplicate only when the
        /// path also matches. A row with the same entity and keys but a different path leads to a
        /// second row.
        /// </summary>
        public void SetAssociationKey(int idDb, int idWeb, string entity, string percorsoImmagine)
        {
            // Only the connection string is taken from the context. The command runs on a separate
            // SqlConnection that is opened here and disposed when the using block ends.
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                // Starts at zero and is replaced by the COUNT(*) result. ExecuteScalar returns an
                // int for COUNT(*), which makes the cast hold.
                int count = 0;
                using (SqlCommand cmd_check = conn.CreateCommand())
                {
                    // Matching uses SQL '=', so rows whose PercorsoImmagine is NULL are never
                    // counted as duplicates by this overload.
                    cmd_check.CommandText = "SELECT COUNT(*) FROM [dbo].[AssociationKey] WHERE " +
                                                "   [Entity] = @Entity AND " +
                                                "   [LocalKey] = @LocalKey AND " +
                                                "   [RemoteKey] = @RemoteKey AND " +
                                                "   [PercorsoImmagine] = @PercorsoImmagine";
                    cmd_check.Parameters.AddWithValue("@Entity", entity);
                    cmd_check.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd_check.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd_check.Parameters.AddWithValue("@PercorsoImmagine", percorsoImmagine);
                    count = (int)cmd_check.ExecuteScalar();
                }

                // Any matching row, even one, ends the call without inserting. No error is raised,
                // so callers cannot tell a new row from an existing one.
                if (count > 0)
                {
                    return;
                }

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    // Runs on the same open connection as the check, after the check command has
                    // been disposed.
                    cmd.CommandText = "Insert into [dbo].[AssociationKey] " +
                                        " ([Entity],[LocalKey],[RemoteKey],[PercorsoImmagine]) " +
                                        " Values " +
                                        " (@Entity , @LocalKey, @RemoteKey, @PercorsoImmagine)";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd.Parameters.AddWithValue("@PercorsoImmagine", percorsoImmagine);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Key-only overload. Its check looks only at Entity, LocalKey and RemoteKey, so a row
        /// written earlier by any other overload with the same three values also blocks this
        /// insert. For example, an earlier ("Articolo", 5, 90, "img.jpg") row stops ("Articolo", 5,
        /// 90) from being added again.
        /// </summary>
        public void SetAssociationKey(int idDb, int idWeb, string entity)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                int count = 0;
                using (SqlCommand cmd_check = conn.CreateCommand())
                {
                    cmd_check.CommandText = "SELECT COUNT(*) FROM [dbo].[AssociationKey] WHERE " +
                                                "   [Entity] = @Entity AND " +
                                                "   [LocalKey] = @LocalKey AND " +
                                                "   [RemoteKey] = @RemoteKey";
                    cmd_check.Parameters.AddWithValue("@Entity", entity);
                    cmd_check.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd_check.Parameters.AddWithValue("@RemoteKey", idWeb);
                    count = (int)cmd_check.ExecuteScalar();
                }

                if (count > 0)
                {
                    return;
                }

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    // Columns not listed here are not written by this insert.
                    cmd.CommandText = "Insert into [dbo].[AssociationKey] " +
                                        " ([Entity],[LocalKey],[RemoteKey]) " +
                                        " Values " +
                                        " (@Entity , @LocalKey, @RemoteKey)";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Overload for rows that carry three variant ids and a barcode. A duplicate needs all
        /// seven values to match, so the same keys with a different barcode produce another row.
        /// </summary>
        public void SetAssociationKey(int idDb, int idWeb, string entity, int idVariante1, int idVariante2, int idVariante3, string barcode)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                int count = 0;
                using (SqlCommand cmd_check = conn.CreateCommand())
                {
                    // A row whose Barcode or variant columns are NULL never matches '=', so it
                    // cannot block this insert.
                    cmd_check.CommandText = "SELECT COUNT(*) FROM [dbo].[AssociationKey] WHERE " +
                                                "   [Entity] = @Entity AND " +
                                                "   [LocalKey] = @LocalKey AND " +
                                                "   [RemoteKey] = @RemoteKey AND " +
                                                "   [idVariante1] = @idVariante1 AND " +
                                                "   [idVariante2] = @idVariante2 AND " +
                                                "   [idVariante3] = @idVariante3 AND " +
                                                "   [Barcode] = @Barcode";
                    cmd_check.Parameters.AddWithValue("@Entity", entity);
                    cmd_check.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd_check.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd_check.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd_check.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd_check.Parameters.AddWithValue("@idVariante3", idVariante3);
                    cmd_check.Parameters.AddWithValue("@Barcode", barcode);
                    count = (int)cmd_check.ExecuteScalar();
                }

                if (count > 0)
                {
                    return;
                }

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "Insert into [dbo].[AssociationKey] " +
                                        " ([Entity],[LocalKey],[RemoteKey],[idVariante1],[idVariante2],[idVariante3],[Barcode]) " +
                                        " Values " +
                                        " (@Entity, @LocalKey, @RemoteKey, @idVariante1, @idVariante2, @idVariante3, @Barcode)";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd.Parameters.AddWithValue("@idVariante3", idVariante3);
                    cmd.Parameters.AddWithValue("@Barcode", barcode);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same as the barcode overload but without the Barcode column. Rows that differ only in
        /// barcode or price list still count as duplicates here.
        /// </summary>
        public void SetAssociationKey(int idDb, int idWeb, string entity, int idVariante1, int idVariante2, int idVariante3)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                int count = 0;
                using (SqlCommand cmd_check = conn.CreateCommand())
                {
                    cmd_check.CommandText = "SELECT COUNT(*) FROM [dbo].[AssociationKey] WHERE " +
                                                "   [Entity] = @Entity AND " +
                                                "   [LocalKey] = @LocalKey AND " +
                                                "   [RemoteKey] = @RemoteKey AND " +
                                                "   [idVariante1] = @idVariante1 AND " +
                                                "   [idVariante2] = @idVariante2 AND " +
                                                "   [idVariante3] = @idVariante3 ";
                    cmd_check.Parameters.AddWithValue("@Entity", entity);
                    cmd_check.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd_check.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd_check.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd_check.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd_check.Parameters.AddWithValue("@idVariante3", idVariante3);
                    count = (int)cmd_check.ExecuteScalar();
                }

                if (count > 0)
                {
                    return;
                }

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "Insert into [dbo].[AssociationKey] " +
                                        " ([Entity],[LocalKey],[RemoteKey],[idVariante1],[idVariante2],[idVariante3]) " +
                                        " Values " +
                                        " (@Entity, @LocalKey, @RemoteKey, @idVariante1, @idVariante2, @idVariante3)";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd.Parameters.AddWithValue("@idVariante3", idVariante3);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Differs from the barcode overload only in the type of its last parameter. An int
        /// argument selects this one, which fills idListino, and a string selects the one that
        /// fills Barcode.
        /// </summary>
        public void SetAssociationKey(int idDb, int idWeb, string entity, int idVariante1, int idVariante2, int idVariante3, int idListino)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                int count = 0;
                using (SqlCommand cmd_check = conn.CreateCommand())
                {
                    cmd_check.CommandText = "SELECT COUNT(*) FROM [dbo].[AssociationKey] WHERE " +
                                                "   [Entity] = @Entity AND " +
                                                "   [LocalKey] = @LocalKey AND " +
                                                "   [RemoteKey] = @RemoteKey AND " +
                                                "   [idVariante1] = @idVariante1 AND " +
                                                "   [idVariante2] = @idVariante2 AND " +
                                                "   [idVariante3] = @idVariante3 AND " +
                                                "   [idListino] = @idListino";
                    cmd_check.Parameters.AddWithValue("@Entity", entity);
                    cmd_check.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd_check.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd_check.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd_check.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd_check.Parameters.AddWithValue("@idVariante3", idVariante3);
                    cmd_check.Parameters.AddWithValue("@idListino", idListino);
                    count = (int)cmd_check.ExecuteScalar();
                }

                if (count > 0)
                {
                    return;
                }

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "Insert into [dbo].[AssociationKey] " +
                                        " ([Entity],[LocalKey],[RemoteKey],[idVariante1],[idVariante2],[idVariante3],[idListino]) " +
                                        " Values " +
                                        " (@Entity, @LocalKey, @RemoteKey, @idVariante1, @idVariante2, @idVariante3, @idListino)";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.Parameters.AddWithValue("@LocalKey", idDb);
                    cmd.Parameters.AddWithValue("@RemoteKey", idWeb);
                    cmd.Parameters.AddWithValue("@idVariante1", idVariante1);
                    cmd.Parameters.AddWithValue("@idVariante2", idVariante2);
                    cmd.Parameters.AddWithValue("@idVariante3", idVariante3);
                    cmd.Parameters.AddWithValue("@idListino", idListino);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes every row of one entity, whatever its keys or extra columns.
        /// </summary>
        public void RemoveAssociationKeys(string entity)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete [dbo].[AssociationKey] where [Entity] = @Entity";
                    cmd.Parameters.AddWithValue("@Entity", entity);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the rows of every entity except the one given. This is the opposite of
        /// RemoveAssociationKeys(entity).
        /// </summary>
        public void RemoveAssociationKeysUnlike(string unlikeEntity)
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    // Under SQL '<>', rows whose Entity is NULL are never selected, so they
                    // survive this delete.
                    cmd.CommandText = "delete [dbo].[AssociationKey] where [Entity] <> @Entity";
                    cmd.Parameters.AddWithValue("@Entity", unlikeEntity);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Empties the whole table with no filter.
        /// </summary>
        public void RemoveAssociationKeys()
        {
            using (SqlConnection conn = new SqlConnection(base.GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "delete [dbo].[AssociationKey] ";
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
