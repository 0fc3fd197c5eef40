using System.Xml.Serialization;

namespace Dordenor.ContentAccessProvider.Messages
{
    public class SetupArgs
    {
        public string CustomerCodename { get; set; }

        /// <summary>
        /// Callback url fot the CAP instance.
        /// i.e. http://127.0.0.1/CPS/CAPService
        /// </summary>
        public string CallbackUrl { get; set; }

        /// <summary>
        /// Base url for the CAP instance (the one where Contentware send 'CreateSession', 'RevokeSession', 'Initialize').
        /// i.e. http://127.0.0.1/CPS/CAPService
        /// </summary>
        public string SessionsUrl { get; set; }
    }

    /// <summary>
    /// CAPInstanceId is carried as a string even though it describes an integer id, so parse it
    /// before any numeric comparison. CallbackUrl and SessionsUrl in SetupArgs are separate fields
    /// even when they hold the same address.
    /// </summary>
    public class SetupResponse : Common.ServiceResponse
    {
        /// <summary>
        /// The closest int that the IDGen on CAP can return is this one (in .Id).
        /// i.o. IDGen "waterlevel" is 10 => .Id can be 10 if the next thing is to return the "10" id etc.
        /// </summary>
        public string CAPInstanceId { get; set; }
    }
}
