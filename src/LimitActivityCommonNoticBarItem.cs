/*
 * Builds the text of one scrolling notice entry and shows it in a list cell. The view-object
 * constructor reads the feature key from the stored EventNoticeLog request and picks a fixed
 * message for several known keys. Some keys match only when the log is a big crit. Any other case
 * assembles the text from configured notice templates, with the player and item names inserted and
 * coloured. The renderer binds its label and tween once, copies that text into the label on each
 * updateData, and hides itself when its position tween ends.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LimitActivityCommonNoticBarItemVo
{
	/// <summary>
	/// Final NGUI-markup text. It stays null when no branch below assigns it, for example for an
	/// unknown eventTaskId.
	/// </summary>
	public string labContent;
	
	public LimitActivityCommonNoticBarItemVo(protocol.CommonEventNoticeLog log)
	{
		// The activity is taken from the stored request message, not from the log, so every entry
		// is worded for the key that request carried.
		EventNoticeLogRequest req = (NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest as protocol.EventNoticeLogRequest);
		
		// The name is cleaned before it is inserted into any of the messages below.
		log.name = Utils.removeStrSpecailChar(log.name);
		
		// CHRISTMAS, DRAGON_LOOKING_UP, BIG_STOMACH_KING_V2, WOMEN_S_DAY and SEEK_MEDICAL_ADVICE
		// match only when isBigCrit is set. A non-crit log for those keys falls through to the
		// template branches at the end.
		if (req.featureTimeKey == FEATURE_TIME_KEY.BIG_STOMACH_KING)
		{
			string str = string.Empty;
			if (log.isBigCrit)
			{
				// [eaff00]...[-] is an NGUI colour span around the player name. [f6ff04] marks
				// item names the same way.
				str = string.Format("[eaff00]{0}[-]得到食堂阿姨的青睐，直接兑换了超级套餐并吃完了，获得得冠军", log.name);
			}
			else
			{
				str = string.Format("[eaff00]{0}[-]战胜所有选手获得冠军", log.name);
			}
			labContent = str;
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.CHRISTMAS && log.isBigCrit)
		{
			labContent = string.Format("[eaff00]{0}[-]毫不费力地找回了所有礼物！", log.name);
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.DRAGON_LOOKING_UP && log.isBigCrit)
		{
			labContent = string.Format("游龙惊鸿！[eaff00]{0}[-]直接取回了五颗龙珠", log.name);
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.BIG_STOMACH_KING_V2 && log.isBigCrit)
		{
			labContent = string.Format("惊了！[eaff00]{0}[-]一口十碗早已摘得桂冠！", log.name);
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.WOMEN_S_DAY && log.isBigCrit)
		{
			labContent = string.Format("[eaff00]{0}[-]一锤定音，砸中了[f6ff04]{1}[-]！", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE && log.isBigCrit)
		{
			// The count comes from the configured minimum of drop table entry 252, not from the
			// log.
			labContent = string.Format("[eaff00]{0}[-]刚好碰上豺狼手术师，获得[f6ff04]{1}{2}[-]个", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId),
			                           BaseData.DropBaseMap[252].ItemNumMin);
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43)
		{
			string str = string.Empty;
			if (log.isBigCrit)
			{
				str = string.Format("[eaff00]{0}[-]百步穿杨，一下就把披风射下，[f6ff04]{1}[-]非你莫属", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			else
			{
				str = string.Format("[eaff00]{0}[-]射下披风获得蜀国上将称号，得到[f6ff04]{1}[-]的青睐", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			labContent = str;
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44)
		{
			string str = string.Empty;
			if (log.isBigCrit)
			{
				str = string.Format("[eaff00]{0}[-]一次挂满了所有灯笼，灯火通明，获得了[f6ff04]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			else
			{
				str = string.Format("[eaff00]{0}[-]挂满灯笼，喜气洋洋，获得[f6ff04]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			labContent = str;
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45)
		{
			string str = string.Empty;
			if (log.isBigCrit)
			{
				str = string.Format("[eaff00]{0}[-]从饺子中直接吃到硬币，财运满满，获得[f6ff04]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			else
			{
				str = string.Format("[eaff00]{0}[-]吃饺子攒满财运值，获得[f6ff04]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			labContent = str;
		}
		else if (req.featureTimeKey == FEATURE_TIME_KEY.LANTERN_FESTIVAL)
		{
			string str = string.Empty;
			if (log.isBigCrit)
			{
				str = string.Format("[eaff00]{0}[-]的汤圆捞多了，隔壁孩子都馋哭了", log.name);
			}
			else
			{
				str = string.Format("[eaff00]{0}[-]奉上的汤圆勾起了[f6ff04]{1}[-]的味蕾", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
			}
			labContent = str;
		}
		else if (log.eventTaskId == 0)
		{
			// With no task id, the template comes from the drop table. The first event type whose
			// param equals the feature key selects a type, then the first drop of that type with
			// IsNotice == 1 supplies IsBigNotice.
			foreach (KeyValuePair<int, EventTypeBaseVo> kv in BaseData.EventTypeBaseMap)
			{
				if (kv.Value.param == (int)req.featureTimeKey)
				{
					foreach (KeyValuePair<int, DropBaseVo> kv2 in BaseData.DropBaseMap)
					{
						if (kv2.Value.Type == kv.Value.Id && kv2.Value.IsNotice == 1)
						{
							// Splitting on '|' and appending the pieces back together drops the
							// separators. For example, "{player} won|{item}" with name A becomes
							// "[eaff00]A[-] won[f6ff04]ItemName[-]".
							string[] strs = kv2.Value.IsBigNotice.Split('|');
							for (int i = 0; i < strs.Length; i++)
							{
								strs[i] = strs[i].Replace("{player}", "[eaff00]" + log.name + "[-]");
								strs[i] = strs[i].Replace("{item}", "[f6ff04]" + Proxy.userProxy.getItemName(log.itemType, log.itemId) + "[-]");
								labContent += strs[i];
							}
							// Only the first matching drop is used, and the outer break keeps only
							// the first matching event type. The maps' enumeration order decides
							// which one wins.
							break;
						}
					}
					break;
				}
			}
		}
		else if (BaseData.EventTaskBaseMap.ContainsKey(log.eventTaskId))
		{
			// A task id present in the task table uses that task's IsNotice template, with the
			// same substitution as above.
			string[] strs = BaseData.EventTaskBaseMap[log.eventTaskId].IsNotice.Split('|');
			for (int i = 0; i < strs.Length; i++)
			{
				strs[i] = strs[i].Replace("{player}", "[eaff00]" + log.name + "[-]");
				strs[i] = strs[i].Replace("{item}", "[f6ff04]" + Proxy.userProxy.getItemName(log.itemType, log.itemId) + "[-]");
				labContent += strs[i];
			}
		}
	}
}


public class LimitActivityCommonNoticBarItem : BaseItemRender
{
	public UILabel labContent;
	public TweenPosition tweenPosition;
	
	private bool isInit;
	
	public LimitActivityCommonNoticBarItem() : base()
	{
		
	}
	
	
	/// <summary>
	/// Runs on the first updateData. The isInit guard keeps onFinish from being registered on the
	/// tween more than once.
	/// </summary>
	private void init()
	{
		if (isInit)
		{
			return;
		}
		
		isInit = true;
		
		tweenPosition = GetComponent<TweenPosition>();
		// Binds the public labContent field to the child UILabel of the same name.
		Utils.setUiItemWithSameName(this, new string[] {"labContent"}, string.Empty);
		
		EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}
	
	/// <summary>
	/// Called when the position tween finishes, so the cell hides itself after scrolling across.
	/// </summary>
	private void onFinish()
	{
		gameObject.SetActive(false);
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		
		init();
		
		LimitActivityCommonNoticBarItemVo vo = data as LimitActivityCommonNoticBarItemVo;
		// Data that is null or not a LimitActivityCommonNoticBarItemVo hides the cell instead of
		// showing stale text.
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		else
		{
			gameObject.SetActive(true);
		}
		
		labContent.text = vo.labContent;
	}
}
