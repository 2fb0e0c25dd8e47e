/*
 * Tracks accumulated online time for the anti-addiction rules. Each frame, while the player is
 * flagged, logged in and online, two timers gather deltaTime. About every 6 s the client asks the
 * server for the duration, whose reply overwrites the local count. About every second it adds one
 * to the count, shows rest reminders at fixed marks and dispatches OnlineDurationUpdate. Logging
 * in resets the count, and a server offline message forces a disconnect.
 */
using protocol;
using System;
using UnityEngine;

public class PreventAddiction : MonoBehaviour
{
	/// <summary>
	/// Accumulates frame time toward the one-second tick; currentOnlineTime does the same toward
	/// the 6 s server sync.
	/// </summary>
	private float currentTime = 0.0f;

	private float currentOnlineTime = 0.0f;

	private float time = 1.0f;

	private float onlineTime = 6.0f;

	private void Update()
	{
		if (Model.isFcm && Model.userLogined && !Model.isOffline)
		{
			this.updateOnlineDuration();
		}
	}

	private void Start()
	{
		MsgManager.Instance.addEventListener(MSG.Login, new VelvitroEvent(this.onLogin), 0);
		MsgManager.Instance.addEventListener(MSG.ChenMiOffline, new VelvitroEvent(this.onChenMiOffline), 0);
		MsgManager.Instance.addEventListener(MSG.OnlineDuration, new VelvitroEvent(this.onOnlineDuration), 0);
	}

	/// <summary>
	/// Resets the count and runs one step right away, so a tick can fire on the login frame itself.
	/// </summary>
	private void onLogin(GameEventArgs e)
	{
		Model.onlineDuration = 0;
		this.updateOnlineDuration();
	}

	private void onChenMiOffline(GameEventArgs e)
	{
		View.main.offline(BaseData.ErrorBaseMap[0xe4].Text);
	}

	private void onOnlineDuration(GameEventArgs e)
	{
		Message message = e.data as Message;
		// The server value replaces the local count, so local ticks only fill the gaps between
		// responses.
		OnlineDurationResponse onlineDurationResponse = message.response.onlineDurationResponse;
		Model.onlineDuration = onlineDurationResponse.onlineDuration;
	}

	private void updateOnlineDuration()
	{
		// The timer resets to zero and the frame that crosses the limit adds no delta, so each
		// interval runs about one frame longer than 6 s.
		if (this.currentOnlineTime >= this.onlineTime)
		{
			BaseRqst baseRqst = new BaseRqst(MSG.OnlineDuration);
			baseRqst.send();
			this.currentOnlineTime = 0.0f;
		}
		else
		{
			this.currentOnlineTime += Time.deltaTime;
		}
		if (this.currentTime >= this.time)
		{
			this.currentTime = 0.0f;
			Model.onlineDuration++;
			// When cm is 1 the reminders are skipped, but the update event still fires.
			if (Model.cm != 1)
			{
				// The marks are 3600, 7200 and 10500 seconds, checked by equality. A server
				// response that moves the count past a mark skips that reminder.
				if (Model.onlineDuration == (int)new TimeSpan(1, 0, 0).TotalSeconds)
				{
					Proxy.errorcodeTipProxy.show("你累计在线时间已满1小时， 请您注意休息，做适当身体运动。", null, null);
				}
				else if (Model.onlineDuration == (int)new TimeSpan(2, 0, 0).TotalSeconds)
				{
					Proxy.errorcodeTipProxy.show("你累计在线时间已满2小时， 请您注意休息，做适当身体运动。", null, null);
				}
				else if (Model.onlineDuration == (int)new TimeSpan(2, 55, 0).TotalSeconds)
				{
					Proxy.errorcodeTipProxy.show("你累计在线时间已满2小时55分， 即将进入不健康游戏时间，请您注意休息，做适当身体运动。", null, null);
				}
			}
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.OnlineDurationUpdate, null));
		}
		else
		{
			this.currentTime += Time.deltaTime;
		}
	}
}
