/*
 * Keeps a local resource folder in step with a server by comparing two JSON version files. Start
 * creates the local version file if it is missing, then downloads it and the server's copy, parses
 * both into name-keyed BundleInfo dictionaries, and builds a list of changed entries.
 * DownloadResources then fetches that list one file at a time, writing each into the local folder
 * and copying the server entry into the client JSON. Finally it rewrites the local version file
 * and dispatches the update-finished event. DownloadSpine fetches single skipped entries later and
 * relies on the JSON loaded by Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.IO;
using System.Text;

public class ResourceUpdate : MonoBehaviour
{
    public delegate void FinishDel(WWW www);

    /// <summary>
    /// Name of the version file, used both beside the local data folder and under the server config
    /// URL.
    /// </summary>
    private static string VERSION_FILE = "config_wd.json";
    private static string SERVER_CONFIG_URL = string.Empty;
	private static string SERVER_RES_URL = string.Empty;
    private static string LOCAL_URL = string.Empty;
    private static string LOCAL_VERSION_PATH = string.Empty;
    private static string SERVER_VERSION_PATH = string.Empty;

    /// <summary>
    /// Progress counters shared by CompareVersion, DownloadResources and WriteFiles; curCount is
    /// also the index into needUpdateList of the file being fetched.
    /// </summary>
    private static int totalCount = 0; //更新文件的总数量
    private static int curCount = 0;  //当前更新文件的数量
    private static Dictionary<string, BundleInfo> localFileDic = new Dictionary<string, BundleInfo>(); //本地资源列表
    private static Dictionary<string, BundleInfo> serverFileDic = new Dictionary<string, BundleInfo>();  //服务器资源列表
    private static List<BundleInfo> needUpdateList = new List<BundleInfo>(); //需要更新的资源列表
    /// <summary>
    /// Parsed local version JSON; updateLocalJson copies server entries into it as files land, and
    /// WriteVersionFile serializes it back to disk.
    /// </summary>
    private static JsonData clientConfigJson;
    private static JsonData serverConfigJson;
    /// <summary>
    /// Scratch result reused by every AnalysisVersion call.
    /// </summary>
    private static JsonData configJson;

    void Start()
    {
        SERVER_CONFIG_URL = LoadUtils.configUrl;
        // Resource URL is formed by appending parent-directory segments to the config URL, leaving
        // resolution to the request.
        SERVER_RES_URL = SERVER_CONFIG_URL + "../../reswd/";
        LOCAL_URL = Application.dataPath + "/../res";
        LOCAL_VERSION_PATH = Application.dataPath + "/../" + VERSION_FILE;
		if(!File.Exists(LOCAL_VERSION_PATH))
		{
			FileStream fs = File.Create (LOCAL_VERSION_PATH);
			fs.Close ();
		}

        StartCoroutine(Download("file:///" + LOCAL_VERSION_PATH, (localVersion) =>
        {
            //加载本地版本号信息
            try
            {
                clientConfigJson = JsonMapper.ToObject(localVersion.text);
                AnalysisVersion(localVersion.text, localFileDic);
            }
            catch (System.Exception e)
            {
                clientConfigJson = JsonMapper.ToObject(string.Empty);
                Debug.LogError("load Local " + VERSION_FILE + " error" + e.Message);
            }

            //加载服务器版本信息
            SERVER_VERSION_PATH = SERVER_CONFIG_URL + VERSION_FILE;
            // Server download starts only after the local file is parsed, so CompareVersion always
            // sees both dictionaries filled.
            StartCoroutine(Download(SERVER_VERSION_PATH, (serverVersion) =>
            {
                serverConfigJson = JsonMapper.ToObject(serverVersion.text);
                AnalysisVersion(serverVersion.text, serverFileDic);

                //对比得出需要更新的资源 保存在一个全局列表里
                CompareVersion();

                //下载资源
                if (totalCount > 0)
                {
                    DownloadResources();
                }
                else
                {
                    updateEnd();
                }
            }));

        }));
    }

    /// <summary>
    /// Fetches one entry on demand if the local version differs from the server's; run it as a
    /// coroutine after Start's downloads finish, since it reads both JSON objects.
    /// </summary>
    public IEnumerator DownloadSpine(string res)
    {
        bool needDown = true;
        // Index 1 of each entry is the version string, matching what AnalysisVersion reads.
        if (clientConfigJson.Keys.Contains(res) && clientConfigJson[res].IsObject &&
            serverConfigJson[res].IsObject && clientConfigJson[res][1].Equals(serverConfigJson[res][1]))
        {
            needDown = false;
        }


        if (needDown)
        {
            BundleInfo info = new BundleInfo();
            var iter = serverFileDic.GetEnumerator();
            while (iter.MoveNext())
            {
                // AnalysisVersion sets Name equal to the dictionary key, so at most one entry
                // matches.
                if (iter.Current.Value.Name == res)
                {
                    info = iter.Current.Value;
                    string fileName = info.Name;
                    string serverFileUrl = SERVER_RES_URL + info.ServerPath + fileName;
                    string localFileUrl = LOCAL_URL + info.LocalPath + fileName;
                    if (!IsUnderLocalRoot(localFileUrl))
                    {
                        Debug.LogError("invalid local path  " + localFileUrl);
                        continue;
                    }
                    Debug.Log("downloadSpine  " + fileName + "   " + serverFileUrl);
                    // Yielding the nested coroutine makes this one wait until the file is saved.
                    yield return Download(serverFileUrl, (www) =>
                    {
                        int idx = localFileUrl.LastIndexOf('/');
                        string subResName = localFileUrl.Substring(0, idx);
                        if (!Directory.Exists(subResName))
                        {
                            Directory.CreateDirectory(subResName);
                        }
                        FileStream fs = new FileStream(localFileUrl, FileMode.Create);
                        fs.Write(www.bytes, 0, (int)www.bytes.Length);
                        fs.Flush();
                        fs.Close();
                        Debug.Log("witerSpine  " + fileName);
                        updateLocalJson(res);
                        // Passing true rewrites the version file without firing the
                        // update-finished event again.
                        WriteVersionFile(true);
                    });
                }
            }

        }
    }

    /// <summary>
    /// Downloads are chained: each callback writes the file, which advances curCount, then calls
    /// this method again, so files arrive strictly one after another.
    /// </summary>
    private void DownloadResources()
    {
        // All files done: saving the version file with the default flag also calls updateEnd.
        if (curCount == totalCount)
        {
            //文件全部下载完毕
            WriteVersionFile();
            return;
        }
        BundleInfo info = needUpdateList[curCount];
        string fileName = info.Name;
        string serverFileUrl = SERVER_RES_URL + info.ServerPath + fileName;
        string localFileUrl = LOCAL_URL + info.LocalPath + fileName;
        Debug.Log("DownloadResources  " + serverFileUrl + "     " + SERVER_RES_URL + "     " + info.ServerPath + "     " + fileName);
        StartCoroutine(Download(serverFileUrl, (www) =>
        {
            WriteFiles(localFileUrl, www.bytes);
            //请求下一个文件
            DownloadResources();
        }));

    }
    /// <summary>
    /// Writes one downloaded file and advances progress; when called from DownloadResources,
    /// needUpdateList[curCount] must be the entry just downloaded.
    /// </summary>
    public void WriteFiles(string filePath, byte[] bytes)
    {
        Debug.Log(filePath + "   filePath");
        // A rejected path is not written and its JSON entry is not updated, so the old version
        // stays recorded for that file.
        if (!IsUnderLocalRoot(filePath))
        {
            Debug.LogError("invalid local path  " + filePath);
        }
        else
        {
            int idx = filePath.LastIndexOf('/');
            string path = filePath.Substring(0, idx);
            Debug.Log(path + "   path");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            FileStream fs = new FileStream(filePath, FileMode.Create);
            fs.Write(bytes, 0, (int)bytes.Length);
            fs.Flush();
            fs.Close();
            // Must run before the increment below, because it reads the current entry by curCount.
            updateLocalJson(needUpdateList[curCount].Name);
        }
        // Advanced even when the path is rejected, so the download chain still moves on.
        curCount++;
        View.ui.loadingView.showTotal(curCount, totalCount);
    }

    private static bool IsUnderLocalRoot(string filePath)
    {
        try
        {
            // The trailing separator stops a sibling such as "res2" from matching the prefix
            // "res"; GetFullPath also collapses ".." segments first, so "res/../x" falls outside.
            string root = Path.GetFullPath(LOCAL_URL).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(filePath);
            return full.StartsWith(root, System.StringComparison.Ordinal);
        }
        catch (System.Exception)
        {
            // Paths that cannot be normalized count as outside the root.
            return false;
        }
    }

    public void updateLocalJson(string name)
    {
        // Copies the server entry (path and version) so the next comparison treats this file as
        // current.
        clientConfigJson[name] = serverConfigJson[name];

    }

    public void WriteVersionFile(bool flag = false)
    {
        // FileMode.Create truncates, so the whole file is replaced by the current client JSON.
        FileStream fs = new FileStream(LOCAL_VERSION_PATH, FileMode.Create);

        byte[] versionBytes = Encoding.UTF8.GetBytes(clientConfigJson.ToJson());
        fs.Write(versionBytes, 0, versionBytes.Length);
        fs.Flush();
        fs.Close();
        if (!flag)
            updateEnd();
    }
    public void updateEnd()
    {
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ResouceUpdated, null));
    }

    //比较本地版本文件和服务器版本文件的区别，记录需要更新的文件
    private void CompareVersion()
    {
        var iter = serverFileDic.GetEnumerator();
        while (iter.MoveNext())
        {
            // The continue belongs to the inner if: names starting with skeleton, battle or
            // hero_effect are skipped unless they start with battleeffect. For example
            // "battle_map" is skipped while "battleeffect_fire" is checked.
            if (iter.Current.Value.Name.StartsWith("skeleton") || iter.Current.Value.Name.StartsWith("battle") || iter.Current.Value.Name.StartsWith("hero_effect"))
			if(!iter.Current.Value.Name.StartsWith ("battleeffect"))
                continue;
            // An entry missing locally or with a different version string is queued; equal
            // versions are left alone.
            if (!localFileDic.ContainsKey(iter.Current.Key))
            {
                //如果不存在的话 加入到需要更新队列
                needUpdateList.Add(iter.Current.Value);
            }
            else
            {
                //存在 比较版本信息
                BundleInfo localInfo = null;
                if (localFileDic.TryGetValue(iter.Current.Key, out localInfo))
                {
                    if (localInfo.Version != iter.Current.Value.Version)
                    {
                        needUpdateList.Add(iter.Current.Value);
                    }
                }
            }
        }
        //更新进度条
        totalCount = needUpdateList.Count;
        Debug.Log("totalCount  " + totalCount);
        for (int i = 0; i < totalCount; i++)
        {
            Debug.Log("needUpdateList  " + needUpdateList[i].Name);
        }
        // Shows zero of totalCount before any download starts.
        View.ui.loadingView.showTotal(0, totalCount);
    }

    //解析json文本 填充到全局资源管理列表
    private void AnalysisVersion(string text, Dictionary<string, BundleInfo> dict)
    {
        // The locally created empty version file ends parsing here.
        if (text == string.Empty)
            return;

        configJson = JsonMapper.ToObject(text);
        foreach (string key in configJson.Keys)
        {
            // Only object-valued keys become entries; a key already in the dictionary keeps its
            // first entry.
            if (configJson[key].IsObject && !dict.ContainsKey(key))
            {
                BundleInfo item = new BundleInfo();
                item.Name = key;
                item.ServerPath = (string)configJson[key][0];
                item.Version = (string)configJson[key][1];
                int idx = item.ServerPath.IndexOf('/');
                // LocalPath keeps the server path from its first slash on, e.g. "android/ui/"
                // becomes "/ui/".
                item.LocalPath = item.ServerPath.Substring(idx);
                dict.Add(key, item);
            }
        }
    }

    /// <summary>
    /// Polls the request every frame; on an error it starts a new request for the same URL, so it
    /// keeps retrying until one completes.
    /// </summary>
    private IEnumerator Download(string url, FinishDel finishFunc)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            yield return new WaitForEndOfFrame();
            if (www.error != null)
            {
                Debug.Log("www.error  " + www.error);
                www = new WWW(url);
            }
        }
        Debug.Log("downloadSuccess  " + url);
        // The request is disposed right after the callback, so callbacks must use its data before
        // returning.
        finishFunc(www);
        www.Dispose();
        yield return null;
    }


    /// <summary>
    /// Maps the running platform to a lowercase name; editor and player builds of one OS share a
    /// name, and unlisted platforms give "others".
    /// </summary>
    private string GetPlatformName(RuntimePlatform platform)
    {
        switch (platform)
        {
            case RuntimePlatform.Android:
                {
                    return "android";
                }
            case RuntimePlatform.IPhonePlayer:
                {
                    return "ios";
                }
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.WindowsPlayer:
                {
                    return "windows";
                }
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                {
                    return "osx";
                }
            default:
                {
                    return "others";
                }
        }
    }
}


public partial class BundleInfo
{
    public string LocalPath;
    /// <summary>
    /// Relative to SERVER_RES_URL; LocalPath is likewise relative to LOCAL_URL.
    /// </summary>
    public string ServerPath; //不是绝对路径 是去掉BundleURL
    public string Name;
    public string Version;
}
