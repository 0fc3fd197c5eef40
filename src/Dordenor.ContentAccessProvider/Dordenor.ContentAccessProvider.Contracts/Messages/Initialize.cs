/*
 * Empty message types for Initialize; the response adds nothing to ServiceResponse.
 */
using Dordenor.Common;

namespace Dordenor.ContentAccessProvider.Messages
{
    public class InitializeArgs
    {
    }

    public class InitializeResponse : ServiceResponse
    {
    }
}
