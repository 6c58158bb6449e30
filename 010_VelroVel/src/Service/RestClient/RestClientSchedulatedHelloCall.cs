/*
 * Repeats the hello call to the central server on a timer, using the warehouse id given to Start
 * as the client code. Start stores the interval and id, creates the global logger if none exists,
 * and arms a System.Timers.Timer. Each tick creates a RestClientToServerCentraleServiceAsync,
 * awaits its hello call and logs any exception. Stop disarms the timer.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using VelroVel.Service.RestClient.Base;
using System.Timers;
using VelroVel.LogNet;

namespace VelroVel.Service.RestClient
{
    public class RestClientSchedulatedHelloCall : BaseDALService
    {
        /// <summary>
        /// Static, so every instance shares the timer and interval, while the warehouse id belongs
        /// to each instance.
        /// </summary>
        static Timer _timer;
        int _idMagazzino = -1;
        static double _interval;

        public RestClientSchedulatedHelloCall(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            
        }

        public void Start(double interval, int idMagazzinoCorrente)
        {
            _interval = interval;
            _idMagazzino = idMagazzinoCorrente;
            // Inserito per stare allineato ai path utilizzati dagli altri progetti
            if (GlobalSettings.Log == null)
                GlobalSettings.Log = new Logger(@"C:\SELVARIO\RestClientLog\2RestClient.log", true);

            // The interval is in milliseconds and AutoReset keeps ticks recurring; for example,
            // 60000 fires once a minute until Stop.
            _timer = new Timer(_interval);
            _timer.Elapsed += OnTimedEvent;
            _timer.AutoReset = true;
            _timer.Enabled = true;
        }

        public void Stop()
        {
            if (_timer == null)
                return;

            _timer.Enabled = false;
            _timer = null;
        }
        
        /// <summary>
        /// This is an async void handler, so the catch stops exceptions from escaping the timer
        /// callback. Those include a failed call and a group option that cannot be turned into a
        /// Guid. Each failure is logged, and the next tick tries again.
        /// </summary>
        private async void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {
                RestClientToServerCentraleServiceAsync svc = new RestClientToServerCentraleServiceAsync(OptionManagerIdentifier);
                await svc.HelloCallTaskAsync(_idMagazzino.ToString(), new Guid(OptionManagerService.InvioComande_GruppoGuid.OptionValue));
            }
            catch (Exception ex)
            {
                GlobalSettings.Log.Error(ex, null);
            }
        }
    }
}
