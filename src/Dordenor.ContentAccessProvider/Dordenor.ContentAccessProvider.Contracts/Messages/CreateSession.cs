using System;
using System.Runtime.Serialization;

namespace Dordenor.ContentAccessProvider.Messages
{
    /// <summary>
    /// Contentware calls this service method to create a new playback session in CAP.
    /// </summary>
    [DataContract]
    public class CreateSessionArgs
    {
        /// <summary>
        /// Service provider codename (external system ID).
        /// </summary>
        [DataMember]
        public string CustomerCodename { get; set; }

        /// <summary>
        /// The interval of time a session will last after the last 'ping'
        /// (this is not the Contentware to PAWS 'GET /content/start' timeout).
        /// </summary>
        [DataMember]
        public int SessionTimeoutSeconds { get; set; }

        /// <summary>
        /// The interval of time the session will last after 
        /// the content reported stopped playing through ping.
        /// </summary>
        [DataMember]
        public int SessionOvertimeSeconds { get; set; }

        /// <summary>
        /// Content data.
        /// </summary>
        [DataMember]
        public ContentConfig ContentConfig { get; set; }

        /// <summary>
        /// User configuration.
        /// </summary>
        [DataMember]
        public UserConfig UserConfig { get; set; }

        /// <summary>
        /// Has no EmitDefaultValue = false, so it is always serialized, as nil when null, unlike
        /// the members marked that way below.
        /// </summary>
        [DataMember]
        public int? MinCallbackIntervalSeconds { get; set; }

        /// <summary>
        /// Additional user configuration.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public CAPCustomerSettings CAPCustomerSettings { get; set; }

        /// <summary>
        /// Left out of the message when null, so receivers must treat a missing element as no
        /// value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTimeOffset? UnavailablePpvProgramStart { get; set; }

        /// <summary>
        /// Current device key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DeviceKey { get; set; }

        /// <summary>
        /// Current request ip.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Ip { get; set; }
    }

    /// <summary>
    /// Content identity and its session limit. ContentSessionLimit is 0 when the caller does not
    /// set it.
    /// </summary>
    [DataContract]
    public class ContentConfig
    {
        [DataMember]
        public int ContentId { get; set; }

        /// <summary>
        /// Maximum allowed sessions with the same contentId.
        /// </summary>
        [DataMember]
        public int ContentSessionLimit { get; set; } = 0;
    }

    /// <summary>
    /// Per-user limits. UserSessionLimit and UserTimeLimitSeconds are 0 when the caller does not
    /// set them.
    /// </summary>
    [DataContract]
    public class UserConfig
    {
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Maximum allowed active and overtime sessions for the user.
        /// </summary>
        [DataMember]
        public int UserSessionLimit { get; set; } = 0;

        /// <summary>
        /// Maximum allowed watching time for that user.
        /// </summary>
        [DataMember]
        public int UserTimeLimitSeconds { get; set; } = 0;
    }

    [DataContract]
    public class CreateSessionResponse : Common.ServiceResponse
    {
        [DataMember]
        public string SessionId { get; set; }
        /// <summary>
        /// Omitted from the message when null, so clients must handle a missing element as well as
        /// an empty array.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string[] PlayingDeviceKeys { get; set; }
    }
}
