/*
 * Only holds a public AnimationCurve, editable in the Inspector.
 */
using UnityEngine;

public class Curver : MonoBehaviour {

    public AnimationCurve curver;

    
}
