/*
 * Defines the framework exceptions. FwkException stores an ErrorNumber and puts "[number] " in
 * front of its message. VelroVelServiceException adds the JSON form of the DTO whose operation
 * failed.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using System;

namespace VelroVel.Service
{
    public class ServiceWrapper
    {
    }

    public class VelroVelServiceException : FwkException
    {

        /// <summary>
        /// This goes through the FwkException(string, int) constructor, so the message reads
        /// "[-999] message json".
        /// </summary>
        public VelroVelServiceException(string message, object FailedDTO) : base($"{message} {serializeObject(FailedDTO)}", -999)
        {
        }

        public VelroVelServiceException(Exception innerException, object FailedDTO) : base($"{serializeObject(FailedDTO)}", innerException, -999)
        {

        }

        /// <summary>
        /// The message gets two prefixes. With errorNumber -63 the result is "[-999] [-63] message
        /// json", because the base adds its own -999 prefix. ErrorNumber is then set back to -63.
        /// </summary>
        public VelroVelServiceException(string message, Exception innerException, object FailedDTO, int errorNumber = -999)
            : base($"{CustomMessage(message, errorNumber)} {serializeObject(FailedDTO)}", innerException, -999)
        {
            ErrorNumber = errorNumber;
        }

        /// <summary>
        /// If serialization throws, the DTO part is left empty, so an error while serializing never
        /// stops the exception from being built.
        /// </summary>
        protected static string serializeObject(object dto)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(dto);
            }
            catch (Exception)
            {
                return "";
            }
        }

    }

    public class FwkException : Exception
    {
        /// <summary>
        /// These are the specific ErrorNumber values; a number not given defaults to -999.
        /// </summary>
        public enum Errors
        {
            InputFunzioneGetRegolaPrezzoVenditaNotSet = -62,
            ArticoloNotFound = -63,
            InvalidClientId = -64
        }

        public int ErrorNumber { get; set; }
        public FwkException() : base()
        {

        }
        protected static string CustomMessage(string message, int errorNumber)
        {
            return $"[{errorNumber}] " + message;
        }

        public FwkException(string message, int errorNumber = -999) : base(CustomMessage(message, errorNumber))
        {
            ErrorNumber = errorNumber;
        }
        public FwkException(string message, Exception innerException, int errorNumber = -999) : base(CustomMessage(message, errorNumber), innerException)
        {
            ErrorNumber = errorNumber;
        }

    }
}
