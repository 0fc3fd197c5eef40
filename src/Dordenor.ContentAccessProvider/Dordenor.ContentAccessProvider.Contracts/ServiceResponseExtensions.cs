using Dordenor.Common;

namespace Dordenor.ContentAccessProvider
{
    public static class ServiceResponseExtensions
    {
        /// <summary>
        /// Error codes sent to clients. The values are part of the contract: InvalidSession is 9801
        /// and the others run from 9811 to 9815. Renumbering any of them breaks clients that check
        /// for it.
        /// </summary>
        public static class ErrorCodes
        {
            public const int InvalidSession = 9801;
            public const int SessionLimitExceeded = 9811;
            public const int NoTimeLeft = 9812;
            public const int MediaContentIsBlackouted = 9813;
            public const int SessionRevoked = 9814;
            public const int UnavailablePpv = 9815;
        }

        /// <summary>
        /// User has gone in another place and you need to stop playing this content.
        /// </summary>
        public static T InvalidSession<T>(this ServiceError<T> @this) where T : ServiceResponse
        {
            // Every error built here is non-retryable, so the client must stop playback rather
            // than repeat the call. The reason strings are also sent to clients and should stay
            // stable.
            return ServiceError<T>.Create(@this,
                retryable: false,
                errorCode: ErrorCodes.InvalidSession,
                reason: "cap_invalid_session");
        }

        /// <summary>
        /// User is already playing maximum content, so you should not play this content now.
        /// </summary>
        public static T SessionLimitExceeded<T>(this ServiceError<T> @this) where T : Messages.CreateSessionResponse
        {
            // Constrained to CreateSessionResponse, so this error can only be returned from
            // session creation.
            return ServiceError<T>.Create(@this,
                retryable: false,
                errorCode: ErrorCodes.SessionLimitExceeded,
                reason: "cap_session_limit_exceeded");
        }

        /// <summary>
        /// No watching time left, so you need to stop playing this content.
        /// </summary>
        public static T NoTimeLeft<T>(this ServiceError<T> @this) where T : Messages.PingResponse
        {
            // This error and the three after it are constrained to PingResponse, so they can only
            // be returned from Ping.
            return ServiceError<T>.Create(@this,
                retryable: false,
                errorCode: ErrorCodes.NoTimeLeft,
                reason: "cap_no_time_left");
        }

        /// <summary>
        /// Media content is blackouted, so you need to stop playing it.
        /// </summary>
        public static T MediaContentIsBlackouted<T>(this ServiceError<T> @this) where T : Messages.PingResponse
        {
            return ServiceError<T>.Create(@this,
               retryable: false,
               errorCode: ErrorCodes.MediaContentIsBlackouted,
               reason: "mediacontent_is_blackouted");
        }

        /// <summary>
        /// Session is revoked, so you need to stop playing this content.
        /// </summary>
        public static T SessionRevoked<T>(this ServiceError<T> @this) where T : Messages.PingResponse
        {
            return ServiceError<T>.Create(@this,
              retryable: false,
              errorCode: ErrorCodes.SessionRevoked,
              reason: "session_revoked");
        }

        /// <summary>
        /// PPV session is not authorized or is expired, so you need to stop playing it.
        /// </summary>
        public static T UnavailablePpv<T>(this ServiceError<T> @this) where T : Messages.PingResponse
        {
            return ServiceError<T>.Create(@this,
              retryable: false,
              errorCode: ErrorCodes.UnavailablePpv,
              reason: "ppv_session_error");
        }

    }
}
