/*
 * Request carrying updated user limits, and a response that adds no fields.
 */
namespace Dordenor.ContentAccessProvider.Messages
{
    public class UpdateUserArgs
    {
        public UserConfig UserConfig { get; set; }
    }

    public class UpdateUserResponse : Common.ServiceResponse
    {
    }
}
