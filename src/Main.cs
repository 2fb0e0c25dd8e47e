/*
 * Boots the game client and drives its startup, connection and reconnection flow. Awake fills the
 * shared View references (this component, the scene, the web manager and an instantiated UI root)
 * and adds heartbeat and anti-addiction components, and Start then registers event and message
 * listeners, speed-hack detection and a one-second timing tick. Startup moves through events: a
 * login sets logined, ConfigLoaded or ResouceUpdated starts BaseData.init, and DataLoaded rebuilds
 * Model and View, parses the login string and runs loadBase. loadBase waits for login and
 * resources, loads asset bundles, sets up proxies and connects to the game server. Update polls
 * NetManager's change flags every frame, and the coroutines retry lost connections on fixed
 * intervals.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using CodeStage.AntiCheat.Detectors;

public class Main : MonoBehaviour
{
	/// <summary>
	/// Set by either login handler; loadBase polls it once per frame and goes no further until it
	/// is true.
	/// </summary>
	private bool logined = false;

    /// <summary>
    /// Latch so that only the first speed-hack detection sends a report.
    /// </summary>
    public bool _cheated = false;

	public  Main() : base()
    {
    }

    /// <summary>
    /// View.main must be set here because onBaseDataLoaded, PreventAddiction and the reconnect
    /// coroutine all reach this component through it.
    /// </summary>
    private void Awake()
    {
		ScreenManager.setNormal();
        View.main = this;
        View.scene = base.gameObject.AddComponent<Scene>();
        View.netWebManager = base.gameObject.GetComponent<NetWebManager>();
         
        GameObject original = Resources.Load("UIRoot") as GameObject;
        GameObject obj2 = UnityEngine.Object.Instantiate(original) as GameObject;
        // Parenting the UI root under this object means the DontDestroyOnLoad call in Start keeps
        // it alive across scene loads as well.
        obj2.transform.parent = base.transform;
		View.ui = obj2.AddComponent<UI>();

        Heartbeat heartBeat = base.gameObject.AddComponent<Heartbeat>() as Heartbeat;
        base.gameObject.AddComponent<PreventAddiction>();

		// Records the load start in DateTime ticks, which are 100-nanosecond units.
		Constant.NWAbdLoadTime = DateTime.Now.Ticks;
    }

    private void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
         MsgManager.Instance.init(this);
        Model.eventManager.addEventListener(BaseEvent.H5Logined, new VelvitroEvent(this.onH5Logined), 0);
        Model.eventManager.addEventListener(BaseEvent.WdLogined, new VelvitroEvent(this.onWdLogined), 0);
        Model.eventManager.addEventListener(BaseEvent.ConfigLoaded, new VelvitroEvent(this.onConfigLoaded), 0);
        Model.eventManager.addEventListener(BaseEvent.ResouceUpdated, new VelvitroEvent(this.onResouceUpdated), 0);
        Model.eventManager.addEventListener(BaseEvent.DataLoaded, new VelvitroEvent(this.onBaseDataLoaded), 0);

        MsgManager.Instance.addEventListener(protocol.MSG.Login, new VelvitroEvent(this.onLogin), 0);
        MsgManager.Instance.addEventListener(protocol.MSG.KickByRepeatLogin, new VelvitroEvent(this.onKickByRepeatLogin), 0);

        //测试代码
        this.testWebSocket();
        
        // OnSpeedHackDetected is the callback the detector invokes when it flags a speed change.
        SpeedHackDetector.StartDetection(OnSpeedHackDetected);
        
        base.StartCoroutine(this.delayTiming());
    }

    private void OnSpeedHackDetected()
    {
        if(!_cheated)
        {
            _cheated = true;
           new global::ClientErrorRqst("使用加速器", 0).send();
        }
    }

    private void onLogin(GameEventArgs e)
    {
        Model.userLogined = true;
    }

    /// <summary>
    /// userLogined is cleared first so PreventAddiction stops counting; offline then shows the
    /// error text and quits on confirm.
    /// </summary>
    private void onKickByRepeatLogin(GameEventArgs e)
    {
        Model.userLogined = false;
        this.offline(BaseData.ErrorBaseMap[0x2711].Text);
    }

    private void FixedUpdate()
    {
        NetManager.Instance.update(Time.fixedDeltaTime);
    }

    private void Update()
    {
        // Each flag is reset before it is handled so that one change is acted on once. On a game
        // connection the input proxy is notified, and on a loss its connect button is shown again.
        if (NetManager.Instance.gameServerConnectChanged)
        {
            NetManager.Instance.gameServerConnectChanged = false;
            if (NetManager.Instance.isConnected(ServerEnum.game))
            {
                Proxy.inputIDProxy.onConnectSuccess();
            }
            else
            {
                Proxy.inputIDProxy.view.btnConnect.SetActive(true);
            }
        }
        if (NetManager.Instance.battleServerConnectChanged)
        {
            NetManager.Instance.battleServerConnectChanged = false;
            if (NetManager.Instance.isConnected(ServerEnum.battle))
            {
               // A GameState of 1 sends a re-login for the current BattleId, and any other state
               // sends a fresh battle login.
               if((int)SingtonMgr.gameManager.GameState == 1)
               {
                   new BattleReLoginRqst(SingtonMgr.gameManager.BattleId).send();
               }
               else
               {
                   new BattleLoginRqst(SingtonMgr.gameManager.BattleId).send();
               }
            }
        }
        if (NetManager.Instance.isOfflineChanged)
        {
            NetManager.Instance.isOfflineChanged = false;
            // tryReconnectGame has its own guards, so a flag raised while a retry is running does
            // not start a second one.
            this.tryReconnectGame();
        }
        if (Screen.fullScreen && Input.GetKey(KeyCode.Escape))
        {
            ScreenManager.setNormal();
        }
    }

    /// <summary>
    /// Model.init has to run before initUserInfo, because it replaces serverVo and serverChannelVo
    /// with new instances; the other order would wipe the parsed server data.
    /// </summary>
    private void onBaseDataLoaded(GameEventArgs e)
    {
        Model.init();
        View.init();
        if (string.Empty != Model.loginString)
        {
            this.initUserInfo();
        }
        View.main.StartCoroutine(this.loadBase());
    }

    /// <summary>
    /// Parses the login JSON into NetworkParam, stores one server entry at index 0 from serverid,
    /// ip and port, and saves the platform params re-serialised as JSON on the channel vo along
    /// with username and channel. cm decides whether the anti-addiction panel and reminders appear.
    /// </summary>
    private void initUserInfo()
    {
        NetworkParam param = JsonUtility.FromJson<NetworkParam>(Model.loginString);
        UserInfoPlat platformParams = param.platformParams;

        Model.serverVo.ClearServerInfoVo();
        Model.serverVo.AddServerInfoVo(0, platformParams.serverid, param.ip, param.port);
        string paramStr = UnityEngine.JsonUtility.ToJson(platformParams);
        Model.serverChannelVo.ChangeServerChannelVo(platformParams.username, param.channel, paramStr);
        Model.cm = platformParams.cm;
        LoadUtils.configUrl = param.configurl;
        Debug.Log("执行数据录入");
    }

    private void onConfigLoaded(GameEventArgs e)
    {
        this.loadData();
    }

    private void onResouceUpdated(GameEventArgs e)
    {
        Model.resourceUpdated = true;
        this.loadData();
    }

    private void onH5Logined(GameEventArgs e)
    {
        // Only the H5 login also starts ConfigLoad.load; the Wd login just sets the flag.
        base.StartCoroutine(ConfigLoad.load());
        this.logined = true;
    }

    private void onWdLogined(GameEventArgs e)
    {
        this.logined = true;
    }

    private void loadData()
    {
        base.StartCoroutine(BaseData.init());
    }

    /// <summary>
    /// Polls frame by frame for both login and resources, then loads bundles before the red-tip and
    /// proxy setup that come after it. When downFile.zip is present, it deletes that file and
    /// config.cfg and shows a tip that quits on confirm. After a one-frame yield it carries on to
    /// the version check.
    /// </summary>
    private IEnumerator loadBase()
    {
        while (!this.logined)
        {
            yield return null;
        }
        while (!Model.resourceUpdated)
        {
            yield return null;
        }
        yield return View.ui.loadAbd();

        //初始化预配置表
        RedTipManager.initSet();
        Proxy.init();
        RedTipManager.init();
        //check downfile
        string downFileStr = Path.Combine(Environment.CurrentDirectory, "downFile.zip");
        string configCfgStr = Path.Combine(Environment.CurrentDirectory, "config.cfg");
        if (File.Exists(downFileStr))
        {
            Debug.Log("downFileStr exist");
            File.Delete(downFileStr);
            if (File.Exists(configCfgStr))
            {
                File.Delete(configCfgStr);
            }
            Proxy.errorcodeTipProxy.show("当前客户端出现错误，请重启！", delegate
            {
                Application.Quit();
            }, null);


            yield return (null);
        }
        // Waits 0.6 s, then shows and hides the input proxy. Close runs before Connect so the game
        // connection is opened fresh. The unused-bundle load starts whether or not the version
        // check passes.
        if (View.netWebManager.CheckVersion())
        {
            yield return new WaitForSeconds(0.6f);
            Proxy.inputIDProxy.show();
            Proxy.inputIDProxy.hide();
            NetManager.Instance.Close(ServerEnum.game);
            NetManager.Instance.Connect(ServerEnum.game);
        }
        View.main.StartCoroutine(View.ui.loadUselessAbd());
    }

    /// <summary>
    /// Shown only when cm is 2; confirming opens the project tip and cancelling does nothing.
    /// </summary>
    public void showProjectTip()
    {
        if (Model.isShowTheCmPanel())
        {
            Proxy.errorcodeTipProxy.show("您的账号已纳入防沉迷系统，请点击确定跳转页面填写身份信息！", delegate
            {
                Proxy.projectTipProxy.show();
            }, delegate
            {
            });
        }
    }

    public void testWebSocket()
    {
    }
    
	public void offline(string error)
    {
        // Setting isOffline blocks tryReconnectGame and stops PreventAddiction from counting
        // online time.
        Model.isOffline = true;
        Proxy.errorcodeTipProxy.show(error, delegate
        {
            Application.Quit();
        }, null);
    }

    public void tryEnterBattle()
    {
        NetManager.Instance.Close(ServerEnum.battle);
        NetManager.Instance.Connect(ServerEnum.battle);
        base.StartCoroutine(this.delayCheckEnterBattle());
    }

    /// <summary>
    /// Trace while unconnected: wait 1 s, retry and report 1; wait 3 s (4), retry and report 4;
    /// wait (7), retry and report 7; wait (10), and since 10 &gt; 7 it stops. That is at most three
    /// retries. A successful connection at any loop check ends it early.
    /// </summary>
    private IEnumerator delayCheckEnterBattle()
    {
        float currentTime = 1.0f;
        float intervalTime = 3.0f;
        yield return new WaitForSeconds(currentTime);
        while (!NetManager.Instance.isConnected(ServerEnum.battle))
        {
            NetManager.Instance.Close(ServerEnum.battle);
            NetManager.Instance.Connect(ServerEnum.battle);
            new ClientErrorRqst(string.Format("匹配{0}秒后仍未进入战斗", currentTime), 0).send();
            yield return new WaitForSeconds(intervalTime);
            currentTime += intervalTime;
            if (currentTime > 7f)
            {
                yield break;
            }
        }
    }

    public void tryReconnectGame()
    {
        // isReconnect is set before the coroutine starts, so repeated calls during a retry cycle
        // are ignored.
        if (!Model.isOffline && !Model.isReconnect && !NetManager.Instance.isConnected(ServerEnum.game))
        {
            Debug.Log("游戏服重连开始");
            Model.isReconnect = true;
            NetManager.Instance.Close(ServerEnum.game);
            NetManager.Instance.Connect(ServerEnum.game);
            base.StartCoroutine(this.delayReconnectGame());
        }
    }

    /// <summary>
    /// Trace while the game server stays down: wait 3 s, then retry at 3, 6, 9 and 12 with 3 s
    /// gaps. At 15, which is over 14, it forces offline with error 10000 and clears isReconnect.
    /// Model.reconnectTime holds the elapsed seconds where other code can read them.
    /// </summary>
    private IEnumerator delayReconnectGame()
    {
        Model.reconnectTime = 3f;
        float intervalTime = 3f;
        yield return new WaitForSeconds(Model.reconnectTime);
        while (!NetManager.Instance.isConnected(ServerEnum.game))
        {
            if (Model.reconnectTime > 14f)
            {
                Debug.Log("游戏服重连失败，强行断线");
                View.main.offline(BaseData.ErrorBaseMap[10000].Text);
                Model.isReconnect = false;
                yield break;
            }
            Debug.Log(string.Format("游戏服重连{0}秒后仍未成功", Model.reconnectTime));
            NetManager.Instance.Close(ServerEnum.game);
            NetManager.Instance.Connect(ServerEnum.game);
            yield return new WaitForSeconds(intervalTime);
            Model.reconnectTime += intervalTime;
        }
    }

    /// <summary>
    /// Dispatches BaseEvent.Timing about once a second for as long as this component lives.
    /// </summary>
    private IEnumerator delayTiming()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.Timing, null));
        }
    }

}
