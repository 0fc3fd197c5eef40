/*
 * Holds the notification name used to clear playback condition data.
 */
namespace Dordenor.ContentAccessProvider
{
    public class CAPNotificationConstant
    {
        public const string CapClearPlaybackConditionDataNotification = "cap_clear_playback_condition_data_notification";
    }
}
