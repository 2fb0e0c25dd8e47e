/*
 * Compact chat overlay that shows at most the first five stored battle messages and hides the list
 * ten seconds after the latest activity. Both show and onChatAsyc make the list visible, refill
 * it, and restart the hide timer. They stop all coroutines first, so each new message pushes the
 * hide back to a full ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleChatSimplePanel : MonoBehaviour
{
	public DataGroup infoGrid;
	public GameObject infoItems;
	
	public List<BattleChatInfoItemVo> infoList = new List<BattleChatInfoItemVo>();

	private bool isInit = false;
		
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"infoItems"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"infoGrid"}, "infoItems");

		infoGrid.init(infoList, typeof (BattleChatInfoItem));
	}
	
	private void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);

		infoItems.SetActive(true);
		
		StopAllCoroutines();
		StartCoroutine(delayHide());
		
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);	
	}

	public void onChatAsyc()
	{
		infoItems.SetActive(true);
		
		redraw();
		
		StopAllCoroutines();
		StartCoroutine(delayHide());
	}
	
	private IEnumerator delayHide()
	{
		yield return new WaitForSeconds(10);
		infoItems.SetActive(false);
	}
	
	public void redraw()
	{
		redrawInfoGrid();
	}
	
	private void redrawInfoGrid()
	{
		infoList.Clear();
		var chatInfoVoList = Proxy.chatProxy.getChatInfoList(protocol.CHAT_Type.BATTLEING_);
		if (chatInfoVoList != null)
		{
			// Only the first five indexes are checked, and skipped entries are not replaced. For
			// example, with entries 0 to 6 where entry 2 is null, only four rows appear.
			for (int i = 0; i < 5; i++)
			{
				if (chatInfoVoList.Count > i)
				{
					var chatInfo = chatInfoVoList[i];
					if (chatInfo == null)
					{
						continue;
					}
					
					if (chatInfo.infoType == protocol.CHAT_INFO_TYPE.USER)
					{
						var battleUserVo = Model.battleVo.getBattleUserVo(chatInfo.uid);
						if (battleUserVo == null)
						{
							continue;
						}
					}
					
					infoList.Add(new BattleChatInfoItemVo(chatInfo));
				}
			}
		}
		
		infoGrid.flushData();
	}
}
