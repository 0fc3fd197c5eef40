using System;

namespace Dordenor.Common
{
    /// <summary>
    /// Builds error responses of type <typeparamref name="T"/>; extension methods on it name each error.
    /// </summary>
    public class ServiceError<T> where T : ServiceResponse
    {
        /// <summary>
        /// Creates a new <typeparamref name="T"/> that carries the given error.
        /// </summary>
        public static T Create(ServiceError<T> error, bool retryable, int errorCode, string reason)
        {
            // T needs a public parameterless constructor, which the constraint does not require,
            // so a type without one fails here at run time.
            var response = Activator.CreateInstance<T>();
            response.Retryable = retryable;
            response.ErrorCode = errorCode;
            response.Reason = reason;
            return response;
        }
    }
}
