/*
 * Checks that each named error factory returns the response type it was called on, carrying the
 * expected code and reason. One fact sends six cases through a single generic assertion helper.
 */
using Dordenor.Common;
using Dordenor.ContentAccessProvider.Messages;
using Xunit;
using static Dordenor.ContentAccessProvider.ServiceResponseExtensions;

namespace Dordenor.ContentAccessProvider.Tests
{
    public class ErrorResponseTests
    {
        [Fact]
        public void EachFactoryGivesTheCallersResponseWithItsError()
        {
            // Each line pairs a factory with the ErrorCodes constant and the reason string the
            // factory is expected to set.
            AssertError(new ServiceError<RevokeSessionResponse>().InvalidSession(), ErrorCodes.InvalidSession, "cap_invalid_session");
            AssertError(new ServiceError<CreateSessionResponse>().SessionLimitExceeded(), ErrorCodes.SessionLimitExceeded, "cap_session_limit_exceeded");
            AssertError(new ServiceError<PingResponse>().NoTimeLeft(), ErrorCodes.NoTimeLeft, "cap_no_time_left");
            AssertError(new ServiceError<PingResponse>().MediaContentIsBlackouted(), ErrorCodes.MediaContentIsBlackouted, "mediacontent_is_blackouted");
            AssertError(new ServiceError<PingResponse>().SessionRevoked(), ErrorCodes.SessionRevoked, "session_revoked");
            AssertError(new ServiceError<PingResponse>().UnavailablePpv(), ErrorCodes.UnavailablePpv, "ppv_session_error");
        }

        /// <summary>
        /// T is inferred from the argument's static type, so IsType&lt;T&gt; fails if the runtime
        /// object is a subclass or another type.
        /// </summary>
        private static void AssertError<T>(T response, int errorCode, string reason) where T : ServiceResponse
        {
            Assert.IsType<T>(response);
            // Every case listed here expects an error the caller must not retry.
            Assert.False(response.Retryable);
            Assert.Equal(errorCode, response.ErrorCode);
            Assert.Equal(reason, response.Reason);
        }
    }
}
