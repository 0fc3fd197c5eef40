using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dordenor.ContentAccessProvider.Messages
{
    /// <summary>
    /// Json.NET writes these values as names, not numbers, so renaming a member changes what
    /// clients send and receive.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract]
    public enum EventType
    {
        /// <summary>
        /// First member, so it is the default value 0 and an unset Status reads as Unknown.
        /// </summary>
        [EnumMember]
        Unknown,

        [EnumMember]
        Play,

        [EnumMember]
        Stop,

        [EnumMember]
        Pause,
    }

    /// <summary>
    /// Content playback periodically notifies CAP service that is currently being playing.
    /// </summary>
    /// <remarks>
    /// This method is called by media players (mobile or screen players).
    /// The interval between calls, in seconds, is sent by CAP to mobile/screen apps via a platform content play/start service
    /// by key called "CAP_INTERVAL", by default 10 seconds, so mobile/screen player know on which periods should call Ping method.
    /// Method takes a timeout value “CAP_CONNECTION_TIMEOUT” in seconds as a configuration parameter, which is sent to mobile/screen clients by Platform service.
    /// Mobile/screen clients must call Ping method (in combination with other methods as play/pause) 
    /// in the following criteria only: 
    /// 1. contentId must be presented and must be a different values than previous and time elapsed since last call >= value of “CAP_INTERVAL”; 
    ///   contentId allow to detect when device continue playback after a pause for a long time or resume playback on the next day and pass validateUserResponse() user-content validation for security reason.
    /// 2. playback status field. to allow detect the client as actually playing to count minutes that was paused;
    /// 3. counter field will be auto-increment, beginning from zero, then each call Ping 
    ///   method called minimum 1 time within a time period, that defined in ‘CAP_INTERVAL’ value from content play/start service for each request;
    /// 4. sessionId field (used for set player as playing, different from pause and stop);
    /// 5. signature with signature generation algorithm for mobile app based on secret key from CAP player nodes.
    /// </remarks>
    public class PingArgs
    {
        /// <summary>
        /// Sent by Contentware during session creation.
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// Current media content length, in seconds.
        /// </summary>
        public int DurationSeconds { get; set; }

        /// <summary>
        /// How many seconds of the media content was played; should be between 0 and durationSeconds
        /// </summary>
        public int ProgressSeconds { get; set; }

        /// <summary>
        /// Current player-{PlayerId} session counter.
        /// </summary>
        public int Counter { get; set; }

        /// <summary>
        /// Request signature generated from other fields.
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// Session status.
        /// </summary>
        public EventType Status { get; set; }
    }

    public class PingResponse : Common.ServiceResponse
    {
        /// <summary>
        /// The remaining time that user can still watch content.
        /// </summary>
        public int TimeLeftSeconds { get; set; }

        /// <summary>
        /// Hash code of the content with the fixed salt.
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// Current player-{PlayerId} session counter, increments on Play and Pause event.
        /// </summary>
        public int Counter { get; set; }

        /// <summary>
        /// Blackouted or not.
        /// </summary>
        public int PlaybackCondition { get; set; }

        /// <summary>
        /// Not set by default, so it is null unless filled in; readers must allow for that.
        /// </summary>
        public PingResponseAdditionalData Ext { get; set; }
    }

    public class PingResponseAdditionalData
    {
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<NullablePlaybackConditionEntry> Adverts { get; set; }
    }

    /// <summary>
    /// A null bound takes a default: a null StartSeconds means 0 and a null StopSeconds means the
    /// commercial break duration. Example: StartSeconds null and StopSeconds 30 covers seconds 0 to
    /// 30.
    /// </summary>
    public class NullablePlaybackConditionEntry
    {
        /// <summary>
        /// Start playback condition time
        /// (if null - treat as 0).
        /// </summary>
        [DataMember]
        public int? StartSeconds { get; set; }

        /// <summary>
        /// Stop playback condition time
        /// (if null - treat as CommercialBreak duration). 
        /// </summary>
        [DataMember]
        public int? StopSeconds { get; set; }

        /// <summary>
        /// Play now or blackouted?
        /// </summary>
        [DataMember]
        public int PlaybackConditionFlag { get; set; }
    }
}
