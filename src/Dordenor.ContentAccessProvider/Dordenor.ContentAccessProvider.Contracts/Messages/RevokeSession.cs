using System.Runtime.Serialization;

namespace Dordenor.ContentAccessProvider.Messages
{
    /// <summary>
    /// When playback is done, the platform calls this service method to notify CAP that session is no longer needed. 
    /// </summary>
    [DataContract]
    public class RevokeSessionArgs
    {
        /// <summary>
        /// Session to revoke.
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }
    }

    /// <summary>
    /// No extra fields; success or failure is reported through the common ServiceResponse members.
    /// </summary>
    [DataContract]
    public class RevokeSessionResponse : Common.ServiceResponse
    {
    }
}
