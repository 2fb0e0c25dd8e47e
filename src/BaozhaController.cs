/*
 * Ends the life of an effect object. Unless repeat is set, the two recovery methods hand the
 * object back to PoolManager, and DestroyGameObject first sets x and y scale to 1 when resetScale
 * is on. The other methods destroy or hide the object outright.
 */
using UnityEngine;

public class BaozhaController : MonoBehaviour {
	public bool  repeat = false;
	public bool  resetScale = false;
	// Use this for initialization
	void Start () {
		
	
	}
	void createExplode () {
	
	}

	void DestroyGameObject2()
	{
		if (!repeat) {
			PoolManager.Instance.RecoveryObj(gameObject);
		}
	}

	void DestroyGameObject()
	{
		if (!repeat)
		{
			//保持爆炸的缩放比(放技能的时候相关的动画缩放)
			if (resetScale) {
				// Only x and y are reset; z keeps its value.
				Vector3 tohash = gameObject.transform.localScale;
				tohash.x = 1;
				tohash.y = 1;
				gameObject.transform.localScale = tohash;
			}
			PoolManager.Instance.RecoveryObj(gameObject);
		}
	}
	void NormalDestroyGameObject()
	{

		Object.Destroy(gameObject);
	}

	void HideGameObject()
	{
		gameObject.SetActive(false);
	}
}
