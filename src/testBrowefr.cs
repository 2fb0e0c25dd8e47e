using UnityEngine;

/// <summary>
/// Emits one message at each of three levels; only the log and error reach the collector.
/// </summary>
public class testBrowefr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("测试下能不能收集到");
		Debug.LogWarning ("测试下能不能收集到");
		Debug.LogError ("测试下能不能收集到");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
