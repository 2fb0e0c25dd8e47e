/*
 * Scrolls the main texture offset by speed per second, using an NGUI widget's draw call material
 * each frame.
 */
using UnityEngine;

public class UVOffset : BaseMaterialGetter
{
	public Vector2 speed = new Vector2(1, 0);

	void Start()
	{
		init();
	}

	void Update()
	{
		if (uiwg)
		{
			if (uiwg.drawCall == null)
			{
				return;
			}
			mat = uiwg.drawCall.dynamicMaterial;
		}
		mat.mainTextureOffset += Time.deltaTime * speed;
	}
}
