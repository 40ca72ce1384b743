namespace ChartboostSDK
{

    /// <summary>
    /// The status bar behavior
    /// </summary>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// Always maintain status bar in its initial state
        /// </summary>
        Ignore = 0,

        /// <summary>
        /// Respect status bar behavior unless a button is clicked to alter it
        /// </summary>
        RespectButtons,

        /// <summary>
        /// Always respect status bar behavior
        /// </summary>
        Respect,
    }

    /// <summary>
    /// Reasons for returning an error when clicking on an Ad
    /// </summary>
    public enum CBClickError {
		/// <summary>
		/// Implicit values run 0 to 3 in this order, so add new reasons at the end.
		/// </summary>
		UriInvalid, UriUnrecognized, AgeGateFailure, Internal,
	};

    /// <summary>
    /// Level type of the game state
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// Numbering starts at 1: CURRENT_AREA is 2 and OTHER_NONSEQUENTIAL is 5, so 0 matches no
        /// member.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA,
        CHARACTER_LEVEL,
        OTHER_SEQUENTIAL,
        OTHER_NONSEQUENTIAL,
	};
}
