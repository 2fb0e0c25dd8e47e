/*
 * Holds animation curves that are assigned in the Unity inspector for a rotating wheel, with no
 * behaviour of its own.
 */
using UnityEngine;

public class GeneralV2GunRotate : MonoBehaviour
{
    // 转轮动画（正常）, 速度曲线
    public AnimationCurve RotateNormalAni;
    public AnimationCurve RotateSlowAni;

    // 【转城提速】速度曲线
    public AnimationCurve LateConfessionSpeedUpAni;
    // 【转城正常】速度曲线
    public AnimationCurve LateConfessionSpeedNormalAni;
    // 【转城减速】速度曲线
    public AnimationCurve LateConfessionSpeedDownAni;
}
