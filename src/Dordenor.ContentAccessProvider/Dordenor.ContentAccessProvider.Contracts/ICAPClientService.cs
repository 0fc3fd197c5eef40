/*
 * Declares the service contracts for content access sessions. In ICAPService, only CreateSession
 * and RevokeSession are marked as WCF operations. ICAPClientService carries the Ping call.
 */
using Dordenor.ContentAccessProvider.Messages;
using System.ServiceModel;

namespace Dordenor.ContentAccessProvider
{
    public interface ICAPClientService
    {
        PingResponse Ping(PingArgs args);
    }

    [ServiceContract(Namespace = "http://contentaccess.example")]
    public interface ICAPService
    {
        [OperationContract]
        CreateSessionResponse CreateSession(CreateSessionArgs args);

        [OperationContract]
        RevokeSessionResponse RevokeSession(RevokeSessionArgs args);

        InitializeResponse Initialize(InitializeArgs args);
    }
}
