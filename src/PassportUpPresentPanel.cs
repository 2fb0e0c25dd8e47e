/*
 * A confirmation popup for gifting a passport upgrade to the friend held in the passport proxy's
 * presentFriend. redraw shows that friend and a diamond cost based on the proxy's selectedGrade.
 * Confirming sends a promotion request for the friend's uid and closes the popup.
 */
using UnityEngine;

public class PassportUpPresentPanel : MonoBehaviour
{
    public GameObject btnPresent;
    public GameObject btnClose;
    public BaseUserItem baseUserItem;
    public BaseCostItem baseCostItem;
    private bool isInit;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseUserItem", "baseCostItem"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnPresent", "btnClose"}, string.Empty);
        UIEventListener.Get(btnPresent).onClick = onClickPresent;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickPresent(GameObject go)
    {
        // presentFriend is set by PassportUpFriendItem when its gift button is clicked, and is
        // read here again at click time.
        new PassportPromotionForFriendRqst(Proxy.passportProxy.presentFriend.uid).send();
        hide();
    }

    private void onClickClose(GameObject go)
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
        redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        protocol.CommonFriend presentFriend = Proxy.passportProxy.presentFriend;
        baseUserItem.updateData(new BaseUserItemVo(presentFriend));
        // The cost uses selectedGrade from the proxy, not a grade read from the friend object.
        baseCostItem.updateData(new BaseCostItemVo(protocol.ITEM_TYPE.DIAM, Proxy.passportProxy.getGradeCost(Proxy.passportProxy.selectedGrade)));
    }
}
