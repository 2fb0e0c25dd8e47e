/*
 * Pairs an AssetBundle with its path; unload(true) also destroys the loaded assets and clears both
 * fields.
 */
using UnityEngine;

public class LoadedAssetBundle
{
	public AssetBundle ab;
	public string path;

	public LoadedAssetBundle()
	{
	}

	public void unload(bool unloadAllAssets = false)
	{
		if (ab != null)
		{
			ab.Unload(unloadAllAssets);
		}
	
		if (unloadAllAssets)
		{
			path = null;
			ab = null;
		}
	}


}
