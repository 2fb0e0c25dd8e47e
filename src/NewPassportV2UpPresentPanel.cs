/*
 * Confirmation panel for gifting a passport upgrade to the proxy's presentFriend. show initializes
 * widgets and listeners once, then redraw shows the friend and the diamond cost for the proxy's
 * selectedGrade. Pressing present sends the promotion request and hides the panel without waiting
 * for the reply.
 */
using protocol;
using UnityEngine;

public class NewPassportV2UpPresentPanel : MonoBehaviour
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

        Utils.addUIItemComponent(this, new string[]{
            "baseUserItem",
            "baseCostItem",
        });

        Utils.setUiItemWithSameName(this, new string[]{
            "btnPresent",
            "btnClose",
        });
       

        UIEventListener.Get(this.btnPresent).onClick = delegate(GameObject go)
        {
            // Reads presentFriend when pressed, so this goes to whoever the friend list stored
            // last.
            new PassportPromotionForFriendRqst(Proxy.newPassportV2Proxy.presentFriend.uid).send();
            hide();
        };
        UIEventListener.Get(this.btnClose).onClick = delegate(GameObject go)
        {
            hide();
        };
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        CommonFriend commonFriend = Proxy.newPassportV2Proxy.presentFriend;
        baseUserItem.updateData(new BaseUserItemVo(commonFriend));
        // getGradeCost returns 0 for grades above 1, so such a grade shows a zero cost.
        baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, Proxy.newPassportV2Proxy.getGradeCost(Proxy.newPassportV2Proxy.selectedGrade)));
    }
}
