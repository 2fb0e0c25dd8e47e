/*
 * Runs the horn popup: the player types a message, sees how many characters remain, and sends it
 * as a world chat with HORN_Type.GOLD_HORN. The cost shown and charged is one LA_BA item if the
 * player owns any, otherwise 10 diamonds. redrawTheCount and onClickSend each make that same
 * choice, so both must change together. init caches the input label's placeholder text so
 * redrawInput can restore it.
 */
using protocol;
using UnityEngine;

public class IndexSceneHornPanel : MonoBehaviour
{
    public UILabel labLeft;
    public UILabel labCount;

    public UIInput inputInfo;
    public GameObject btnClose;
    public GameObject btnSend;

    public BaseCostItem baseCostItem;

    public BaseCostItem baseCostItem1;

    private bool isInit = false;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[]
        {
            "baseCostItem",
            "baseCostItem1"
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "inputInfo",
            "labLeft",
        }, "inputInfo");

        Utils.setUiItemWithSameName(this, new string[]
        {
            "baseCostItem1",
            "btnSend",
            "btnClose",
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "labCount",
        }, "baseCostItem1");

        // Captured at init, before any typing, so it holds the prefab's placeholder text.
        defaultInput = inputInfo.label.text;

        EventDelegate.Add(inputInfo.onChange, onChange);
        UIEventListener.Get(btnSend).onClick = onClickSend;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private string defaultInput;
    private void onChange()
    {
        redrawLeft();
    }

    private void onClickSend(GameObject go)
    {
        // An empty message does nothing and charges nothing.
        string info = inputInfo.value;
        if (string.IsNullOrEmpty(info))
        {
            return;
        }

        // Same owned-LA_BA test as redrawTheCount: with none, the price is 10 DIAM; otherwise it
        // is 1 LA_BA. A failed check aborts before the request is sent.
        if (Model.userVo.getItemValue(ITEM_TYPE.LA_BA) <= 0)
        {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, 10, true))
            {
                return;
            }
        }
        else
        {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.LA_BA, 1, true))
            {
                return;
            }
        }

        (new ChatSendRqst(protocol.CHAT_Type.WORLD, info, string.Empty, HORN_Type.GOLD_HORN)).send();
        // Clears the text and restores the placeholder before hiding, so a later show starts
        // blank.
        redrawInput();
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

        gameObject.SetActive(true);

        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawInput();
        redrawLeft();

        redrawTheCount();
    }

    private void redrawTheCount()
    {
        if (Model.userVo.getItemValue(ITEM_TYPE.LA_BA) <= 0)
        {
            // With no LA_BA the price reads 10 DIAM and the owned-count display is hidden.
            baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, 10, Utils.hexToColor("0089FFFF")));
            baseCostItem1.gameObject.SetActive(false);
        }
        else
        {
            baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.LA_BA, 1, Utils.hexToColor("0089FFFF")));
            // baseCostItem1 shows how many LA_BA the player owns, next to the price of 1.
            baseCostItem1.updateData(new BaseCostItemVo(ITEM_TYPE.LA_BA, Model.userVo.getItemValue(ITEM_TYPE.LA_BA), Utils.hexToColor("0089FFFF")));
            baseCostItem1.gameObject.SetActive(true);
        }
        
    }

    private void redrawInput()
    {
        inputInfo.value = string.Empty;

        inputInfo.label.text = defaultInput;
    }

    private void redrawLeft()
    {
        // Remaining count is 25 minus the current length; for example, 7 typed characters show 18.
        // Longer input shows a negative number.
        labLeft.text = string.Format("您还可以输入{0}个字", 25 - inputInfo.value.Length);
    }
}
