/*
 * Checks the SOAP side of the contracts. It reads the WCF contract description of ICAPService for
 * its namespace and operations. It also round-trips the create-session messages through
 * DataContractSerializer. Write and Read convert through a UTF-8 string with a fresh serializer
 * for the static type each time. Comparing rewritten XML with the first XML catches members lost
 * on reading. A third test writes default objects to see which optional elements are omitted.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Text;
using Dordenor.Common;
using Dordenor.ContentAccessProvider.Messages;
using Xunit;

namespace Dordenor.ContentAccessProvider.Tests
{
    public class SoapContractTests
    {
        [Fact]
        public void ServiceContractHasItsOperationsInItsNamespace()
        {
            var contract = ContractDescription.GetContract(typeof(ICAPService));

            Assert.Equal("http://contentaccess.example", contract.Namespace);
            // The names are sorted so declaration order does not matter. Exactly these two must
            // exist, so adding or renaming an operation fails here.
            Assert.Equal(new[] { "CreateSession", "RevokeSession" }, contract.Operations.Select(o => o.Name).OrderBy(n => n));
        }

        [Fact]
        public void CreateSessionMessagesComeBackWhole()
        {
            var args = new CreateSessionArgs
            {
                CustomerCodename = "acme",
                SessionTimeoutSeconds = 60,
                ContentConfig = new ContentConfig { ContentId = 7, ContentSessionLimit = 2 },
                UserConfig = new UserConfig { UserId = 3, UserSessionLimit = 1, UserTimeLimitSeconds = 3600 },
                CAPCustomerSettings = new CAPCustomerSettings
                {
                    GeneralSettings = new CAPCustomerSettings.General { SecretCode = "secret", UseRest = true },
                    PlaybackConditionConfig = new PlaybackConditionConfig { Enabled = true, CacheSecondsForEmptyValidUntilDate = 30 },
                },
            };
            // The response starts from the session-limit error and then gets a device key, so the
            // round trip covers both the inherited error fields and the response's own fields.
            var response = new ServiceError<CreateSessionResponse>().SessionLimitExceeded();
            response.PlayingDeviceKeys = new[] { "tv-1" };

            var argsXml = Write(args);
            var responseXml = Write(response);
            var argsBack = Read<CreateSessionArgs>(argsXml);
            var responseBack = Read<CreateSessionResponse>(responseXml);

            // Equal XML after a read and a write means every member written was also read back,
            // including the nested settings.
            Assert.Equal(argsXml, Write(argsBack));
            Assert.Equal(responseXml, Write(responseBack));
            Assert.Equal("secret", argsBack.CAPCustomerSettings.GeneralSettings.SecretCode);
            Assert.Equal(ServiceResponseExtensions.ErrorCodes.SessionLimitExceeded, responseBack.ErrorCode);
        }

        [Fact]
        public void UnsetOptionalMembersAreLeftOut()
        {
            var argsXml = Write(new CreateSessionArgs());
            var responseXml = Write(new CreateSessionResponse());

            // The check looks for "<" plus the name, so it also matches any element whose name
            // merely starts with that text, such as one starting with "Ip".
            foreach (var member in new[] { "CAPCustomerSettings", "UnavailablePpvProgramStart", "DeviceKey", "Ip" })
            {
                Assert.DoesNotContain("<" + member, argsXml);
            }
            // Unlike the four above, this member must be written even when the object is left at
            // its defaults.
            Assert.Contains("<MinCallbackIntervalSeconds", argsXml);
            // An unset PlayingDeviceKeys must leave no element in a default response.
            Assert.DoesNotContain("<PlayingDeviceKeys", responseXml);
        }

        private static string Write<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                // The serializer is built for the static type T. A runtime object of another type
                // not known to it makes WriteObject throw.
                new DataContractSerializer(typeof(T)).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static T Read<T>(string xml)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                // ReadObject returns object, so the result is cast back to the type the caller
                // asked for.
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
