/*
 * Hands this GameObject back to PoolManager once its particle system stops.
 */
using UnityEngine;

public class ParticleCtrl : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
	}

	void OnParticleSystemStopped()
	{
		PoolManager.Instance.RecoveryObj(gameObject);
	}
}
