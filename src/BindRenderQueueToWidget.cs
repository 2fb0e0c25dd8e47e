/*
 * Each time the object is about to render, copies the bound widget's draw-call render queue onto
 * this renderer's material, and skips the copy while any link is missing.
 */
using UnityEngine;

public class BindRenderQueueToWidget : UIBaseView {

	public UIWidget bindTarget;
	
	public int renderQueue_ReadOnly = 0;

	private Renderer _renderer;

	void Start () {
		_renderer = gameObject.GetComponent<Renderer>();
	}

	void OnWillRenderObject () {
		if(bindTarget == null || bindTarget.drawCall == null || _renderer == null || _renderer.material == null)
		{
			return;
		}

		renderQueue_ReadOnly = bindTarget.drawCall.renderQueue;
		_renderer.material.renderQueue = renderQueue_ReadOnly;
	}
}
