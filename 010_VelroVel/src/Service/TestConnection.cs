using VelroVel.ORM;
using System;
using System.Linq;
using System.Timers;
namespace VelroVel.Service
{
    public class TestConnection
    {
        private System.Timers.Timer timer;
        public object LockObject = new object();

        /// <summary>
        /// Each call makes a new timer without stopping an earlier one.
        /// </summary>
        public void SetTimer()
        {
            // Set after 10 seconds interval
            timer = new System.Timers.Timer(10000);
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Enabled = true;
            timer.Start();
        }


        void timer_Elapsed(object myobject, ElapsedEventArgs e)
        {
            // Stopping the timer while the check runs keeps a slow check from overlapping the next
            // tick; the restart below happens even when the check throws.
            timer.Stop();
            // on elapsed start need, and stop task and start
            try
            {
                ExecuteTest();
            }
            catch(Exception ex)
            {
                GlobalSettings.Log.Error(ex);
            }

            timer.Start();
        }



        public void ExecuteTest()
        {
            try
            {
                // Any failure opening the backoffice context or reading one row counts as lost
                // connection and turns offline mode on; a success turns it off again.
                using (var ctx = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringBackoffice))
                {
                    // ottengo la prima riga in una tabella temporanea (che non serve a niente)
                    // se fallisce lancia un'eccezione
                    ctx.tabTemporanea.FirstOrDefault();
                }
                GlobalSettings.ModalitaOffline= false;
            }
            catch (Exception ex)
            {
                GlobalSettings.Log.Error(new Exception("la connessione al backoffice è stata persa", ex));
                GlobalSettings.ModalitaOffline = true;
            }

        }

    }
}
