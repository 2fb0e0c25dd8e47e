/*
 * Gathers login parameters at startup and feeds them into the game model. On Start it sends an
 * HTTP GET to Constant.wdGameServerWW with the trimmed process command line appended; a successful
 * reply is parsed by GetLoginParamsFromWeb into NetworkParam. That method sets Model fields and
 * the config URL, dispatches WdLogined, attaches ResourceUpdate and posts a load statistic. The
 * Serializable classes mirror JSON shapes read with JsonUtility, which maps public fields by exact
 * name; a server-list path fills ServerParam, and CheckVersion compares client and expected
 * versions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;

[Serializable]
public class NetworkParam {
    public int banshu;
    public int channel;
    public string configurl;
    public UserInfoPlat platformParams;
    public string version;
    public string ip;
    public int port;
}
[Serializable]
public class UserInfoPlat {
    public string username;
    public int time;
    public int cm;
    public string site;
    public string flag;
    public string serverid;
    public string account;
}

[Serializable]
public class ServerParam {
    public int last_server;
    public ServerCell[] server_list;
}
[Serializable]
public class ServerCell {
    public string fix_begin;
    public string fix_end;
    public string ip;
    public int port;
    public int is_open;
    public string name;
    public int server_id;
    public int recommend;
    public bool has_role;
    public int stat;
}

[Serializable]
public class GxInfo {
    public int Id;
    public string Text;
    public string CTime;
}

/// <summary>
/// Must stay on an active GameObject, because every request here runs as a coroutine on it.
/// </summary>
public class NetWebManager : MonoBehaviour {
    public NetworkParam netWebPara;

    public ServerParam serverParam;

    void Start() {
        GetLoginParamsFromWin();
    }

    public void ad()
    {
        // Runs the login path with a fixed JSON literal instead of a downloaded reply.
        GetLoginParamsFromWeb("{\"channel\":1, \"configurl\":\"http://203.0.113.10/config/1/\", \"ip\":\"203.0.113.10\",\"platformParams\":{\"cm\":\"1\",\"flag\":\"YOUR_LOGIN_FLAG\",\"serverid\":\"999\",\"site\":\"\",\"time\":\"1516254765\",\"username\":\"10000001\",\"account\":\"testuser01\"},\"port\":7501}");
    }

    /// <summary>
    /// 检查版本
    /// </summary>
    public bool CheckVersion() {
        // A missing expected version passes the check.
        if (netWebPara.version == null) {
            return true;
        }
        if (Constant.Version == null) {
            Constant.Version = "1.0.0.0";
        }
        if (Constant.Version != netWebPara.version) {
            string[] versionNetwork = Constant.Version.Split('.');
            string[] versionServer = netWebPara.version.Split('.');
            if (versionNetwork[0] != versionServer[0] ||
               versionServer[1] != versionNetwork[1] ||
               versionServer[2] != versionNetwork[2]) {

                StartCoroutine(SendClientErrorCode(string.Format("VersionError:玩家版本{0}和当前版本{1}不一致!", netWebPara.version, Constant.Version)));

                string str = "您当前客户端版本不是最新的,请重新登录!";
                Proxy.errorcodeTipProxy.show(str, (() => {
                    Application.Quit();
                }), null);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 外网
    /// </summary>
    /// <param name="s"></param>
    public void GetLoginParamsFromWeb(string s) {
        if (s == null) {
            Debug.Log("json数据为空");
            return;
        }

        Model.loginString = s;
        // JsonUtility fills only public fields whose names match the JSON keys; unmatched keys are
        // ignored.
        netWebPara = JsonUtility.FromJson<NetworkParam>(s);

        // A banshu value of exactly 1 turns on Model.isFcm.
        Model.isFcm = netWebPara.banshu == 1;

        LoadUtils.configUrl = netWebPara.configurl;

        int isWebGL = 1;

        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.WdLogined));
        //开启资源更新检测
        View.main.gameObject.AddComponent<ResourceUpdate>();
        // isWebGL is 0 by the time the load statistic is sent.
        isWebGL = 0;

        // long.Parse throws on a non-numeric username, after the event and the ResourceUpdate
        // component have already been applied.
        Model.ptid = long.Parse(netWebPara.platformParams.username);
        StartCoroutine(sendLogUrl(netWebPara.platformParams.username, isWebGL));
    }
    public string GetLoginParamsFromWin()
    {
        string processstr = System.Environment.CommandLine;
        string[] argsArray = System.Environment.GetCommandLineArgs();
        string suburl = string.Empty;
        suburl = Constant.wdGameServerWW;
        // The whole raw command line, trimmed, is appended to the base URL as the request path.
        StartCoroutine(SendHttpGet(suburl + processstr.Trim()));
        return string.Empty;
    }

    public string GetServerListForWin(string s)
    {
        // Parses the server list and only logs the last server and each server's name; nothing
        // else reads serverParam in this class.
        serverParam = JsonUtility.FromJson<ServerParam>(s);
        Debug.Log("serverparam  last " + serverParam.last_server + "  " + serverParam.server_list.Length);
        for (int i = 0; i < serverParam.server_list.Length; i++)
        {
            Debug.Log("server "+i+"   " + serverParam.server_list[i].name);
        }

        return string.Empty;
    }

    private IEnumerator sendLogUrl(string ptid, int isWebgl) {
        string logUrl = string.Empty;
        logUrl = Constant.logUrlWW;

        // Reports a load event with the platform id and the isWebGL flag; the response is awaited
        // but not read.
        string url = string.Format("{0}/stat/?key=load&ptid={1}&isWebGL={2}", logUrl, ptid, isWebgl);
        Debug.Log(string.Format("send log url: {0}", url));
        WWW www = new WWW(url);
        yield return www;
    }

    public IEnumerator SendHttpGet(string _url)
    {
        Debug.Log(_url);
        WWW getData = new WWW(_url);
        yield return getData;   // Wait until the request is finished
        // Only successful requests reach GetLoginParamsFromWeb; errors are just logged.
        if (getData.error != null)
        {
            Debug.Log(getData.error);
        }
        else
        {
            Debug.Log(getData.text);
            GetLoginParamsFromWeb(getData.text);
        }
    }


    public IEnumerator SendServerListGet(string _url)
    {
        Debug.Log(_url);
        WWW getData = new WWW(_url);
        yield return getData;   // Wait until the request is finished
        if (getData.error != null)
        {
            Debug.Log(getData.error);
        }
        else
        {
            Debug.Log(getData.text);
            GetServerListForWin(getData.text);
        }
    }


    /// <summary>
    /// 发送客户端报错
    /// </summary>
    public IEnumerator SendClientErrorCode(string errStr) {
        string logUrl = string.Empty;
        logUrl = Constant.logUrlWW;

        // The error text goes into the code query parameter as given; the response is not read.
        string url = string.Format("{0}/client_error/?code={1}", logUrl, errStr);
        Debug.Log(string.Format("SendClientErrorCode: {0}", url));
        WWW www = new WWW(url);
        yield return www;
    }
}


public partial class BundleInfo {
    public BundleInfo() {
    }
}
