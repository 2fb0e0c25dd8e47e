/*
 * Holds the client's lucky-draw state and applies each server response to it before telling the
 * view. Info and draw responses replace the round, reorder its first five items and, when the view
 * is showing, open the treasure panel if its status is set and dispatch LuckDraw so the cards
 * flip. Start and refresh responses dispatch their own events. currentCardUpIndex is a counter
 * that the cards advance as they fly up, and currentRareState tracks the treasure panel's init,
 * start and drawed steps.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LuckProxy : UIProxy<LuckView>
{
	public CommonLuck luck;
	public bool isDoubleReward;
	public int currentCardUpIndex;
	public LuckRareState currentRareState;
	public List<CommonLuckItem> baokuLuckItems;
	public List<CommonLuckItem> previewLuckItems;
	public CommonUpdate drawCommonUpdate;

    public LuckProxy() {
        MsgManager.Instance.addEventListener(protocol.MSG.LuckInfo, onLuckInfo);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckDraw, onLuckDraw);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckRefresh, onLuckRefresh);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckStart, onLuckStart);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckBaoKuDraw, onLuckBaoKuDraw);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckItemListConfig, onLuckItemListConfig);
    }

    private void onLuckInfo(GameEventArgs e)
    {
		LuckInfoResponse luckInfoResponse = (e.data as Message).response.luckInfoResponse;
		luck = luckInfoResponse.luck;
		// Clearing the last draw's update keeps replayed draws from showing the reward tips again.
		drawCommonUpdate = null;
		sortCard ();

		// The counter is reset so that replayed draws take positions starting from 0.
		currentCardUpIndex = 0;
		show ();

        if (view != null && view.gameObject.activeInHierarchy)
        {
			tryShowBaoku();
			view.redraw();
			// Replays the already drawn cards without rare effects.
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckDraw, false));

			// When no round is active, the cards go back to their resting layout.
			if (!luck.status) {
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckRefresh, null));
			}

			view.redrawDrawTip();
		}
    }
    
    private void onLuckDraw(GameEventArgs e)
    {
        LuckDrawResponse luckDrawResponse = (e.data as Message).response.luckDrawResponse;
		Model.userVo.update(luckDrawResponse.commonUpdate);
		luck = luckDrawResponse.luck;
		isDoubleReward = luckDrawResponse.isDoubleReward;
		// Kept so that the third card can show it as reward tips when it finishes moving.
		drawCommonUpdate = luckDrawResponse.commonUpdate;
		sortCard ();

        if (view != null && view.gameObject.activeInHierarchy)
        {
			tryShowBaoku();
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckDraw, true));
			view.redrawDrawTip ();
		}
    }
    
    private void onLuckRefresh(GameEventArgs e)
    {
		LuckRefreshResponse luckRefreshResponse = (e.data as Message).response.luckRefreshResponse;
        Model.userVo.update(luckRefreshResponse.commonUpdate);
		luck = luckRefreshResponse.luck;
        
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckRefresh, null));
        }
    }
    
    private void onLuckStart(GameEventArgs e)
    {
		LuckStartResponse luckStartResponse = (e.data as Message).response.luckStartResponse;
		Model.userVo.update(luckStartResponse.commonUpdate);
		luck = luckStartResponse.luck;
		
		if (view != null && view.gameObject.activeInHierarchy) {
			view.redrawState ();
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckStart, null));
		}
    }
    
    private void onLuckBaoKuDraw(GameEventArgs e)
    {
        LuckBaoKuDrawResponse luckBaoKuDrawResponse = (e.data as Message).response.luckBaoKuDrawResponse;
		Model.userVo.update(luckBaoKuDrawResponse.commonUpdate);
		baokuLuckItems = luckBaoKuDrawResponse.luckItemList;
        
        if (view != null && view.luckRarePanel != null && view.luckRarePanel.gameObject.activeInHierarchy)
        {
			view.luckRarePanel.redraw();
        }
    }

	private void onLuckItemListConfig(GameEventArgs e) {
		LuckItemListConfigResponse luckItemListConfigResponse = (e.data as Message).response.luckItemListConfigResponse;
		previewLuckItems = luckItemListConfigResponse.list;

		if (view != null && view.luckPreviewPanel != null && view.luckPreviewPanel.gameObject.activeInHierarchy)
		{
			view.luckPreviewPanel.redraw();
		}
	}

	/// <summary>
	/// Swaps pairs among the first five entries whenever one entry's index minus one names the
	/// other entry's slot, which moves drawn items toward slot index-1. For example, with index 2
	/// in slot 0 and index 0 in slot 1, the pair (0,1) matches because 2-1 is 1, so the two are
	/// swapped. Undrawn items (index 0) never match a slot. The list needs at least five entries.
	/// </summary>
	private void sortCard() {
		for (int i = 0; i < 5; i++) {
			for (int j = 0; j < 5; j++) {
				if (i == j) {
					continue;
				}
				
				CommonLuckItem item0 = luck.luckItemlist[i];
				CommonLuckItem item1 = luck.luckItemlist[j];
				
				if (item1.index - 1 == i || item0.index - 1 == j) {
					CommonLuckItem temp = new CommonLuckItem();
					temp.id = item0.id;
					temp.index = item0.index;
					temp.item = item0.item;
					temp.colour = item0.colour;
					luck.luckItemlist [i] = item1;
					luck.luckItemlist [j] = temp;
				}
			}
		}
	}

	private void tryShowBaoku() {
		if (luck.baoKuStatus) {
			if (view != null && view.luckRarePanel != null) {
				view.luckRarePanel.show ();
			}
		}
	}

	/// <summary>
	/// Returns the first treasure item with a nonzero index, or null if there is none.
	/// </summary>
	public CommonLuckItem getBaokuLuckItem() {
		for (int i = 0; i < baokuLuckItems.Count; i++) {
			if (baokuLuckItems [i].index != 0) {
				return baokuLuckItems [i];
			}
		}
		return null;
	}
}
