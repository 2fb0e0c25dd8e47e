/*
 * Shows a purchase prompt for one emoji, looked up by id in BaseData.EmoticonManagementBaseMap,
 * with its price, and sends an EmoticonBuyRqst when the player confirms. show must run first: it
 * calls init once to bind the UI and wire the buttons, then stores the id that the buy handler
 * later reads.
 */
using UnityEngine;

public class IndexSceneBuyEmojiPanel : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject Btn_cancel;
    public GameObject Btn_buy;

    public UISprite Img_chatType;

    public BaseCostItem buyCostItem;
    public UITable Tb_emojiPrice;

    /// <summary>
    /// Set by show on each call, including calls that return early, and read by the buy handler
    /// when it is clicked.
    /// </summary>
    private int id; 
    private bool isInit = false;
    void init()
    {
        if (this.isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "buyCostItem", }, "Tb_emojiPrice");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "Btn_cancel", "Btn_buy", "Img_chatType" ,"Tb_emojiPrice" });

        UIEventListener.Get(btnClose).onClick = delegate(GameObject go)
        {
            this.hide();
        };

        UIEventListener.Get(Btn_cancel).onClick = delegate(GameObject go)
        {
            this.hide();
        };

        UIEventListener.Get(Btn_buy).onClick = delegate(GameObject go)
        {
            this.hide();
            // An UnlockType2 of 2 maps to item type 1 and any other value maps to 10, the same
            // mapping show uses for the displayed cost. The panel is already hidden at this point,
            // and no request is sent when costItemEnough returns false.
            if(!Proxy.userProxy.costItemEnough((protocol.ITEM_TYPE)(BaseData.EmoticonManagementBaseMap[id].UnlockType2 == 2 ? 1 : 10), BaseData.EmoticonManagementBaseMap[id].UnlockCount2,true))
            {
                return;
            }

            EmoticonBuyRqst rqst = new EmoticonBuyRqst(id,2);
            rqst.send();
        };
    }

    public void show(int id)
        {
        init();
        this.id = id;

        if(BaseData.EmoticonManagementBaseMap[id] == null)
        {
            return;
        }
        // No prompt appears when the emoji has no second unlock price (type or count 0) or is
        // already open, and the panel keeps whatever visibility it had.
        if (BaseData.EmoticonManagementBaseMap[id].UnlockType2 == 0 || BaseData.EmoticonManagementBaseMap[id].UnlockCount2 == 0 ||Proxy.chatProxy.isEmojiHadOpen(id))
        {
            return;
        }

        this.gameObject.SetActive(true);

        Img_chatType.spriteName = string.Format("Img_buyEmoji{0}_ChatLayer",id);
        buyCostItem.updateData(new BaseCostItemVo((protocol.ITEM_TYPE)(BaseData.EmoticonManagementBaseMap[id].UnlockType2 == 2?1:10), BaseData.EmoticonManagementBaseMap[id].UnlockCount2));
        Tb_emojiPrice.Reposition();

    }

    public void hide()
        {
        this.gameObject.SetActive(false);
    }

}
