namespace AnimationOrTween
{
	/// <summary>
	/// CurrentState the direction of the tween: forward or reverse.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values double as a playback sign, with Toggle as the neutral 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
