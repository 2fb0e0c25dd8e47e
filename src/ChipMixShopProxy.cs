/*
 * Owns the chip fusion screen's server traffic. The constructor registers handlers for the fusion,
 * notice-log and info messages and for the exchange-finished event, and it builds the probability
 * text from drop ids 10000 to 10007. The info response stores the special-drop list and opens the
 * view. A fusion response updates the player data, shows a reward tip, tracks any luck increase
 * and refreshes an active view.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ChipMixShopProxy : UIProxy<ChipMixShopLayer> {

    /// <summary>
    /// Per-chip luck progress, matched by id. It is replaced wholesale by each info response and
    /// patched by fusion responses.
    /// </summary>
    public List<CommonSpecialDrop> commonSpecialDropArr;

    public List<string> probabilityArr = new List<string>();

    public ChipMixShopProxy() {
		init();
		MsgManager.Instance.addEventListener(MSG.ChipFuseConvert, onChipFuseConvert);
		MsgManager.Instance.addEventListener(MSG.ChipFuseNoticeLog, onChipFuseNoticeLog);
		MsgManager.Instance.addEventListener(MSG.ChipFuseInfo, onChipFuseInfo);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish,onExchange);
        for (int i = 0; i < 8; ++i ) {
            probabilityArr.AddRange(Utils.getDropProbabilityStrArr(10000 + i));
        }
    }

	
	//碎片合成
    private void onChipFuseConvert(GameEventArgs e)
    {
		ChipFuseConvertResponse res = (e.data as Message).response.chipFuseConvertResponse;
		// The matching request is read back to learn the fusion count and row id, which the
		// response does not echo.
		ChipFuseConvertRequest rqst = NetManager.Instance.getRqstMessage(MSG.ChipFuseConvert).request.chipFuseConvertRequest;

		Model.userVo.update (res.commonUpdate);
		// Multi-fusion results go to the slow reward tip and single results to the normal tip.
		if(rqst.times > 1){
			Proxy.slowRewardTipProxy.updateReward(res.commonUpdate);
			Proxy.slowRewardTipProxy.show();
		} else {
			Proxy.rewardTipProxy.updateReward(res.commonUpdate);
			Proxy.rewardTipProxy.show();
		}

        int addHeartNum = 0;
        // Only special rows (id above 8) with a returned drop change luck. The gain is the new
        // value minus the stored one; for example, stored 30 and new 45 gives 15. An unseen id
        // counts its full value.
        if (rqst.id > 8 && res.specialDrop != null) {
            bool isAdd = false;
            for (int i = 0; i < commonSpecialDropArr.Count; ++i) {
                CommonSpecialDrop data = commonSpecialDropArr[i];
                if (data.id == res.specialDrop.id) {
                    addHeartNum = res.specialDrop.value - data.value;
                    commonSpecialDropArr[i] = res.specialDrop;
                    isAdd = true;
                    break;
                }
            }
            if (!isAdd) {
                addHeartNum = res.specialDrop.value;
                commonSpecialDropArr.Add(res.specialDrop);
            }
            
            
        }
        
        // Both callbacks are cleared first so an earlier gain is not shown again after a fusion
        // with no increase. The captured addHeartNum is shown when the tip's callback runs, and
        // only if the view is still active.
        Proxy.slowRewardTipProxy.callback = null;
        Proxy.rewardTipProxy.callback = null;
        if (addHeartNum > 0) {
            Proxy.slowRewardTipProxy.callback = delegate {
                if (view != null && view.gameObject.activeInHierarchy) {
                    view.showAdd(addHeartNum);
                }
            };
            Proxy.rewardTipProxy.callback = delegate {
                if (view != null && view.gameObject.activeInHierarchy) {
                    view.showAdd(addHeartNum);
                }
            };
        }
        if (view != null && view.gameObject.activeInHierarchy) {
            view.updateChipNum();
            view.updateChipNoEnoughState();

            view.updateLuckyHeart();
            view.updateSpecialMixNeedTicket();
        }
        

    }

	private void onChipFuseNoticeLog(GameEventArgs e){
		Message msg = e.data as Message;
		ChipFuseNoticeLogResponse res = msg.response.chipFuseNoticeLogResponse;

		// Logs that arrive while the horn panel is inactive are dropped, not queued.
		if(view != null && view.ChipMixShopHornPanel.gameObject.activeInHierarchy){
            view.ChipMixShopHornPanel.showLogs(res.list);
		}

	}

    private void onChipFuseInfo(GameEventArgs e) {
        ChipFuseInfoResponse res = (e.data as Message).response.chipFuseInfoResponse;
        // The list must be set before show, because the layer's updateLuckyHeart reads it during
        // show.
        commonSpecialDropArr = res.list;
        show();
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy) {
            // An exchange can change the amount of item 200, so the special cost label is
            // recolored.
            view.updateSpecialMixNeedTicket();
        }
    }
}
