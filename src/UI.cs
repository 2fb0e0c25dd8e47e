/*
 * Loads the UI's asset bundles, hands out prefabs, sprites, textures, materials and sounds from
 * them, and downloads and caches player icons. Awake finds the camera child, attaches a loading
 * view and sets totalAbd. loadAbd then loads sound, the numbered uires bundles, ui and other in
 * that order, and increments curLoadAbd after each one. Spine and defeat-effect bundles are loaded
 * on demand per id into dictionaries. The get methods only read bundles that are already loaded,
 * so the matching load coroutine must finish first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI : MonoBehaviour
{
	/// <summary>
	/// Same text as the PlayerPrefs key that clearTexture writes and loadPIcon reads, where both
	/// spell the string inline.
	/// </summary>
	private const string headTimeKey = "headTimeKey";

	public LoadedAssetBundle uiAbd;

	public LoadedAssetBundle soundAbd;

	public LoadedAssetBundle otherAbd;

	public LoadedAssetBundle drawAbd;

	public List<LoadedAssetBundle> uiresAbds;

	/// <summary>
	/// Keyed by spine id; loadSpine adds an entry before its bundle has finished loading.
	/// </summary>
	public Dictionary<int, LoadedAssetBundle> spineAbds;

    public Dictionary<int, LoadedAssetBundle> defeatEffectAbdDic;

    /// <summary>
    /// Ids whose defeat-effect bundle load is still running, so that later callers for the same id
    /// can wait for it.
    /// </summary>
    private HashSet<int> defeatEffectLoading = new HashSet<int>();

    /// <summary>
    /// Downloaded player icons keyed by ptid; an entry stays until clearTexture removes it.
    /// </summary>
    public Dictionary<long, Texture> ptid2Texture = new Dictionary<long, Texture>();

	public Transform uiParent;

	public UICamera uiCamera;

	public SZUIRootScale uiRootScale;

	public LoadingView loadingView;

	public int totalAbd;

	public int curLoadAbd;

	private void Awake()
	{
		// Needs a child named "Camera" that carries a UICamera, because the following lines use
		// the result without a null check.
		this.uiParent = base.transform.Find("Camera");
		this.uiCamera = this.uiParent.GetComponent<UICamera>();
		this.uiRootScale = base.GetComponent<SZUIRootScale>();
		this.loadingView = this.uiParent.Find("LoadingView").gameObject.AddComponent<LoadingView>();
		// Four counts the single bundles, plus the uires count; for example, a uires count of 3
		// gives 7.
		this.totalAbd = 4 + (int)Constant.uiresAbdNum;
		this.loadingView.show("界面", -1, -1);
		this.spineAbds = new Dictionary<int, LoadedAssetBundle>();
        this.defeatEffectAbdDic = new Dictionary<int, LoadedAssetBundle> ();
	}

	/// <summary>
	/// With force set, an already loaded id is unloaded and reloaded; without it, a known id is
	/// left alone, even if its load has not finished. Id 0 is never loaded.
	/// </summary>
	public IEnumerator loadSpine(int id, bool force = true)
	{
		if (force && this.spineAbds.ContainsKey(id))
		{
			this.spineAbds[id].unload(false);
			this.spineAbds.Remove(id);
		}
		if (!this.spineAbds.ContainsKey(id) && id != 0)
		{
			LoadedAssetBundle ass = new LoadedAssetBundle();
			this.spineAbds.Add(id, ass);

            // Waits for ResourceUpdate to provide the file before loading it from the skeleton
            // folder.
            yield return View.main.gameObject.GetComponent<ResourceUpdate>().DownloadSpine("skeleton" + id + ".abd");
			yield return AssetBundleManager.loadAbd("skeleton/skeleton" + id + ".abd", ass, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
		}
		yield break;
	}

	/// <summary>
	/// Each single bundle that already exists is released with unload(false) before its replacement
	/// loads; curLoadAbd rises by one after every bundle.
	/// </summary>
	public IEnumerator loadAbd()
	{
		if (this.soundAbd != null)
		{
			this.soundAbd.unload(false);
		}
		this.soundAbd = new LoadedAssetBundle();
		yield return AssetBundleManager.loadAbd("sound.abd", this.soundAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

		this.curLoadAbd++;
		this.uiresAbds = new List<LoadedAssetBundle>();
		// File names are 1-based while list indexes are 0-based, so j = 0 loads uires1.abd into
		// index 0, and getUIres methods take the 0-based index.
		for (int j = 0; j < (int)Constant.uiresAbdNum; j++)
		{
			this.uiresAbds.Add(new LoadedAssetBundle());
			yield return AssetBundleManager.loadAbd("uires/uires" + (j + 1) + ".abd", this.uiresAbds[j], true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

			this.curLoadAbd++;
		}
		if (this.uiAbd != null)
		{
			this.uiAbd.unload(false);
		}
		this.uiAbd = new LoadedAssetBundle();
		yield return AssetBundleManager.loadAbd("ui.abd", this.uiAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

		this.curLoadAbd++;
		if (this.otherAbd != null)
		{
			this.otherAbd.unload(false);
		}
		this.otherAbd = new LoadedAssetBundle();
		yield return AssetBundleManager.loadAbd("other.abd", this.otherAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

		this.curLoadAbd++;
		yield break;
	}

	/// <summary>
	/// Starts one second late, then replaces drawAbd the same way loadAbd replaces its bundles.
	/// </summary>
	public IEnumerator loadUselessAbd()
	{
		yield return new WaitForSeconds(1f);
		if (this.drawAbd != null)
		{
			this.drawAbd.unload(false);
		}
		this.drawAbd = new LoadedAssetBundle();
		yield return AssetBundleManager.loadAbd("draw.abd", this.drawAbd, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);

		yield break;
	}
	/// <summary>
	/// Keeps the uiAbd reference after unloading it, then asks Unity to free assets that are no
	/// longer referenced.
	/// </summary>
	public void unloadUIAbd()
	{
		if (this.uiAbd != null)
		{
			this.uiAbd.unload(false);
		}
		Resources.UnloadUnusedAssets();
	}

	public void changeRatio(int width, int height)
	{
		// The root is rescaled first so that the camera resize works on the new scale.
		this.uiRootScale.changeRatio(width, height);
		this.uiCamera.screenResize();
	}

	public GameObject getUIAsset(string name)
	{
		return this.uiAbd.ab.LoadAsset<GameObject>(name);
	}


	public AudioClip getAudioClip(string name)
	{
		return this.soundAbd.ab.LoadAsset<AudioClip>(name);
	}

	/// <summary>
	/// Throws KeyNotFoundException if loadSpine never added this id, and returns null while the
	/// bundle's ab is not yet set. Shaders are reset on the loaded prefab before it is returned.
	/// </summary>
	public GameObject getSpineAsset(string name, int id)
	{
		int key = id;
        Debug.Log (key + "   "+ name);
		GameObject gameObject = null;
		LoadedAssetBundle loadedAssetBundle = this.spineAbds[key];
		if (!loadedAssetBundle.ab)
		{
			return null;
		}
		gameObject = loadedAssetBundle.ab.LoadAsset<GameObject>(name);
		if (gameObject != null)
		{
			Utils.resetShaders(gameObject.transform);
		}
		return gameObject;
	}

	public GameObject getUIresAsset(string name, int id)
	{
		GameObject result;
		LoadedAssetBundle loadedAssetBundle = this.uiresAbds[id];
		result = loadedAssetBundle.ab.LoadAsset<GameObject>(name);
		if (result != null)
		{
			Utils.resetShaders(result.transform);
		}
		return result;
	}

    /// <summary>
    /// Id 100 returns at once and loads nothing. The first caller for an id creates the entry and
    /// loads it; later callers skip the load and wait one frame at a time until that id leaves
    /// defeatEffectLoading.
    /// </summary>
    public IEnumerator loadDefeatEffectAbd(int id)
    {
        if (id == 100) {
            yield break;
        }
        if (!this.defeatEffectAbdDic.ContainsKey(id) || this.defeatEffectAbdDic[id] == null)
        {
            LoadedAssetBundle ass = new LoadedAssetBundle();
            this.defeatEffectAbdDic.Add(id, ass);
            this.defeatEffectLoading.Add(id);
            yield return AssetBundleManager.loadAbd("defeateffect/defeateffect" + id + ".abd", ass, true, true, AssetBundleManager.UnloadEnum.SCENE_CHANGE_UNLOAD);
            // Removing the id here is what releases the callers waiting in the loop below.
            this.defeatEffectLoading.Remove(id);
            Debug.Log ("load DefeatEffect"+id);
        }
        while (this.defeatEffectLoading.Contains(id))
        {
            yield return null;
        }
        yield break;
    }


    //获取defeateffefct
    public IEnumerator getDefeatEffectAsset(int id, Utils.CallFuncWithGameObjPararm callBack = null)
    {
        // Waits until the bundle for this id is loaded, and then loads the prefab named
        // DefeatEffect{id}.prefab from it.
        yield return View.ui.loadDefeatEffectAbd(id);
        GameObject defeatEffectObj = this.defeatEffectAbdDic[id].ab.LoadAsset<GameObject>(string.Format ("DefeatEffect{0}.prefab",id));
		// Shaders are reset only when there is a callback, and the callback gets the prefab asset,
		// not an instance.
		if (callBack != null) {
			Utils.resetShaders(defeatEffectObj.transform);
			callBack (defeatEffectObj);
		}
        yield break;
    }
    //获取defeateffefct
    public GameObject getDefeatEffectAsset(int id)
    {
        GameObject defeatEffectObj = this.defeatEffectAbdDic[id].ab.LoadAsset<GameObject>(string.Format("DefeatEffect{0}.prefab", id));
        Utils.resetShaders(defeatEffectObj.transform); 
        return defeatEffectObj;
    }

	public Sprite getUIresSprite(string name, int id)
	{
		Sprite result = null;
		result = this.uiresAbds[id].ab.LoadAsset<Sprite>(name);
		return result;
	}

	public Texture getUIresTexture(string name, int id)
	{
		Texture result = null;
		result = this.uiresAbds[id].ab.LoadAsset<Texture>(name);
		return result;
	}

	public Material getUIresMaterialAsset(string name, int id)
	{
		Material result;
		LoadedAssetBundle loadedAssetBundle = this.uiresAbds[id];
		result = loadedAssetBundle.ab.LoadAsset<Material>(name);
		return result;
	}

	public void clearTexture(long ptid)
	{
		if (this.ptid2Texture.ContainsKey(ptid))
		{
			this.ptid2Texture.Remove(ptid);
		}
		// Storing the current timestamp changes the time query value that loadPIcon adds for the
		// local player, so the next request uses a new URL.
		PlayerPrefs.SetString("headTimeKey", Proxy.timeProxy.getTimestampNow().ToString());
	}

	public void setTexture(UITexture uiTexture, long ptid)
	{
		// A cached texture is assigned at once with the full UV rect; otherwise loadPIcon
		// downloads it.
		if (this.ptid2Texture.ContainsKey(ptid))
		{
			uiTexture.mainTexture = this.ptid2Texture[ptid];
			uiTexture.uvRect = new Rect(0f, 0f, 1f, 1f);
		}
		else
		{
			base.StopCoroutine(this.loadPIcon(uiTexture, ptid));
			base.StartCoroutine(this.loadPIcon(uiTexture, ptid));
		}
	}

	/// <summary>
	/// For the local player, the URL gets ?time= followed by the stored timestamp, or "1111" if
	/// none is stored. Ptid 10000 instead reads a file from the temp path.
	/// </summary>
	private IEnumerator loadPIcon(UITexture uiTexture, long ptid)
	{
		string url = string.Format("http://avatars.example/{0}/middle", ptid);
		if (ptid.Equals(Model.ptid))
		{
			string v = (!PlayerPrefs.HasKey("headTimeKey")) ? "1111" : PlayerPrefs.GetString("headTimeKey");
			url = string.Format("{0}{1}{2}", url, "?time=", v);
		}
		if (ptid == 10000L)
		{
			url = LoadUtils.getTempPath("pIcon.png", true);
		}
		WWW www = new WWW(url);
		yield return www;
		// On error, only the message is logged, and uiTexture keeps whatever it showed before.
		if (www.error != null)
		{
			Debug.Log(www.error);
			yield break;
		}
		// If another load cached this ptid first, that texture is kept and reused.
		if (!this.ptid2Texture.ContainsKey(ptid))
		{
			this.ptid2Texture.Add(ptid, www.texture);
		}
		uiTexture.mainTexture = this.ptid2Texture[ptid];
		uiTexture.uvRect = new Rect(0f, 0f, 1f, 1f);
		yield break;
	}
}
