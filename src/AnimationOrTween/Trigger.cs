namespace AnimationOrTween
{
	/// <summary>
	/// When should the tween animation play?
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// OnClick is 0, the default; append new triggers to keep stored values.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
