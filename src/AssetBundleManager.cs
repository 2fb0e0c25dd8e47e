using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads files and asset bundles with WWW from the local resource folder (LoadUtils.getTempPath),
/// which ResourceUpdate fills from the resource server, and keeps bundles by unload group.
/// </summary>
public class AssetBundleManager
{
    /// <summary>
    /// When a group's bundles are released.
    /// </summary>
    public enum UnloadEnum
    {
        SCENE_CHANGE_UNLOAD
    }

    private static Dictionary<UnloadEnum, List<LoadedAssetBundle>> groupBundles = new Dictionary<UnloadEnum, List<LoadedAssetBundle>>();

    /// <summary>
    /// Starts loading a file of the resource folder, e.g. "data.tbl"; the caller waits on the
    /// returned WWW and starts a new one on an error.
    /// </summary>
    public static WWW loadStream(string fileName)
    {
        return new WWW(LoadUtils.getTempPath(fileName, true));
    }

    /// <summary>
    /// Loads the bundle at path (relative to the resource folder, e.g. "map/maincity.abd") into
    /// lab, over frames inside the caller's coroutine; every caller passes isAsync true. On an
    /// error lab.ab stays null. With keep the caller holds the bundle and unloads it itself;
    /// without it the bundle joins unloadEnum's group and unloadGroup releases it.
    /// </summary>
    public static IEnumerator loadAbd(string path, LoadedAssetBundle lab, bool isAsync, bool keep, UnloadEnum unloadEnum)
    {
        lab.path = path;
        WWW www = loadStream(path);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("loadAbd " + path + " " + www.error);
            yield break;
        }
        lab.ab = www.assetBundle;
        if (!keep)
        {
            if (!groupBundles.ContainsKey(unloadEnum))
            {
                groupBundles.Add(unloadEnum, new List<LoadedAssetBundle>());
            }
            groupBundles[unloadEnum].Add(lab);
        }
    }

    /// <summary>
    /// Fully unloads every bundle of the group, objects taken from them included, and empties it.
    /// </summary>
    public static void unloadGroup(UnloadEnum unloadEnum)
    {
        if (!groupBundles.ContainsKey(unloadEnum))
        {
            return;
        }
        foreach (LoadedAssetBundle lab in groupBundles[unloadEnum])
        {
            lab.unload(true);
        }
        groupBundles[unloadEnum].Clear();
    }
}
