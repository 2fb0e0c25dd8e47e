/*
 * While the user is logged in and not offline, checks every frame how much time has passed since
 * clientTime, which login and each heartbeat response reset. After 6 timestamp units it sends a
 * heartbeat request, and after 20 it sets NetManager's offline flag. Responses also store the
 * server's time in Model.serverTime.
 */
using System;
using UnityEngine;
using protocol;

public class Heartbeat : MonoBehaviour
{

	void Update()
	{
		if (Model.userLogined && !Model.isOffline)
		{
			updateHeartBeat();
		}
	}

	void Start()
	{
		MsgManager.Instance.addEventListener(MSG.Login, new VelvitroEvent(onLogin), 0);
		MsgManager.Instance.addEventListener(MSG.Heartbeat, new VelvitroEvent(onHeartbeat), 0);
	}

	void onLogin(GameEventArgs e)
	{
		Model.clientTime = Proxy.timeProxy.getTimestamp(DateTime.Now);
		sendHeartbeatRqst();
	}

	void onHeartbeat(GameEventArgs e)
	{
		Message message = e.data as Message;
		HeartbeatResponse rsp = message.response.heartbeatResponse;

		Model.serverTime = rsp.now;
		Model.clientTime = Proxy.timeProxy.getTimestamp(DateTime.Now);
	}

	void updateHeartBeat()
	{
		long delayTime = Proxy.timeProxy.getTimestamp(DateTime.Now) - Model.clientTime;
		if (delayTime >= 6)
		{
			sendHeartbeatRqst();
		}
		if (delayTime >= 20)
		{
			NetManager.Instance.isOfflineChanged = true;
		}
	}

	void sendHeartbeatRqst()
	{
		BaseRqst rqst = new BaseRqst(MSG.Heartbeat);
		rqst.send();
	}

}
