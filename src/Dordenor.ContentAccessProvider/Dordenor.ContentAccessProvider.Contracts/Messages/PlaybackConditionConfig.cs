namespace Dordenor.ContentAccessProvider.Messages
{
    /// <summary>
    /// Settings for the playback-condition service. All flags are false by default. Example:
    /// CacheSecondsForEmptyValidUntilDate of 60 means a rule with no ValidUntil is queried at most
    /// once a minute.
    /// </summary>
    public class PlaybackConditionConfig
    {
        public string ServiceUrl { get; set; }
        public bool UseRest { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public bool Enabled { get; set; }
        public bool TreatBlackoutAsError { get; set; }

        /// <summary>
        /// CAP will not query playback-condition for the playback condition rule 
        /// if .ValidUntil() is null until this time interval has elapsed since the last query.
        /// </summary>
        public int CacheSecondsForEmptyValidUntilDate { get; set; }

        #region Periodically refresh playback condition data in CAP playback condition service

        public int RefreshPlaybackContentTaskIntervalSeconds { get; set; }
        public int RefreshPlaybackContentTaskMinusMinutes { get; set; }
        public int RefreshPlaybackContentTaskPlusMinutes { get; set; }

        #endregion
    }
}
