/*
 * Shows a panel for the VIP double-buff offer with its date range. The buy button sends the player
 * to recharge and closes the panel. show binds the controls once and then fills the time label
 * from the feature time data.
 */
using UnityEngine;

public class IndexSceneAllUpgradePanel : MonoBehaviour
{
    bool isInit = false;
    public UILabel timeLabel;
    public GameObject btnClose;
    public GameObject btnBuy;

    public IndexSceneAllUpgradePanel()
    { 
    }

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "btnClose", "timeLabel" }, "");

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    void onClickBuy(GameObject go)
    {
        // The panel closes right after the recharge screen is opened.
        Proxy.rechargeTipProxy.goToRecharge();
        hide();
    }
    void onClickClose(GameObject go)
    {
        hide();
    }

    public void show()
    {
        init();
        // init runs before activation, so the controls are bound before the label is written.
        this.gameObject.SetActive(true); 
        updateTime();
    }

    public void hide()
    {
        this.gameObject.SetActive(false); 
    }

    private void updateTime()
    {
        protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.VIP_DOUBLE_BUFF);
        // If the feature has no time entry, the label keeps its previous text.
        if(commonFeatureTime != null)
        {
            System.DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
            System.DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
            // Both dates use a four-digit year and two-digit month and day, separated by dots.
            timeLabel.text = string.Format("活动时间:{0:0000}.{1:00}.{2:00} - {3:0000}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
        }
    }
}
