namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the tweener's game object is currently disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, the value an uninitialised field of this type holds.
		/// </summary>
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
