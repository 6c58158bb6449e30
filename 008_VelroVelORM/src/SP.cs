/*
 * Runs the Speedy_ElencoFasceInfornataConCarico stored procedure from a start time and maps each
 * result row into an RT_ElencoFasceInfornataConCarico. Each row carries start and end times,
 * delivery, pickup and pizza counts, and capacity limits. Null count columns become 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace VelroVel.ORM
{
public static class SP
{
    /// <summary>
    /// Returns an empty list when the procedure yields no rows; a database error or a missing
    /// column propagates as an exception.
    /// </summary>
    public static List<RT_ElencoFasceInfornataConCarico> ElencoFasceInfornataConCarico(int minStep, DateTime fromDate)
    {
        var ctx = new VelroVelModelContext();
        var dt = new DataTable();
        var lst = new List<RT_ElencoFasceInfornataConCarico>();
        // Only the context's connection string is used; the query runs on its own SqlConnection,
        // which the using block disposes.
        using (var cn = new SqlConnection(ctx.Database.Connection.ConnectionString))
        {
            var cmd = new SqlCommand("Speedy_ElencoFasceInfornataConCarico", cn);
            cmd.Parameters.AddWithValue("@startFromThisDateTime", fromDate);
            cmd.Parameters.AddWithValue("@bypassMostraCaricoDivisoPerCDP", 1);
            cmd.CommandType = CommandType.StoredProcedure;
            var sda = new SqlDataAdapter
            {
                SelectCommand = cmd
            };

            // Fill opens and closes the connection itself, so no explicit Open is needed.
            sda.Fill(dt);
            foreach (DataRow row in dt.Rows)
            {
                var riga = new RT_ElencoFasceInfornataConCarico();

                riga.FasciaOrariaInizio = Convert.ToDateTime(row["FasciaOrariaInizio"]);
                // The end time is read from the FasciaOraria column, not from a column named
                // FasciaOrariaFine.
                riga.FasciaOrariaFine = Convert.ToDateTime(row["FasciaOraria"]);
                riga.QtConsegne_oraConsegna = 0;
                if (row["QtConsegne_oraConsegna"] != DBNull.Value)
                {
                    riga.QtConsegne_oraConsegna = Convert.ToInt32(row["QtConsegne_oraConsegna"]);
                }
                riga.QtRitiri_oraConsegna = 0;
                if (row["QtRitiri_oraConsegna"] != DBNull.Value)
                {
                    riga.QtRitiri_oraConsegna = Convert.ToInt32(row["QtRitiri_oraConsegna"]);
                }
                riga.QtPizze_OraConsegna = 0;
                riga.MaxPietanzeProducibili = 0;
                if (row["MaxPietanzeProducibili"] != DBNull.Value)
                {
                    riga.MaxPietanzeProducibili = Convert.ToInt32(row["MaxPietanzeProducibili"]);
                    // The pizza count is read only when the production limit is positive. When
                    // MaxPietanzeProducibili is null or 0, QtPizze_OraConsegna stays 0 even if the
                    // row has a value; for example, a limit of 0 with 12 pizzas gives 0.
                    if (riga.MaxPietanzeProducibili > 0 && row["QtPizze_OraConsegna"] != DBNull.Value)
                    {
                        riga.QtPizze_OraConsegna = Convert.ToInt32(row["QtPizze_OraConsegna"]);
                    }
                }

                riga.MaxConsegneEffettuabili = 0;
                if (row["MaxConsegneEffettuabili"] != DBNull.Value)
                {
                    riga.MaxConsegneEffettuabili = Convert.ToInt32(row["MaxConsegneEffettuabili"]);
                }
                lst.Add(riga);
            }
        }
        return lst;
    }


    /// <summary>
    /// Result row type nested in SP, with all counts as non-nullable ints.
    /// </summary>
    public class RT_ElencoFasceInfornataConCarico
    {
        public DateTime FasciaOrariaInizio { get; set; }
        public DateTime FasciaOrariaFine { get; set; }
        public int QtConsegne_oraConsegna { get; set; }
        public int QtRitiri_oraConsegna { get; set; }
        public int QtPizze_OraConsegna { get; set; }
        public int MaxPietanzeProducibili { get; set; }
        public int MaxConsegneEffettuabili { get; set; }

    }
}
}
