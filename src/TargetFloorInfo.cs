/*
 * Unity component that only stores public ids, a team id and two float x values.
 */
using UnityEngine;

public partial class TargetFloorInfo : MonoBehaviour {
    public int cId;
    public int cStep;
    public int TeamId;
    public float x;
    public float x2;

}
