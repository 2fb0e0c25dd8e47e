/*
 * On Awake, runs Utils.resetShaders on this object's transform.
 */
using UnityEngine;


public class ResetShader : MonoBehaviour
{
	private void Awake()
	{
		Utils.resetShaders(base.transform);
    }
}
