/*
 * Owns the game-server socket and the battle-server connection (KCP, or a TCP SocketClient),
 * serializes outgoing Messages with protobuf-net, and sorts incoming ones into queues.
 * Non-BattleSync messages go to GameMsgQue for MsgManager's per-frame dispatcher; BattleSync
 * frames go to MsgQue, each followed by a blank Message, or to TempMsgList while stopBattleMsg is
 * set. When the battle link drops, onBattleOffLine starts buffering and asks to log in again.
 * onBattleRelogin then requests missed frames in pages of 100, onBattleFrameList queues them in
 * frame order, and updateSyncMsg finally merges the buffered frames and resumes normal queuing.
 * update drives KCP ticking, battle heartbeats and timed reconnects, and connection changes are
 * only reported as flags for other code to poll.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using ProtoBuf;

public class NetManager {

    /// <summary>
    /// lockObj guards msgQue and lockObj2 guards tempMsgList between the receive callbacks and the
    /// recovery methods below.
    /// </summary>
    public static  object lockObj = new object();
    public static  object lockObj2 = new object();

	private static NetManager _instance;

    SocketClient gameSocketClient;
    SocketClient battleSocketClient;

    KcpClient kcpClient;
    /// <summary>
    /// Chooses kcpClient over battleSocketClient in every battle branch of this class.
    /// </summary>
    bool KcpModel = true;

    public bool stopBattleMsg = false;       //停止存储战斗相关消息
    public bool battleOffLine = false;       //战斗服掉线
    /// <summary>
    /// Seconds accumulated by update since going offline or since the last reconnect attempt.
    /// </summary>
    float battleOffLineTime = 0;            //减少战斗服反复连接
    public bool hasReconFlag = false;

    //消息类型 消息实例缓存
    Dictionary<MSG, Message> type2RqstMessage = new Dictionary<MSG, Message>();

    //不用打印不用输出的日志
    List<MSG> filterMsgList = new List<MSG>() { 
            MSG.Heartbeat, 
            MSG.BattleHeartbeat,
            MSG.OnlineDuration,
        };

    /// <summary>
    /// Init runs once when the instance is created, so the queues exist before any caller reaches
    /// them.
    /// </summary>
    public static NetManager Instance {
		get {
			if (_instance == null) {
				_instance = new NetManager ();
				_instance.Init ();
			}
			return _instance;
		}
	}

    /// <summary>
    /// Battle frame queue: every received frame is enqueued together with a blank Message, so
    /// entries come in pairs.
    /// </summary>
    Queue<Message> msgQue;

    public Queue<Message> MsgQue {
        get { return msgQue; }
    }


    /// <summary>
    /// 游戏
    /// </summary>
    Queue<Message> gameMsgQue;

    public Queue<Message> GameMsgQue {
        get { return gameMsgQue; }
    }


    /// <summary>
    /// 缓存战斗服掉线过程中，过来的消息
    /// </summary>
    List<Message> tempMsgList;

    public List<Message> TempMsgList {
        get { return tempMsgList; }
    }


    /// <summary>
    /// First frame id still to be requested during recovery; advances as frame-list pages are
    /// consumed.
    /// </summary>
    public int tempFrameFlag = 0;                           //战斗服掉线前最后一条消息
    public bool gameServerConnectChanged = false;           //游戏服务器连接发生变更
    public bool battleServerConnectChanged = false;         //战斗服务器连接发生变更

    /// <summary>
    /// 连接发生变更
    /// </summary>
    public bool isOfflineChanged = false;

    /// <summary>
    /// Creates the three message containers; everything else reads them through the properties
    /// above.
    /// </summary>
    void Init() {
        msgQue = new Queue<Message>();
        gameMsgQue = new Queue<Message>();
        tempMsgList = new List<Message>();
    }

    /// <summary>
    /// 连接成功
    /// </summary>
    /// <param name="serverEnum"></param>
    public void onConnectSuccess(ServerEnum serverEnum) {
        // Only raises flags. Success and failure set the same changed flag, so pollers must call
        // isConnected to learn the actual state.
        switch (serverEnum) {
            case ServerEnum.game:
                gameServerConnectChanged = true;
                break;
            case ServerEnum.battle:
                battleServerConnectChanged = true;
                break;
        }
    }

    public void onConnectSuccess(SocketClient socketClient = null) {
        if (socketClient == gameSocketClient) {
            gameServerConnectChanged = true;
        } else if (socketClient == battleSocketClient) {
            battleServerConnectChanged = true;
        }
    }

    /// <summary>
    /// 断开连接
    /// </summary>
    /// <param name="serverEnum"></param>
    public void onConnectFail(ServerEnum serverEnum) {
        // Only the game server is handled; a battle failure reported by enum changes no flag.
        switch (serverEnum) {
            case ServerEnum.game:
                gameServerConnectChanged = true;
                break;
        }
    }

    /// <summary>
    /// 中断连接
    /// </summary>
    /// <param name="socketClient"></param>
    public void onConnectFail(SocketClient socketClient) {
        if (socketClient == gameSocketClient) {
            gameServerConnectChanged = true;
        } else if (socketClient == battleSocketClient) {
            battleServerConnectChanged = true;
        }
    }

    /// <summary>
    /// 连接状态
    /// </summary>
    /// <param name="serverEnum"></param>
    /// <returns></returns>
    public bool isConnected(ServerEnum serverEnum) {
        SocketClient socketClient = null;
        switch (serverEnum) {
            case ServerEnum.game:
                socketClient = gameSocketClient;
                break;
            case ServerEnum.battle:
                // In KCP mode the battle link counts as connected whenever kcpClient exists; the
                // client itself is not asked.
                if(KcpModel)
                {
                    return kcpClient != null;
                }
                socketClient = battleSocketClient;
                break;
        }

        return socketClient != null && socketClient.isConnected();
    }

    public void Connect(ServerEnum serverEnum) {
        string ip = string.Empty;
        int port = 0;
        switch (serverEnum) {
            case ServerEnum.game:
                //游戏服
                ip = Constant.GameServerIp;
                port = Constant.GameServerPort;

                gameSocketClient = new SocketClient();
                gameSocketClient.SendConnect(ip, port);
                break;
            case ServerEnum.battle:
                //战斗服
                stopBattleMsg = false;

                ip = Constant.BattleServerIp;
                port = Constant.BattleServerPort;

                Close(ServerEnum.battle);
                if(KcpModel)
                {
                    kcpClient = new KcpClient(mem => {
                        OnReceiveKcp(mem);
                    });
                    kcpClient.Connect(ip, port);
                    // No connect callback is wired for KCP, so the change flag is set straight
                    // away.
                    battleServerConnectChanged = true;
                }
                else
                {
                    battleSocketClient = new SocketClient();
                    battleSocketClient.SendConnect(ip, port);
                }

                AppDelegate.curFrame = 0;
                AppDelegate.curMainFrame = 0;
                Instance.MsgQue.Clear();
                SingtonMgr.reset ();
                break;

        }
    }

    public void Close(ServerEnum serverEnum) {
        switch (serverEnum) {
            case ServerEnum.game://主城
                if (gameSocketClient != null) {
                    gameSocketClient.Close();
                }
                gameSocketClient = null;
                break;
            case ServerEnum.battle://战斗
                // In KCP mode closing also clears battleServerConnectChanged; the TCP branch
                // leaves the flag as it is.
                if(KcpModel)
                {
                    if(kcpClient != null)
                    {
                        kcpClient.Close();
                    }
                    kcpClient = null;
                    battleServerConnectChanged = false;
                }
                else
                {
                    if (battleSocketClient != null) {
                        battleSocketClient.Close();
                    }
                    battleSocketClient = null;
                }
                break;
            default:
                break;
        }
    }

    public void trySendMessage(Message msg)
    {
        //断线中
        if(msg.type != MSG.Login && Model.isReconnect)
        {
            // While Model.isReconnect is set, every message except Login is held here until
            // sendOfflineTempMessage runs.
            offlineTempMsgQue.Enqueue(msg);
        }
        else
        {
            realSendMessage(msg);
        }
    }

    Queue<Message> offlineTempMsgQue = new Queue<Message>();
    public void sendOfflineTempMessage()
    {
        // Snapshots and clears before sending, then sends the held messages in FIFO order,
        // skipping null entries.
        Message[] offlineTempMsgArr = offlineTempMsgQue.ToArray();
        offlineTempMsgQue.Clear();

        for (int i = 0; i < offlineTempMsgArr.Length; i++)
        {
            Message msg = offlineTempMsgArr[i];
            if(msg != null)
            {
                realSendMessage(msg);
            }
        }
    }

    /// <summary>
    /// Largest gap in milliseconds seen between consecutive BattleSync arrivals; it starts at 30,
    /// so smaller gaps never change it.
    /// </summary>
    public long showDelayTime = 30;

    void realSendMessage(Message msg)
    {
        if (msg.type == MSG.BattleEnd)
        {
            // BattleEnd alone gets the next client sequence number and is marked for verification
            // before it is sent.
            BaseRqst.cSeq++;

            msg.seq = BaseRqst.cSeq;
            msg.isVerify = true;
        }
        logMessage("r", msg);
        SendMessage(msg);
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    /// <param name="msg"></param>
    public void SendMessage(Message msg) {
        if(type2RqstMessage.ContainsKey(msg.type))
        {
            type2RqstMessage[msg.type] = msg;
        }
        else
        {
            type2RqstMessage.Add(msg.type, msg);
        }

        MemoryStream memStream = new MemoryStream();
        Serializer.Serialize<Message>(memStream, msg);
        byte[] message = memStream.ToArray();
        int alarmType = (int)msg.type;
        // Types numbered 1000 to 2000 inclusive go to the battle connection, and the bytes are
        // dropped if that connection is absent; all other types go to the game socket.
        if (alarmType >= 1000 && alarmType <= 2000)
        {
            if(KcpModel)
            {
                if(kcpClient != null)
                {
                    kcpClient.Send(message);
                }
            }
            else if (battleSocketClient != null)
            {
                battleSocketClient.SendMessage(message);
            }
        }
        else
        {
            uint cheatCode = 0;
            if (msg.type == MSG.BattleEnd)
            {
                // Only BattleEnd carries a CRC32 of its serialized bytes; every other game message
                // passes 0.
                cheatCode = CRCUtil.GetCrc32(message);
            }
            gameSocketClient.SendMessage(message, cheatCode);
        }
        memStream.Close();
    }

    /// <summary>
    /// 得到请求对象缓存的消息
    /// </summary>
    /// <param name="msgType"></param>
    /// <returns></returns>
    public Message getRqstMessage(MSG msgType) {
        return type2RqstMessage.ContainsKey(msgType) ? type2RqstMessage[msgType] : null;
    }

    /// <summary>
    /// DateTime ticks are 100 ns, so 10,000 ticks make one millisecond; 25,000,000 ticks give 2,500
    /// ms.
    /// </summary>
    public static long TickToMilliSec(long tick)
    {
        return tick / (10000);
    }
    

    public void OnReceive(byte[] bytes) {

        // Entry point for byte arrays from a SocketClient; a deserialization failure is logged and
        // the message dropped.
        MemoryStream memStream = new MemoryStream(bytes);

        try {
            //bytes是数据长度 memStream是含有消息头的
            Message msg = Serializer.Deserialize<Message>(memStream);
            if (msg.type != MSG.BattleSync) {
                logMessage("s", msg);
                lock (Instance.GameMsgQue) {
                    gameMsgQue.Enqueue(msg);
                }
            } else {
                //计算延时[连续2个消息接收到的时间超过60毫秒, 按60毫秒取算]
                if(oldRecvTime == 0)
                {
                    // The first BattleSync only seeds the timestamp; gaps are measured from the
                    // second one on, and the timestamp is shared with the KCP and WebSocket
                    // handlers.
                    oldRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                }
                else
                {
                    curRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                    long tempTime = curRecvTime - oldRecvTime;
                    
                    if (SingtonMgr.gameManager.delayTj != null)
                    {
                        // delayTj[0] counts every measured gap, [1] gaps of 60 to 99 ms, [2] 100
                        // to 199 ms, [3] 200 ms or more; a 150 ms gap increments [0] and [2].
                        SingtonMgr.gameManager.delayTj[0]++;
                        if (tempTime >= 200)
                        {
                            SingtonMgr.gameManager.delayTj[3]++;
                        }
                        else if (tempTime >= 100)
                        {
                            SingtonMgr.gameManager.delayTj[2]++;
                        }
                        else if (tempTime >= 60)
                        {
                            SingtonMgr.gameManager.delayTj[1]++;
                        }
                    }
                    
                    if(tempTime > showDelayTime)
                    {
                        showDelayTime = tempTime;
                    }

                    oldRecvTime = curRecvTime;
                }

                // While recovering from a battle drop, live frames are held in tempMsgList so they
                // can be merged after the missed frames.
                if (stopBattleMsg) {
                    lock (lockObj2) {
                        tempMsgList.Add(msg);
                    }
                } else {
                    // The frame and its blank companion are enqueued under one lock, so a consumer
                    // locking lockObj never sees one without the other.
                    lock (lockObj) {
                        msgQue.Enqueue(msg);

                        Message tempMsg = new Message();
                        msgQue.Enqueue(tempMsg);
                    }
                }
            }
        } catch (Exception e) {
            Debug.LogError(e.Message);
        }
        memStream.Close();
    }  

    public long curRecvTime = 0;
    public long oldRecvTime = 0;

    public void logMessage(string msgType, Message msg) {

        if (Model.userVo != null && Model.userVo.isTestUser) {
            if (!filterMsgList.Contains(msg.type)) {
                Debug.Log(DateTime.Now + "   " + msgType + "  " + Utils.getProtoMessageData(msg));
            }
        }
    }

    public int nextReqFrame;

    /// <summary>
    /// Same routing and delay statistics as OnReceive for streams delivered by the KCP client; it
    /// closes the stream it is given.
    /// </summary>
    public void OnReceiveKcp(MemoryStream ms) {
        try {
            //bytes是数据长度 memStream是含有消息头的
            Message msg = Serializer.Deserialize<Message>(ms);
            if (msg.type != MSG.BattleSync) {
                logMessage("s", msg);
                lock (Instance.GameMsgQue) {
                    gameMsgQue.Enqueue(msg);
                }
            } else {
                //计算延时[连续2个消息接收到的时间超过60毫秒, 按60毫秒取算]
                if(oldRecvTime == 0)
                {
                    oldRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                }
                else
                {
                    curRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                    long tempTime = curRecvTime - oldRecvTime;
                    
                    if (SingtonMgr.gameManager.delayTj != null)
                    {
                        SingtonMgr.gameManager.delayTj[0]++;
                        if (tempTime >= 200)
                        {
                            SingtonMgr.gameManager.delayTj[3]++;
                        }
                        else if (tempTime >= 100)
                        {
                            SingtonMgr.gameManager.delayTj[2]++;
                        }
                        else if (tempTime >= 60)
                        {
                            SingtonMgr.gameManager.delayTj[1]++;
                        }
                    }
                    
                    if(tempTime > showDelayTime)
                    {
                        showDelayTime = tempTime;
                    }

                    oldRecvTime = curRecvTime;
                }

                if (stopBattleMsg) {
                    lock (lockObj2) {
                        tempMsgList.Add(msg);
                    }
                } else {
                    lock (lockObj) {
                        msgQue.Enqueue(msg);

                        Message tempMsg = new Message();
                        msgQue.Enqueue(tempMsg);
                    }
                }
            }
        } catch (Exception e) {
            Debug.LogError(e.Message);
        }
        ms.Close();
    }

    /// <summary>
    /// Same routing as OnReceive for WebSocket payloads already positioned past their header by
    /// seekReceiveWS.
    /// </summary>
    public void OnReceiveWS(MemoryStream ms) {
        try {
            //bytes是数据长度 memStream是含有消息头的
            Message msg = Serializer.Deserialize<Message>(ms);
            if (msg.type != MSG.BattleSync) {
                logMessage("s", msg);
                lock (Instance.GameMsgQue) {
                    gameMsgQue.Enqueue(msg);
                }
            } else {
                //计算延时[连续2个消息接收到的时间超过60毫秒, 按60毫秒取算]
                if(oldRecvTime == 0)
                {
                    oldRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                }
                else
                {
                    curRecvTime = TickToMilliSec(DateTime.Now.Ticks);
                    long tempTime = curRecvTime - oldRecvTime;
                    
                    if (SingtonMgr.gameManager.delayTj != null)
                    {
                        SingtonMgr.gameManager.delayTj[0]++;
                        if (tempTime >= 200)
                        {
                            SingtonMgr.gameManager.delayTj[3]++;
                        }
                        else if (tempTime >= 100)
                        {
                            SingtonMgr.gameManager.delayTj[2]++;
                        }
                        else if (tempTime >= 60)
                        {
                            SingtonMgr.gameManager.delayTj[1]++;
                        }
                    }
                    
                    if(tempTime > showDelayTime)
                    {
                        showDelayTime = tempTime;
                    }

                    oldRecvTime = curRecvTime;
                }

                if (stopBattleMsg) {
                    lock (lockObj2) {
                        tempMsgList.Add(msg);
                    }
                } else {
                    lock (lockObj) {
                        msgQue.Enqueue(msg);

                        Message tempMsg = new Message();
                        msgQue.Enqueue(tempMsg);
                    }
                }
            }
        } catch (Exception e) {
            Debug.LogError(e.Message);
        }
        ms.Close();
    }

    public void onOffline(SocketClient socketClient) {
        if (socketClient == gameSocketClient) {
            // Only a drop of the game socket starts the reconnect flow; battle drops are handled
            // by onBattleOffLine.
            tryReconnect();
        }
    }

    /// <summary>
    /// 主城断线
    /// </summary>
    /// <param name="serverEnum"></param>
    public void onOffline(ServerEnum serverEnum) {
        if (serverEnum == ServerEnum.game) {
            tryReconnect();
        }
    }

    /// <summary>
    /// 中断连接
    /// </summary>
    private void tryReconnect() {
        // Raises isOfflineChanged only when no reconnect is already in progress.
        if (!Model.isReconnect) {
            isOfflineChanged = true;
        }
    }

    /// <summary>
    /// 在websocket中，收到二进制消息
    /// 解析出消息头，GameMsgQue
    /// </summary>
    /// <param name="buffer"></param>
    public void seekReceiveWS(byte[] buffer) {
        // Skips the first two bytes of the frame before handing the stream to OnReceiveWS.
        MemoryStream memStream = new MemoryStream(buffer);

        //跳过拼接的占位头
        memStream.Seek(2, SeekOrigin.Begin);
        Instance.OnReceiveWS(memStream);
    }

    public void update(float deltTime) {
        if (isConnected(ServerEnum.battle)) {
            if(KcpModel)
            {
                kcpClient.Update();
            }

            //经典pk本地 百战单机  多人pk服务器   
            if (!SingtonMgr.gameManager.isAllAi || SingtonMgr.gameManager.GameState != BaseState.play ) {
                heartTime += deltTime;
                if (heartTime >= 5f) {
                    new BaseRqst(MSG.BattleHeartbeat).send();
        
                    heartTime = 0;
                }
            }
        }

        // Reconnect timing: the first attempt comes once the timer reaches 3 s.
        // realReconBattleServer resets it to 0 and sets hasReconFlag, which clears when the timer
        // reaches 4 s, so the next attempt follows on the next frame; attempts therefore repeat
        // roughly every 4 s.
        if (!battleOffLine) {
            return;
        }
        battleOffLineTime += deltTime;

        if (battleOffLineTime >= 3 && !hasReconFlag) {
            realReconBattleServer();
        } else if (battleOffLineTime >= 4) {
            hasReconFlag = false;
        }
    }

    float heartTime = 0;

    public void onBattleOffLine() {
        // Guarded so that repeated drop reports send a single BattleReLoginRqst; from here on,
        // incoming frames are buffered in tempMsgList.
        if (!battleOffLine) {
            battleOffLine = true;
            stopBattleMsg = true;
            new BattleReLoginRqst(SingtonMgr.gameManager.BattleId).send();
        }
    }

    //重连战斗服
    public void onBattleRelogin() {
        battleOffLine = false;
        hasReconFlag = false;
        // Missed frames are expected to start right after curMainFrame: at main frame 120,
        // nextReqFrame becomes 121 and frames are requested from 120 in pages of 100.
        nextReqFrame = AppDelegate.curMainFrame + 1;

        //收取tempFrameFlag之后的消息
        tempFrameFlag = AppDelegate.curMainFrame;

        msgQue.Clear();

        new BattleFrameListRqst(SingtonMgr.gameManager.BattleId, tempFrameFlag, 100).send();
    }

    public void onBattleFrameList(GameEventArgs e) {
        Message msg = e.data as Message;//decode

        BattleFrameListResponse rspn = msg.response.battleFrameListResponse;

        lock (lockObj) {
            for (int i = 0; i < rspn.frameList.Count; i++) {
                // Only the frame equal to nextReqFrame is accepted, so duplicates and out-of-order
                // entries are ignored. With nextReqFrame 121 and frames 120, 121, 122, the last
                // two are queued and both counters end at 123.
                if (nextReqFrame == rspn.frameList[i].FrameId) {
                    Message tempMsg = new Message();
                    tempMsg.type = MSG.BattleSync;
                    tempMsg.response = new Response();
                    tempMsg.response.battleSyncResponse = rspn.frameList[i];
                    msgQue.Enqueue(tempMsg);

                    Message sMsg = new Message();
                    msgQue.Enqueue(sMsg);

                    tempFrameFlag = rspn.frameList[i].FrameId + 1;
                    nextReqFrame++;
                }
            }
        }

        // Paging continues from tempFrameFlag until the server reports isEnd; the buffered live
        // frames are merged only after that.
        if (!rspn.isEnd) {
            new BattleFrameListRqst(SingtonMgr.gameManager.BattleId, tempFrameFlag, 100).send();
        } else {
            updateSyncMsg();
        }
    }

    public void updateSyncMsg() {
        lock (lockObj2) {
            lock (lockObj2) {
                for (int i = 0; i < tempMsgList.Count; i++) {
                    // Buffered frames are appended only while they continue the sequence from
                    // nextReqFrame; the rest are discarded when the list is cleared.
                    if (nextReqFrame == tempMsgList[i].response.battleSyncResponse.FrameId) {
                        msgQue.Enqueue(tempMsgList[i]);

                        Message sMsg = new Message();
                        msgQue.Enqueue(sMsg);

                        nextReqFrame = tempMsgList[i].response.battleSyncResponse.FrameId + 1;
                    }
                }
            }
            tempMsgList.Clear();
        }
        // Cleared last, so live frames go straight to msgQue only after the recovered backlog is
        // queued.
        stopBattleMsg = false;
    }

    public void realReconBattleServer() {
        Debug.Log("realReconBattleServer");
        // Resets the timer and sets hasReconFlag before connecting, which update relies on to
        // space out attempts.
        battleOffLineTime = 0;
        hasReconFlag = true;
        Close(ServerEnum.battle);
        if(KcpModel)
        {
            kcpClient = new KcpClient(mem => {
                OnReceiveKcp(mem);
            });
            kcpClient.Connect(Constant.BattleServerIp, Constant.BattleServerPort);
            battleServerConnectChanged = true;
        }
        else
        {
            battleSocketClient = new SocketClient();
            battleSocketClient.SendConnect(Constant.BattleServerIp, Constant.BattleServerPort);
        }
    }
}
