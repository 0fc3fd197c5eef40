/*
 * Builds three sample messages in memory and prints each one on its own console line. The first is
 * a session-info object written as JSON. The second is a session-limit error response written as
 * DataContract XML. The third is a no-time-left ping error written as JSON. Nothing is read back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Dordenor.Common;
using Dordenor.ContentAccessProvider.Messages;
using Newtonsoft.Json;

namespace Dordenor.ContentAccessProvider.Example
{
    /// <summary>
    /// What the CAP service answers with these contracts, printed one result a line.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The "N" format writes the Guid as 32 hex digits with no hyphens.
            var sessionInfo = new CAPSessionInfo
            {
                SessionId = Guid.NewGuid().ToString("N"),
                CAPIntervalSeconds = 10,
                CAPRetryCount = 3,
                CAPRetrySeconds = 5,
                CAPConnectionTimeoutSeconds = 15,
                SessionTimeoutSeconds = 120,
            };
            Console.WriteLine("Session info for Contentware: " + JsonConvert.SerializeObject(sessionInfo));

            // The type argument of the new ServiceError fixes which response type the error
            // factory returns, so the result can go straight to a serializer for
            // CreateSessionResponse.
            var createSession = new ServiceError<CreateSessionResponse>().SessionLimitExceeded();
            using (var stream = new MemoryStream())
            {
                // WriteObject writes UTF-8 by default, so decoding the buffer as UTF-8 yields the
                // XML text.
                new DataContractSerializer(typeof(CreateSessionResponse)).WriteObject(stream, createSession);
                Console.WriteLine("CreateSession over the session limit: " + Encoding.UTF8.GetString(stream.ToArray()));
            }

            var ping = new ServiceError<PingResponse>().NoTimeLeft();
            Console.WriteLine("Ping with no time left: " + JsonConvert.SerializeObject(ping));
        }
    }
}
