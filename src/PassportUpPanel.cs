/*
 * The passport upgrade screen shows the current season, the reward tier sprites and the diamond
 * cost of the next grade. It offers buttons to upgrade oneself, to open the friend gift popup, and
 * to go back. Upgrading asks for confirmation first, then sends a promotion request. Cost and
 * upgrade button appear only while grade is below 2, and show always starts with both sub-panels
 * hidden.
 */
using protocol;
using UnityEngine;

public class PassportUpPanel : MonoBehaviour
{
    public UISprite rewardType;
    public UISprite rewardNameType;
    public UILabel labTip;
    public GameObject btnUp;
    public GameObject btnBack;
    public GameObject btnPresent;
    private bool isInit;
    public PassportUpFriendPanel passportUpFriendPanel;
    public PassportUpPresentPanel passportUpPresentPanel;
    public BaseCostItem baseCostItem;
    public UIGrid btnGrid;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "passportUpFriendPanel", "passportUpPresentPanel", "baseCostItem"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labTip", "rewardNameType", "rewardType"}, "up");
        Utils.setUiItemWithSameName(this, new string[] { "btnPresent", "btnUp"}, "btnGrid");
        Utils.setUiItemWithSameName(this, new string[] { "baseCostItem", "btnBack", "btnGrid"}, string.Empty);
        UIEventListener.Get(btnPresent).onClick = onClickPresent;
        UIEventListener.Get(btnUp).onClick = onClickUp;
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickPresent(GameObject go)
    {
        passportUpFriendPanel.show();
    }

    private void onClickUp(GameObject go)
    {
        PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
        if (passportInfoResponse == null)
        {
            return;
        }
        // The cost is looked up for the current grade, and the name for grade plus one. Cancelling
        // does nothing.
        Proxy.errorcodeTipProxy.show(string.Format("确定花费{0}钻石将您的通行证档次提示至{1}吗？", Proxy.passportProxy.getGradeCost(passportInfoResponse.grade), Proxy.passportProxy.getGradeName(passportInfoResponse.grade + 1)), delegate()
        {
            new BaseRqst(MSG.PassportPromotion).send();
        }
        , delegate()
        {
        }
        );
    }

    private void onClickBack(GameObject go)
    {
        hide();
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        base.gameObject.SetActive(true);
        // The gift popups are hidden on each show, so one left open earlier does not reappear.
        passportUpFriendPanel.hide();
        passportUpPresentPanel.hide();
        redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawInfo();
        redrawBtn();
    }

    private void redrawInfo()
    {
        BaseCostItemVo costItemVo = null;
        PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            labTip.text = string.Format("S{0}通行证", passportInfoResponse.termId);
            rewardType.spriteName = Proxy.passportProxy.getRewardType(passportInfoResponse.grade);
            rewardNameType.spriteName = Proxy.passportProxy.getRewardNameType(passportInfoResponse.grade);
            // From grade 2 upward no cost is shown. costItemVo stays null, and that null is what
            // baseCostItem receives, the same as when there is no passport info.
            if (passportInfoResponse.grade < 2)
            {
                costItemVo = new BaseCostItemVo(ITEM_TYPE.DIAM, Proxy.passportProxy.getGradeCost(passportInfoResponse.grade));
            }
        }
        baseCostItem.updateData(costItemVo);
    }

    private void redrawBtn()
    {
        PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            // With no passport info yet, the button keeps whatever visibility it had before.
            btnUp.SetActive(passportInfoResponse.grade < 2);
        }
        // Repositions the grid so the remaining buttons close the gap after btnUp is hidden.
        btnGrid.Reposition();
    }
}
