/*
 * Loads a map bundle and a Unity scene as a command: execute runs startExecute as a coroutine on
 * View.main, and the callback runs once afterwards and is cleared. Subclasses override
 * startExecute and call loadScene themselves.
 */
using System.Collections;
using UnityEngine;

public class SceneInitCmd : ICommand
{
    protected EventDelegate.Callback callback;
    private string mapFileName;
    private string sceneName;
    private string strAudio;


    public SceneInitCmd() { }
    public SceneInitCmd(string mapFileName, string sceneName, string strAudio, EventDelegate.Callback callback = null) 
    {
        this.mapFileName = mapFileName;
        this.sceneName = sceneName;
        this.callback = callback;
        this.strAudio = strAudio;
    }


    public void execute()
    {
        View.main.StartCoroutine(startExecute());
    }

    public virtual IEnumerator startExecute()
    {
        yield return loadScene();

        if (callback != null)
        {
            callback();
            callback = null;
        }

    }

    public IEnumerator loadScene()
    {
        // Bundles in the SCENE_CHANGE_UNLOAD group are released before the new map loads.
        AssetBundleManager.unloadGroup(AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
        string fileName = string.Format("{0}.abd", mapFileName);
       
        fileName = string.Format("map/{0}.abd", mapFileName);
        LoadedAssetBundle lab = new LoadedAssetBundle();

        // Only maps whose name starts with battle are downloaded first.
        if (mapFileName.StartsWith("battle"))
        {
            yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine(mapFileName + ".abd");
        }

        yield return AssetBundleManager.loadAbd(fileName, lab, true, false, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
        yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
        // The map bundle is unloaded with false only after the scene has loaded from it.
        lab.unload(false);

        // updateMusic has to follow the scene load because it searches the new scene for
        // foreGround.
        View.scene.updateMusic();
        View.scene.initMusic(strAudio);
    }
}
