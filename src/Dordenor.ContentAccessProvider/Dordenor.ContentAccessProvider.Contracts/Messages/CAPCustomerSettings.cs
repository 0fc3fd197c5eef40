/*
 * Groups per-customer settings sent with session creation: general callback and credential values,
 * plus the playback condition service configuration.
 */
namespace Dordenor.ContentAccessProvider.Messages
{
    public class CAPCustomerSettings
    {
        public General GeneralSettings { get; set; }
        /// <summary>
        /// Nested type, so outside code names it CAPCustomerSettings.General.
        /// </summary>
        public class General
        {
            public string SecretCode { get; set; }
            public string CallbackServiceUrl { get; set; }
            public bool UseRest { get; set; }            
            public string ClientId { get; set; }
            public string ClientSecret { get; set; }
        }
        public PlaybackConditionConfig PlaybackConditionConfig { get; set; }
    }
}
