/*
 * State for a wheel draw: a rotation tween, twelve angles 30 degrees apart, and position tweens.
 */
using UnityEngine;
using System.Collections.Generic;

public class LimitActivityWheelTable : LimitActivityBaseLayer
{
    protected TweenRotation bgShowTweenRotation;
    protected List<float> rotateArr = new List<float>() { 0, -30, -60, -90, -120, -150, 180, 150, 120, 90, 60, 30 };
    protected List<TweenPosition> rewardItemTweenPosArr = new List<TweenPosition>();  
}
