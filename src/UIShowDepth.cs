/*
 * Once, at start, sets renderQueue and sortingOrder on renderers under chosen nodes, inactive ones
 * included. Children of parent get the A values, and each singleChild subtree gets the B values.
 */
using UnityEngine;

/// <summary>
/// Shows the depth.
/// 在节点内所有renderer都设置Queue和sortingOrder
/// </summary>
public class UIShowDepth : MonoBehaviour
{
	[Header("其子节点下的每个子对象全部选A，单个拖入选B")]
	public Transform parent;
	public Transform[] singleChild;
	public int childMin;
	public int childMax;
	public int depthA;
	public int depthB;
	public int sortA;
	public int sortB;

	void Start()
	{

		if (parent != null)
		{
			Renderer[] allRenderers;
			// When childMax is above 0, only children childMin to childMax - 1 are used; for
			// example, 1 and 3 give children 1 and 2. Otherwise every child is used.
			if (childMax > 0)
			{
				for (int k = childMin; k < childMax; k++)
				{
					allRenderers = parent.GetChild(k).GetComponentsInChildren<Renderer>(true);
					for (int j = 0; j < allRenderers.Length; j++)
					{
						// renderQueue is set on the shared material, so every renderer that uses
						// that material changes too.
						allRenderers[j].sharedMaterial.renderQueue = depthA;
						allRenderers[j].sortingOrder = sortA;
					}
				}
			}
			else
			{
				for (int i = 0; i < parent.childCount; i++)
				{
					allRenderers = parent.GetChild(i).GetComponentsInChildren<Renderer>(true);
					for (int j = 0; j < allRenderers.Length; j++)
					{
						allRenderers[j].sharedMaterial.renderQueue = depthA;
						allRenderers[j].sortingOrder = sortA;
					}
				}
			}
		}

		if (singleChild.Length > 0)
		{
			// This runs after the parent pass, so B wins for objects that are in both.
			for (int h = 0; h < singleChild.Length; h++)
			{
				Renderer[] allRenderers2 = singleChild[h].GetComponentsInChildren<Renderer>(true);
				for (int j2 = 0; j2 < allRenderers2.Length; j2++)
				{
					allRenderers2[j2].sharedMaterial.renderQueue = depthB;
					allRenderers2[j2].sortingOrder = sortB;
				}
			}
		}
	}
}
