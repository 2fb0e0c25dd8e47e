/*
 * Turns messages received by NetManager into game events on Unity's main thread, and builds
 * outgoing battle-sync requests. A coroutine started by init polls NetManager.GameMsgQue once per
 * frame and drains it under a lock. Each message then raises an event named after its MSG type,
 * or, when the response carries an error code, is routed to the login, tip, main-city or event
 * paths. Outgoing battle actions are wrapped in a Message, Request and BattleSyncRequest chain and
 * passed to NetManager.SendMessage, except in all-AI matches, where HeroManger applies them
 * locally. Incoming BattleSync responses reach heroes through handleOneMsg and battleSyncResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;

/// <summary>
/// Listeners subscribe by MSG value, which is turned into its enum name; dispatchAllEvent uses that
/// same string as the event type, so the two must stay in step.
/// </summary>
public class MsgManager : EventDispatcher
{
    /// <summary>
    /// 掉线错误ID
    /// </summary>
    List<int> offlineErrorList = new List<int>() { 
        (int)ResultCode.USER_ONLINE_TOKEN_ERROR,            //token错误
        (int)ResultCode.USER_ONLINE_CHANNEL_REPEAT_LOGIN,   //顶号
        (int)ResultCode.USER_VERSION_LOW,                   //版本过低
        (int)ResultCode.PELDEZA_AUTHENTICATION_ERROR,         //验证失败
        (int)ResultCode.USER_NOT_EXIST,                     //玩家不存在
        (int)ResultCode.USER_ALREADY_ONLINE,                //账号已上线，顶号
        (int)ResultCode.OCCUPATION_NOT_EXIST,               //职业不存在
        (int)ResultCode.INTEGRATION,                        //合服
        (int)ResultCode.OBVEREX_USER_INVALID,               //用户无效
        (int)ResultCode.OBVEREX_USER_INVALID2,              //用户无效
    };

    /// <summary>
    /// 返回主城错误ID
    /// </summary>
    List<int> backMaincityErrorList = new List<int>() { 
        (int)ResultCode.MATCHING_NOT_OPEN,      //匹配战未开启
        (int)ResultCode.ONLINE_COUNT_LIMIT,     //人数已满
    };

    /// <summary>
    /// 错误码需要派发消息类型列表
    /// </summary>
    List<MSG> errorDispatchList = new List<MSG>() { 
        MSG.TeamCreate,
    };

    private static MsgManager _instance;

    /// <summary>
    /// Created on first access; dispatching only starts after init has been called with a
    /// MonoBehaviour to host the coroutine.
    /// </summary>
    public static MsgManager Instance {
        get {
            if (_instance == null) {
                _instance = new MsgManager();
            }
            return _instance;
        }
    }

    MonoBehaviour monoBehaviour;

    /// <summary>
    /// The coroutine starts only on the first call, while no host is stored yet. Later calls just
    /// replace the stored reference, so dispatch keeps running on the first host's coroutine and
    /// stops if that object is destroyed.
    /// </summary>
    public void init(MonoBehaviour monoBehaviour) {
        if (this.monoBehaviour == null) {
            monoBehaviour.StartCoroutine(loopDispatchMsg());
        }
        this.monoBehaviour = monoBehaviour;
    }

    /// <summary>
    /// 循环派发消息
    /// </summary>
    /// <returns></returns>
    IEnumerator loopDispatchMsg() {
        // Yielding first means each pass runs at most once per frame, starting the frame after
        // init.
        while (true) {
            yield return null;
            // Locks the same queue object that NetManager's receive callbacks lock before
            // enqueueing, so no message is added while the queue is copied and cleared; receivers
            // wait until every handler below has returned.
            lock (NetManager.Instance.GameMsgQue) {
                if (NetManager.Instance.GameMsgQue.Count > 0) {
                    dispatchAllEvent();
                }
            }
        }
    }

    /// <summary>
    /// Must be called while holding the GameMsgQue lock. It snapshots and then clears the queue, so
    /// every message queued so far is handled once, in arrival order.
    /// </summary>
    private void dispatchAllEvent() {
        protocol.Message[] tempMsgArr = NetManager.Instance.GameMsgQue.ToArray();
        NetManager.Instance.GameMsgQue.Clear();

        protocol.Message msg = null; 
        for (int i = 0; i < tempMsgArr.Length; i++)
        {
            // Each message gets its own try, so a failing handler or a non-numeric errcode
            // (int.Parse throws) is only logged and the remaining messages are still dispatched.
            try
            {
                msg = tempMsgArr[i]; 
                if (!string.IsNullOrEmpty(msg.response.errcode))
                {
                    int errCode = int.Parse(msg.response.errcode);
                    // Codes missing from ErrorBaseMap fall back to a generic text holding the
                    // number; errcode "42" with no entry gives 未知错误[错误码:42].
                    string errStr = BaseData.ErrorBaseMap.ContainsKey(errCode) ? BaseData.ErrorBaseMap[errCode].Text : string.Format("未知错误[错误码:{0}]", errCode);

                    //返回登录页
                    if (offlineErrorList.Contains(errCode))
                    {
                        // Codes in offlineErrorList send the player to the login page; every other
                        // code only shows a tip, so exactly one of the two happens per error.
                        View.main.offline(errStr);
                    }
                    else
                    {
                        Proxy.errorcodeTipProxy.show(errStr);
                    }

                    //返回该区
                    if (backMaincityErrorList.Contains(errCode))
                    {
                        // Checked separately from the branch above, so a code here both shows its
                        // tip and triggers the return to the main city.
                        backMaincity();
                    }

                    //派发错误码见类型
                    if (errorDispatchList.Contains(msg.type))
                    {
                        // Only types listed in errorDispatchList still reach their listeners on
                        // error, so those listeners receive failed responses as well as successful
                        // ones.
                        dispatchEvent(new GameEventArgs(msg.type.ToString(), msg));
                    }

                    //其它错误码
                    if (errCode == 3000)
                    {
                        // This code is also broadcast on Model.eventManager rather than on this
                        // dispatcher.
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.errorCode3000));
                    }
                }
                else
                {
                    // Successful messages go to listeners registered under the type's enum name.
                    dispatchEvent(new GameEventArgs(msg.type.ToString(), msg));
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message + "error \n" + e.StackTrace);
            }
        }
    }
    /// <summary>
    /// 返回主城
    /// </summary>
    private void backMaincity() {
        // Order matters: leave fullscreen before resizing the UI to the normal size, tell the host
        // page via ExternalCall, clear battle state, bundles and prefabs, and only then rebuild
        // the main city.
        if (Screen.fullScreen) {
            ScreenManager.setNormal();
        }
        View.ui.changeRatio(ScreenManager.normalWidth, ScreenManager.normalHeight);
        Application.ExternalCall("enterBattle", new object[] { 0 });
        SingtonMgr.gameManager.EnterGame = false;
        View.scene.unloadBattleAbd();
        PrefabManager.Instance.clearAll();
        new MaincityInitCmd().execute();
    }

    /// <summary>
    /// Typed overload; the MSG is converted to its name so it matches the event type used when
    /// dispatching.
    /// </summary>
    public void addEventListener(MSG msgType, VelvitroEvent handler, int priority = 0) {
        addEventListener(msgType.ToString(), handler, priority);
    }

    public void removeEventListener(MSG msgType, VelvitroEvent handler) {
        removeEventListener(msgType.ToString(), handler);
    }

    /// <summary>
    /// 发送战斗逻辑
    /// </summary>
    /// <param name="bMsg"></param>
    public void sendBattleSync(BattleMsg bMsg) {
        // Any control other than standing idle resets the game manager's noCtrlTime counter.
        if (bMsg.ctrl != (int)CTRLTYPE.STAND_IDLE) {
            SingtonMgr.gameManager.noCtrlTime = 0;
        }
        // When the acting hero exists locally, its id and facing are written into the message, and
        // in this method the hp field is set to AppDelegate.curFrame.
        HeroController hero = HeroManger.Instance.getHeroById(bMsg.uid);
        if (null != hero)
        {
            bMsg.hId = (int)hero.HeroId;
            bMsg.hp = AppDelegate.curFrame;
            bMsg.dir = hero.FaceDir;
        }

        // In all-AI matches nothing goes over the network: HeroManger applies the message locally
        // and the method returns.
        if (SingtonMgr.gameManager.isAllAi) {
            //经典pk本地
            HeroManger.Instance.dispatchMsg(bMsg);
            return;
        }
        //Message消息体
        Message msg = new Message();
        // One BattleMsg per request, tagged with the current battle id; NetManager.SendMessage
        // picks the connection from the numeric MSG value.
        msg.type = MSG.BattleSync;
        msg.uid = AppDelegate.UID;
        //请求类  实体message中request
        Request rqst = new Request();
        //请求器类型 
        BattleSyncRequest tRqst = new BattleSyncRequest();
        tRqst.battleId = SingtonMgr.gameManager.BattleId;
        tRqst.msgs.Add(bMsg);
        rqst.battleSyncRequest = tRqst;

        msg.request = rqst;
        // Calls SendMessage directly, so unlike trySendMessage this is neither held back during
        // reconnection nor logged.
        NetManager.Instance.SendMessage(msg); //通过通信管理器发送协议信息
    }

    /// <summary>
    /// 发送战斗逻辑校验
    /// </summary>
    public void sendBattleSyncCheck(BattleMsg bMsg)
    {
        // Same path as sendBattleSync, but only hId is filled in; the idle counter, frame and
        // direction stay untouched.
        HeroController hero = HeroManger.Instance.getHeroById(bMsg.uid);
        if (null != hero)
        {
            bMsg.hId = (int)hero.HeroId;
        }

        if (SingtonMgr.gameManager.isAllAi) {
            //经典pk本地
            HeroManger.Instance.dispatchMsg(bMsg);
            return;
        }
        //Message消息体
        Message msg = new Message();
        msg.type = MSG.BattleSync;
        msg.uid = AppDelegate.UID;
        //请求类  实体message中request
        Request rqst = new Request();
        //请求器类型 
        BattleSyncRequest tRqst = new BattleSyncRequest();
        tRqst.battleId = SingtonMgr.gameManager.BattleId;
        tRqst.msgs.Add(bMsg);
        rqst.battleSyncRequest = tRqst;

        msg.request = rqst;
        NetManager.Instance.SendMessage(msg); //通过通信管理器发送协议信息
    }

    /// <summary>
    /// 发送动作指令
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="ctrl"></param>
    public void send(string uid, string ctrl, string kUid = "", int val = 0, int crit = 0) {
        // ctrl arrives as a numeric string and int.Parse throws on anything else; hid is passed as
        // 0, which only matters when the local hero is missing.
        battleSyncRequest(uid, int.Parse(ctrl), 0, kUid, val, crit);
    }

    public void battleSyncRequest(string uid, int ctrl, int hid = 0, string kUid = "", int val = 0, int crit = 0)
    {
        BattleMsg bMsg = new BattleMsg();

        // The hero is looked up by the local AppDelegate.UID, not by the uid argument; position,
        // attack angle, current HP and facing come from that hero.
        HeroController hero = HeroManger.Instance.getHeroById(AppDelegate.UID);
        if(null != hero)
        {
            bMsg.uid = uid;//出招者
            bMsg.hId = (int)hero.HeroId;
            bMsg.ctrl = ctrl;
            bMsg.posX = hero.transform.position.x;
            bMsg.posy = hero.transform.position.y;
            bMsg.aDeg = hero.AttackDeg;
            bMsg.hp = (int)hero.attrManager.CurHp;
            bMsg.dir = hero.FaceDir;

            bMsg.val = val;
            bMsg.crit = crit;
            // An empty kUid leaves the field at its default.
            if (kUid != string.Empty)
            {
                bMsg.kUid = kUid;
            }
        }
        else
        {
            // Without a local hero the sender is forced to the local UID, the given hid is used,
            // and val is reused to carry a revive point index instead of the passed value.
            bMsg.uid = AppDelegate.UID;
            bMsg.hId = hid;
            bMsg.ctrl = ctrl;
            //1. 其他玩家泡点的时候没有提供坐标. 需要自己随机计算

            var reviveParent = GameObject.Find("foreGround");
            // Requires a scene object named foreGround that carries a Map component.
            var revivePoints = reviveParent.GetComponent<Map>();
            int reviveCount = revivePoints.getRevivePosCount();
            // The int overload of Random.Range excludes the maximum, so with 4 revive points val
            // is 0 to 3; a count of 0 yields 0.
            int reviveIndex = UnityEngine.Random.Range(0, reviveCount);
            
            bMsg.val = reviveIndex;
        }

        if (SingtonMgr.gameManager.isAllAi)
        {
            //经典pk本地
            HeroManger.Instance.dispatchMsg(bMsg);
            return;
        }
        //Message消息体
        Message msg = new Message();
        msg.type = MSG.BattleSync;
        msg.uid = AppDelegate.UID;
        //请求类  实体message中request
        Request rqst = new Request();
        //请求器类型 
        BattleSyncRequest tRqst = new BattleSyncRequest();
        tRqst.battleId = SingtonMgr.gameManager.BattleId;
        tRqst.msgs.Add(bMsg);
        rqst.battleSyncRequest = tRqst;

        msg.request = rqst;
        NetManager.Instance.SendMessage(msg); //通过通信管理器发送协议信息

    }

    /// <summary>
    /// 处理服务器返回消息
    /// </summary>
    /// <param name="msg"></param>
    public void handleOneMsg(protocol.Message msg) {
        // Only BattleSync is handled; other types are ignored here.
        switch (msg.type) {
            case MSG.BattleSync:
                battleSyncResponse(msg);
                break;
        }
    }

    /// <summary>
    ///战斗信息返回
    /// </summary>
    /// <param name="msg"></param>
    public void battleSyncResponse(protocol.Message msg) {
        // Frames are applied in list order, and entries whose ctrl is 0 are skipped.
        for (int i = 0; i < msg.response.battleSyncResponse.msgs.Count; i++) {
            BattleMsg bMsg = msg.response.battleSyncResponse.msgs[i];

            if(bMsg.ctrl == 0)
                continue;

            HeroManger.Instance.dispatchMsg(bMsg);
        }
    }

}
