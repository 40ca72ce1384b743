namespace AnimationOrTween
{
	/// <summary>
	/// When the tween is finished, should it disable itself automatically?
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction: -1 means reverse, 1 means forward, and 0 never disables.
		/// </summary>
		DisableAfterReverse = -1,	// Disable if the tween has finished playing in the reverse
		DoNotDisable = 0,			// Do not disable the tween, no matter what
		DisableAfterForward = 1,	// Disable if the tween has finished playing in the forward direction
	}
}
