/*
 * Exposes MailUp sign-in, sending, credit lookups and delivery status to COM clients through a
 * late-bound IDispatch interface. BeginSession stores an access token from AuthenticationManager.
 * Every other member first calls CheckSession, then creates a short-lived manager, passes it the
 * token and disposes it. Any failure is rethrown as a COMException, so COM callers get a numeric
 * error code: the service's own code, -1 for other errors, or -2 when no session is open.
 * BeginSession must run before any other call, and after EndSession the other calls fail until
 * BeginSession runs again.
 */
using System;
using System.Runtime.InteropServices;
using Due.Communication.Model;
using Due.Communication.MailUp;

namespace Due.Communication.Com.MailUp
{
    /// <summary>
    /// COM clients bind to these fixed GUIDs and DispIds, so changing them breaks existing callers.
    /// </summary>
    [Guid("5C37E628-F229-4C1F-B0CB-86E142DE509A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IMailUpComWrapper
    {
        [DispId(1)]
        void BeginSession(string username, string password, string consoleId);

        [DispId(2)]
        void EndSession();

        [DispId(3)]
        MessageManager.MailUpSendResponse Send(int listId, string from, string subject, string content, string recipients);

        [DispId(4)]
        int GetCredits();

        [DispId(5)]
        string GetDeliveryStatus(int deliveryId);
        
        [DispId(6)]
        int GetCreditsByList(int listId);
    }

    [Guid("E5DD039F-6B8E-45F9-897B-49FCB6E7D0D6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMailUpComWrapper))]
    [ComVisible(true)]
    public class MailUpComWrapper : IMailUpComWrapper
    {
        /// <summary>
        /// This token is shared by every call; null means no session is open.
        /// </summary>
        string accessToken;

        public MailUpComWrapper()
        {

        }

        /// <summary>
        /// The field is assigned only after Authenticate returns, so a failed login leaves any
        /// earlier token unchanged.
        /// </summary>
        public void BeginSession(string username, string password, string consoleId)
        {
            try
            {
                using (var am = new AuthenticationManager())
                {
                    this.accessToken = am.Authenticate(username, password, consoleId);
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        public void EndSession()
        {
            CheckSession();
            try
            {
                using (var am = new AuthenticationManager())
                {
                    var am2 = new AuthenticationManager();
                    am2.InvalidateAuthentication(this.accessToken);
                    // The token is cleared only after invalidation succeeds; if
                    // InvalidateAuthentication throws, the token stays and EndSession can be
                    // retried.
                    this.accessToken = null;
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        public MessageManager.MailUpSendResponse Send(int listId, string from, string subject, string content, string recipients)
        {
            CheckSession();
            try
            {
                using (var mm = new MessageManager())
                {
                    return mm.Send(this.accessToken, listId, from, subject, content, recipients);
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        public int GetCredits()
        {
            CheckSession();
            try
            {
                using (var cm = new ConsoleManager())
                {
                    return cm.GetCredits(this.accessToken);
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        public int GetCreditsByList(int listId)
        {
            CheckSession();
            try
            {
                using (var cm = new ConsoleManager())
                {
                    return cm.GetCreditsByList(this.accessToken, listId);
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        public string GetDeliveryStatus(int deliveryId)
        {
            CheckSession();
            try
            {
                using (var cm = new MessageManager())
                {
                    // Only the report's Status is passed back, converted to its enum name as text,
                    // so COM clients compare strings.
                    DeliveryStatus ds = cm.GetDeliveryReport(this.accessToken, deliveryId).Status;
                    return ds.ToString();
                }
            }
            catch (Exception ex)
            {
                throw GetCOMException(ex);
            }
        }

        /// <summary>
        /// A ServiceException keeps its message and its own ErrorCode as the code. Any other
        /// exception type gets -1, so callers can tell service-reported errors apart from local
        /// ones.
        /// </summary>
        private static COMException GetCOMException(Exception exception)
        {
            if (exception is ServiceException)
            {
                return new COMException(exception.Message, (exception as ServiceException).ErrorCode);
            }

            return new COMException(exception.Message, -1);
        }

        private void CheckSession()
        {
            // This runs before each try block, so its -2 code reaches the caller directly rather
            // than being wrapped again by GetCOMException.
            if (this.accessToken == null) throw new COMException("Session is not initialized.", -2);
        }
    }
}
