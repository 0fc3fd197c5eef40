using Newtonsoft.Json;

namespace Dordenor.ContentAccessProvider.Messages
{
    /// <summary>
    /// Settings related to communication between Contentware and CAP.
    /// Sent by Contentware during session creation.
    /// </summary>
    public class CAPConfig
    {
        /// <summary>
        /// The publicly accessible url that CAP service can be reached, i.e. "http://203.0.113.4:1234/CPS/CAPService".
        /// </summary>
        [JsonProperty("capu")]
        public string CAPPublicUrl { get; set; }

        /// <summary>
        /// How often Contentware must interact with CAP (by calling 'ping'), in seconds.
        /// </summary>
        [JsonProperty("capi")]
        public int CAPIntervalSeconds { get; set; }

        /// <summary>
        /// How many times Contentware must retry calling 'ping', when CAP service is unreachable 
        /// (after performing a first try and a number of retry attempts are performed and fail, 
        /// the player is killed).
        /// </summary>
        [JsonProperty("caprc")]
        public int CAPRetryCount { get; set; }

        /// <summary>
        /// How long is Contentware waiting between retry attempts of calling 'ping', when CAP is unreachable, in seconds.
        /// </summary>
        [JsonProperty("caprs")]
        public int CAPRetrySeconds { get; set; }

        /// <summary>
        /// Timeout for calling CAP service method in all cases: 'ping', 'CreateSession', 'RevokeSession', 'Initialize'.
        /// </summary>
        [JsonProperty("capcts")]
        public int CAPConnectionTimeoutSeconds { get; set; }
    }

    /// <summary>
    /// Client-side CAP settings: inherits the wire fields of CAPConfig and adds local connection,
    /// credential and cloud settings. The added properties carry no JsonProperty attribute, so
    /// Json.NET writes them under their own names, not short keys. MinCallbackIntervalSeconds is
    /// nullable and may be left unset.
    /// </summary>
    public class CAPClientConfig : CAPConfig
    {
        /// <summary>
        /// The accessible url that CAP service can be reached, i.e. "http://localhost:8085/CPS/CAPService".
        /// </summary>
        public string CapPrivateApiUrl { get; set; }

        /// <summary>
        /// This property is "true" only when CAP client is used in conjunction with REST instead of SOAP.
        /// </summary>
        public bool UseRest { get; set; }

        /// <summary>
        /// Some basic auth credential (client id).
        /// </summary>
        public string BasicAuthUser { get; set; }

        /// <summary>
        /// Some basic auth credential (client secret).
        /// </summary>
        public string BasicAuthPassword { get; set; }

        /// <summary>
        /// Whether the CAP service is a cloud instance.
        /// </summary>
        public bool IsCloudInstance { get; set; }

        /// <summary>
        /// Url for Cloud based CAP tenant.
        /// </summary>
        public string CapOAuthUrl { get; set; }
        
        /// <summary>
        /// CAP OAuth appId.
        /// </summary>
        public string CapOAuthAppId { get; set; }

        /// <summary>
        /// CAP OAuth secret.
        /// </summary>
        public string CapOAuthSecret { get; set; }

        /// <summary>
        /// CAP Tenant Id.
        /// </summary>
        public string CapTenantId { get; set; }

        /// <summary>
        /// The minimum time before next 'ping' must be called in seconds.
        /// </summary>
        public int? MinCallbackIntervalSeconds { get; set; }
    }

    /// <summary>
    /// Shares the short JSON keys of CAPConfig ("capu", "capi" and so on), so renaming a
    /// JsonProperty breaks clients that read these keys. Example: with CAPRetryCount 3 and
    /// CAPRetrySeconds 5, a client that cannot reach CAP makes one try and three retries, waiting 5
    /// seconds between them, plus the call timeouts, before the player is killed.
    /// </summary>
    public class CAPSessionInfo : CAPConfig
    {
        /// <summary>
        /// A session id that will be used to cal methods on CAP for this session.
        /// </summary>
        [JsonProperty("caps")]
        public string SessionId { get; set; }

        /// <summary>
        /// The interval of time a session will last after the last 'ping' 
        /// (Contentware to CAP's 'ping', it is not the Contentware to PAWS 'GET /content/start').
        /// </summary>
        [JsonProperty("capsts")]
        public int SessionTimeoutSeconds { get; set; }
    }
}
