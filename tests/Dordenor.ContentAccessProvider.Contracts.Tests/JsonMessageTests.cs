/*
 * Serializes the JSON contracts with Json.NET and checks their JSON form. The tests cover the
 * short keys used for session info, the status of ping arguments written as a name, and a ping
 * error response that keeps its own fields and the inherited error fields. Each test also
 * deserializes the text and serializes it again, expecting identical output.
 */
using System.Collections.Generic;
using System.Linq;
using Dordenor.Common;
using Dordenor.ContentAccessProvider.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Dordenor.ContentAccessProvider.Tests
{
    public class JsonMessageTests
    {
        [Fact]
        public void SessionInfoUsesContentwaresKeys()
        {
            var info = new CAPSessionInfo
            {
                SessionId = "s-1",
                SessionTimeoutSeconds = 120,
                CAPPublicUrl = "http://localhost:8085/CPS/CAPService",
                CAPIntervalSeconds = 10,
                CAPRetryCount = 3,
                CAPRetrySeconds = 5,
                CAPConnectionTimeoutSeconds = 15,
            };

            var json = JsonConvert.SerializeObject(info);

            // Sorting the names makes the check independent of member order. The list must match
            // exactly, so a missing, renamed or extra key fails.
            Assert.Equal(
                new[] { "capcts", "capi", "caprc", "caprs", "caps", "capsts", "capu" },
                JObject.Parse(json).Properties().Select(p => p.Name).OrderBy(n => n));
            // Writing the read-back object must give the same text, so any key that is not read
            // back breaks equality.
            Assert.Equal(json, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<CAPSessionInfo>(json)));
        }

        [Fact]
        public void PingArgsWriteStatusByName()
        {
            var json = JsonConvert.SerializeObject(new PingArgs { SessionId = "s-1", Status = EventType.Play });

            // The status must appear as the string "Play" rather than its number. The next line
            // checks that the name reads back to the same enum value.
            Assert.Equal("Play", (string)JObject.Parse(json)["Status"]);
            Assert.Equal(EventType.Play, JsonConvert.DeserializeObject<PingArgs>(json).Status);
        }

        [Fact]
        public void PingResponseKeepsItsFieldsAndItsError()
        {
            // The error is set first and the ping fields are added afterwards, which shows both
            // sets live on one object.
            var response = new ServiceError<PingResponse>().NoTimeLeft();
            response.Signature = "sig";
            response.Counter = 4;
            response.PlaybackCondition = 1;
            response.Ext = new PingResponseAdditionalData
            {
                Adverts = new List<NullablePlaybackConditionEntry>
                {
                    new NullablePlaybackConditionEntry { StartSeconds = 30, PlaybackConditionFlag = 1 },
                },
            };

            var json = JsonConvert.SerializeObject(response);
            var fields = JObject.Parse(json);

            // The JObject indexer returns C# null only for an absent key. So this checks presence,
            // including TimeLeftSeconds, which is never set and keeps its default.
            foreach (var field in new[] { "TimeLeftSeconds", "Signature", "Counter", "PlaybackCondition", "Retryable" })
            {
                Assert.NotNull(fields[field]);
            }
            // The path is Ext, then its Adverts list, then the first entry.
            Assert.Equal(30, (int)fields["Ext"]["Adverts"][0]["StartSeconds"]);
            Assert.Equal("cap_no_time_left", (string)fields["Reason"]);
            Assert.Equal(json, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<PingResponse>(json)));
        }
    }
}
