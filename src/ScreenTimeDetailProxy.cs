/*
 * Runs a server-timed play-session reminder. A heartbeat request fetches a JSONP answer,
 * ParsePopConfigJson turns it into pop-up configs and counters, and onTiming counts those counters
 * down on each Timing event. When the heartbeat interval reaches zero, onTiming starts
 * SendChenMiDetailData again. Its answer is parsed, and any normal pop-ups not yet shown appear at
 * once. Countdown pop-ups appear when time_remaining hits their moment, and the offline pop-up
 * appears at zero. Each shown pop-up's final timer ends by running callFunc, which may open a URL,
 * hide the view, relaunch or quit.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Runtime;
public class ScreenTimeDetailProxy : UIProxy<ScreenTimeDetailLayer>
{
	/// <summary>
	/// Set after the first heartbeat completes, so the pop-up queue is prompted only once.
	/// </summary>
	private bool bFirstCheckPopView=false;
	
	private string chenMiJsonStr;
	
	/// <summary>
	/// Sent back as is_adult and filled from the answer's idcard_status.
	/// </summary>
	private int is_adult = 0;
	private string token = string.Empty;
	
	/// <summary>
	/// Ticks left before the next heartbeat. Zero means none is scheduled, and it stays zero while
	/// a request is in flight.
	/// </summary>
	private int interval = 0;
	// The service's last interval: a heartbeat that failed is sent again after it.
	private int heartbeatInterval = 0;
	private int time_remaining = 0;
	private int playtime = 0;
	
	private bool hadPopFirstTime = false;
	/// <summary>
	/// Once a 202 answer is parsed, this stops later answers from replacing the pop-up lists.
	/// </summary>
	private bool bHadErroeCode202 = false;
	
	private List<ScreenTimeDetailPopConfig> normalPopConfigArr = new List<ScreenTimeDetailPopConfig>();
	private List<ScreenTimeDetailPopConfig> countdownPopConfigArr = new List<ScreenTimeDetailPopConfig>(); 
	private ScreenTimeDetailPopConfig offlinePopConfig = null;
	
	/// <summary>
	/// Set when a final timer runs its action; after that no final timer counts down.
	/// </summary>
	private bool bHadPopFinal = false;
	private string code = "100";

	/// <summary>
	/// Set five ticks before a final action. From then on, answers still update interval and token
	/// but leave the pop-up lists alone.
	/// </summary>
	private bool bWillExitgame = false;
	
	public ScreenTimeDetailProxy()
	{
		init();
		
		MsgManager.Instance.addEventListener(protocol.MSG.Login, onLogin);
		
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}
	
	public bool HadPopFirstTime
	{
		get
		{
			return hadPopFirstTime;
		}
		set
		{
			hadPopFirstTime = value;
		}
	}
	
	public string Code
	{
		get
		{
			return code;
		}
	}
	
	public void ParsePopConfigJson()
	{
		JsonData jsonData = JsonMapper.ToObject(chenMiJsonStr);
		if(jsonData == null)
		{
			return;
		} 
		
		// A 100 code zeroes the interval so no heartbeat is scheduled, drops every pop-up and
		// hides any open view.
		if(jsonData["code"].ToString() == "100")
		{
			interval = 0;
			
			normalPopConfigArr.Clear();
			countdownPopConfigArr.Clear();
			offlinePopConfig = null;
			code = jsonData["code"].ToString();
			if(view!=null)
				Proxy.screenTimeDetailProxy.hide();
			return;
		}
		else if(jsonData["code"].ToString() == "402")
		{
			token = string.Empty;
			View.main.StartCoroutine(SendChenMiDetailData());
			code = jsonData["code"].ToString();
			return;
		}
		
		if(!jsonData.Keys.Contains("result"))
		{
			return;
		}
		
		// Interval and token are read before the early returns below, so heartbeats keep running
		// even while the lists are frozen.
		if(jsonData["result"].Keys.Contains("interval"))
		{
			interval = int.Parse(jsonData["result"]["interval"].ToString());
			heartbeatInterval = interval;
		}
		
		if(jsonData["result"].Keys.Contains("token"))
		{
			token = jsonData["result"]["token"].ToString();
		}
		
		if(bWillExitgame && jsonData["code"].ToString()!="100")
		{
			return;
		}
		
		if(bHadErroeCode202)
		{
			return;
		}
		
		// The lists are replaced with configs built from this answer rather than merged with
		// earlier ones.
		code = jsonData["code"].ToString();
		
		normalPopConfigArr.Clear();
		countdownPopConfigArr.Clear();
		offlinePopConfig = null;
		
		if(jsonData["code"].ToString() == "202")
		{
			bHadErroeCode202 = true;
		}
		
		
		if(!jsonData.Keys.Contains("result"))
		{
			return;
		}
		
		if(jsonData["result"].Keys.Contains("time_remaining"))
		{
			time_remaining = int.Parse(jsonData["result"]["time_remaining"].ToString());
		}
		
		if(jsonData["result"].Keys.Contains("playtime"))
		{
			playtime = int.Parse(jsonData["result"]["playtime"].ToString());
		}
		
		if(jsonData["result"].Keys.Contains("idcard_status"))
		{
			is_adult = int.Parse(jsonData["result"]["idcard_status"].ToString());
		}
		
		
		if(jsonData["result"].Keys.Contains("pop_config"))
		{
			// Each array element becomes one config. Normal pop-ups are shown by
			// SendChenMiDetailData and countdown ones by onTiming.
			for(int i=0; i<jsonData["result"]["pop_config"].Count; i++)
			{
				normalPopConfigArr.Add(new ScreenTimeDetailPopConfig(jsonData["result"]["pop_config"][i]));
			}
		}
		
		if(jsonData["result"].Keys.Contains("countdown"))
		{
			for(int i=0; i<jsonData["result"]["countdown"].Count; i++)
			{
				countdownPopConfigArr.Add(new ScreenTimeDetailPopConfig(jsonData["result"]["countdown"][i]));
			}
		}
		
		if(jsonData["result"].Keys.Contains("offline"))
		{
			offlinePopConfig = new ScreenTimeDetailPopConfig(jsonData["result"]["offline"]);
		}
	}
	
	private void onLogin(GameEventArgs e)
	{
	}
	
	private void onTiming(GameEventArgs e)
	{
		// Example: with interval 30, the thirtieth event brings it to 0, sends a heartbeat and
		// returns, which skips the rest of that tick.
		if(interval > 0)
		{
			interval--;
			if(interval == 0)
			{
				View.main.StartCoroutine(SendChenMiDetailData());
				return;
			}
		}
		
		if(time_remaining > 0)
		{
			time_remaining--;
			
			// A countdown pop-up fires on the tick where time_remaining equals its moment, and
			// bHadShow limits it to one showing.
			for(int i=0; i<countdownPopConfigArr.Count; i++)
			{
				if(countdownPopConfigArr[i].bHadShow == false)
				{
					if(countdownPopConfigArr[i].moment == time_remaining)
					{
						countdownPopConfigArr[i].bHadShow = true;
						show();
						if(view != null)
						{
							view.show(countdownPopConfigArr[i], false);
						}
					}
				}
			}
			
			// Five ticks before zero, a heartbeat is sent so the offline config can be refreshed
			// before it is shown.
			if(time_remaining == 5 && offlinePopConfig!=null && offlinePopConfig.bHadShow == false)
			{
				View.main.StartCoroutine(SendChenMiDetailData());
			}
			
			// At zero, the offline pop-up is shown with the offline flag and the service is called
			// again.
			if(time_remaining == 0 && offlinePopConfig!=null && offlinePopConfig.bHadShow == false)
			{
				offlinePopConfig.bHadShow = true;
				
				show();
				if(view != null)
				{
					view.show(offlinePopConfig, true);
				}
				
				View.main.StartCoroutine(SendChenMiDetailData());
			}
		}
		
		// bHadPopFinal is checked once per tick, so two final timers that reach zero on the same
		// tick both run their actions.
		if(!bHadPopFinal)
		{
			for(int i=0; i<normalPopConfigArr.Count; i++)
			{
				// Only pop-ups already shown count down their final timer. At 5 a heartbeat is
				// sent and the lists freeze; at 0 the action runs.
				if(normalPopConfigArr[i].bHadShow && normalPopConfigArr[i].final!=null)
				{
					if(normalPopConfigArr[i].final.time > 0)
					{
						normalPopConfigArr[i].final.time--;
						if(normalPopConfigArr[i].final.time == 5)
						{
							View.main.StartCoroutine(SendChenMiDetailData());
							bWillExitgame = true;
						}
						
						if(normalPopConfigArr[i].final.time == 0)
						{
							callFunc(normalPopConfigArr[i].final.func, normalPopConfigArr[i].final.url, normalPopConfigArr[i].final.target);
							
							bHadPopFinal = true;
						}
					}
				}
			}
			
			for(int i=0; i<countdownPopConfigArr.Count; i++)
			{
				if(countdownPopConfigArr[i].bHadShow && countdownPopConfigArr[i].final!=null)
				{
					if(countdownPopConfigArr[i].final.time > 0)
					{
						countdownPopConfigArr[i].final.time--;
						if(countdownPopConfigArr[i].final.time == 5)
						{
							View.main.StartCoroutine(SendChenMiDetailData());
							
							bWillExitgame = true;
						}
						
						if(countdownPopConfigArr[i].final.time == 0)
						{
							callFunc(countdownPopConfigArr[i].final.func, countdownPopConfigArr[i].final.url, countdownPopConfigArr[i].final.target);
							
							bHadPopFinal = true;
						}
					}
				}
			}
			
			if(offlinePopConfig!=null && offlinePopConfig.bHadShow && offlinePopConfig.final!=null)
			{
				if(offlinePopConfig.final.time > 0)
				{
					offlinePopConfig.final.time--;
					if(offlinePopConfig.final.time == 5)
					{
						View.main.StartCoroutine(SendChenMiDetailData());
						bWillExitgame = true;
					}
					
					if(offlinePopConfig.final.time == 0)
					{
						callFunc(offlinePopConfig.final.func, offlinePopConfig.final.url, offlinePopConfig.final.target);
						
						bHadPopFinal = true;
					}
				}
			}
		}
	}
	
	public IEnumerator SendChenMiDetailData()
	{
		long ptid = Model.ptid;
		// ptid is fixed in the query, while the player id, is_adult and token vary. The callback
		// name must match the prefix stripped below.
		string _url = string.Format(Constant.logUrlWW + "/online/heartbeat?ptid=1&gid=YOUR_GAME_ID&uid={0}&is_adult={1}&token={2}&callback=callback_1234", ptid, is_adult, token);
		Debug.Log("SendChenMiDetailData:" + _url);
		WWW getData = new WWW(_url);
		yield return getData;
		if (getData.error != null) {
			Debug.Log(getData.error);
			// Sent when the interval ran out, it would leave none running: the next is counted from the last interval.
			if(interval == 0)
				interval = heartbeatInterval;
		} else {
			Debug.Log("ReceiveChenMiDetailData:" + getData.text);
			
			// This strips the JSONP wrapper. For example, callback_1234({"code":"100"}) is
			// trimmed, loses its prefix and then its last character, leaving {"code":"100"}.
			chenMiJsonStr = getData.text;
			chenMiJsonStr = chenMiJsonStr.Trim();
			chenMiJsonStr = chenMiJsonStr.Replace("callback_1234(", string.Empty);
			chenMiJsonStr = chenMiJsonStr.Remove(chenMiJsonStr.Length-1);
			
			ParsePopConfigJson();
			
			// show() is called on every answer, and then each normal pop-up not yet shown is
			// displayed once.
			show();
			
			if(view != null)
			{
				for(int i=0; i<normalPopConfigArr.Count; i++)
				{
					if(normalPopConfigArr[i].bHadShow == false)
					{
						normalPopConfigArr[i].bHadShow = true;
						view.show(normalPopConfigArr[i], false);
					}
				}
			}
		}
		
		// The city's pop-up queue waits on the first heartbeat, answered or not.
		if(bFirstCheckPopView == false)
		{
			bFirstCheckPopView=true;
			if (view == null || view.gameObject.activeInHierarchy == false)
			{
				PopViewManager.Instance.tryPopView ();
			}
		}
	}
	
	private void callFunc(string func, string url, string target)
	{
		// Any other func value falls back to opening url when it is not empty.
		switch(func)
		{
		case "exit_game":
			exit_game(url, target);
			break;
		case "wssfxx":
			wssfxx(url, target);
			break;
		case "switch_account":
			switch_account(url, target);
			break;
		case "exit_popup":
			exit_popup(url, target);
			break;
		default:
			if(url != string.Empty)
			{
				Utils.jumpToURL(url, target);
			}
			break;
		}
	}
	
	/// <summary>
	/// The URL opens before the application quits.
	/// </summary>
	public void exit_game(string url, string target)
	{
		if(url != string.Empty)
		{
			Utils.jumpToURL(url, target);
		}
		
		UnityEngine.Application.Quit();
	}
	
	/// <summary>
	/// With a _blank target, the page opens separately and the reminder view is hidden; other
	/// targets leave it open.
	/// </summary>
	public void wssfxx(string url, string target)
	{	
		if(url != string.Empty)
		{
			Utils.jumpToURL(url, target);	
			if(target == "_blank")
			{
				Proxy.screenTimeDetailProxy.hide();
			}
		}
	}
	
	public void switch_account(string url, string target)
	{
		if(url != string.Empty)
		{
			Utils.jumpToURL(url, target);
		}
		
		// Starts the launcher from the folder above the data path, then quits.
		System.Diagnostics.Process.Start(UnityEngine.Application.dataPath+"/../Xxtjd2_Launcher.exe");
		UnityEngine.Application.Quit();
	}
	
	/// <summary>
	/// Opens url if given and then only hides the view, so the game keeps running.
	/// </summary>
	public void exit_popup(string url, string target)
	{
		if(url != string.Empty)
		{
			Utils.jumpToURL(url, target);
		}
		
		Proxy.screenTimeDetailProxy.hide();
	}
}
