using System;

namespace Dordenor.Common
{
    /// <summary>
    /// Base of every service response; carries the error, if any, over SOAP and JSON alike.
    /// </summary>
    [Serializable]
    public class ServiceResponse
    {
        /// <summary>
        /// Whether the caller may retry the call that failed.
        /// </summary>
        public bool Retryable;

        /// <summary>
        /// The error's code, 0 when the call succeeded.
        /// </summary>
        public int ErrorCode;

        /// <summary>
        /// The error's reason, null when the call succeeded.
        /// </summary>
        public string Reason;
    }
}
