using UnityEngine;

public class SizeByPosChild : MonoBehaviour {

	SizeByPosPanel p;

	// Use this for initialization
	void Start () {
		p = GetComponentInParent<SizeByPosPanel>();
	}
	
	// Update is called once per frame
	void Update () {
		// The scale is recalculated every frame from the current position inside the parent panel.
		p.updateSize(transform);
	}
}
