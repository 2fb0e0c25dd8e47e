namespace AnimationOrTween
{
    /// <summary>
    /// Note that while the values are interesting, editing the 
    /// values does not change the way the magic works:
    /// Tween.Style.Play || !disableWhenFinished
    /// Tween.Style.Play && disableWhenFinished
    /// Tween.Style.Reverse || !disableWhenFinished
    /// Tween.Style.Reverse && disableWhenFinished
    /// </summary>
    [DoNotObfuscateNGUI]
    public enum Direction
    {
        /// <summary>
        /// Reverse and Forward are -1 and +1, so a direction can be flipped by negating it. Toggle
        /// is 0.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// When enabled, the object will be disabled after the reversed animation finishes.
    /// </summary>
    [DoNotObfuscateNGUI]
    public enum DisableCondition
    {
        /// <summary>
        /// When enabled, the tweened object will be disabled when the animation finishes playing in the reverse direction.
        /// </summary>
        DisableAfterReverse = -1,
        /// <summary>
        /// The game object will not be disabled when the animation finishes.
        /// </summary>
        DoNotDisable = 0,
        /// <summary>
        /// When enabled, the tweened object will be disabled when the animation finishes playing in the forward direction.
        /// </summary>
        DisableAfterForward = 1,
    }

    /// <summary>
    /// Determines what happens when the target is disabled at play time. DoNothing is 0.
    /// </summary>
    [DoNotObfuscateNGUI]
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }

    /// <summary>
    /// Input events that can start a tween. Values are implicit, so add new members only at the
    /// end.
    /// </summary>
    [DoNotObfuscateNGUI]
    public enum Trigger
    {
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
    };
}
