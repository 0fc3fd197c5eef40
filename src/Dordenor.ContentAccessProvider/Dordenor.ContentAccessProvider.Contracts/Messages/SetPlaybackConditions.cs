/*
 * Carries a tenant's playback condition entries, keyed by content id, so that many can be set in
 * one request. The response type adds no fields.
 */
using System.Collections.Generic;

namespace Dordenor.ContentAccessProvider.Messages
{
    public class SetPlaybackConditionArgs
    {
        public string TenantId { get; set; }

        /// <summary>
        /// Playback conditions by contentId.
        /// </summary>
        public Dictionary<string, NullablePlaybackConditionEntry[]> PlaybackConditions { get; set; }

        public SetPlaybackConditionArgs()
        {
            // Creating the dictionary here lets callers add entries right after construction
            // without a null check.
            PlaybackConditions = new Dictionary<string, NullablePlaybackConditionEntry[]>();
        }
    }

    public class SetPlaybackConditionsResponse : Common.ServiceResponse
    {
    }
}
