/*
 * Displays one slot of the mystery-shop draw. The VO copies the slot's discount and position from
 * Model.shopVo for its index and starts unselected. The renderer moves itself to that position
 * and, while enabled, shows its selected background only when a MysteryIndexChange event carries
 * its own index.
 */
using UnityEngine;

public class ShopMysteryDrawItemVo
{
    public int index;
    public string labDiscount;
    public bool bgSelected;
    public Vector3 position;
    
    public ShopMysteryDrawItemVo(int index)
    {
        this.index = index;
        var shopMysteryVo = Model.shopVo.getShopMesteryVo(index);
        this.bgSelected = false;
        // The discount is stored as text, ready for the label.
        this.labDiscount = shopMysteryVo.discount.ToString();
        this.position = shopMysteryVo.position;
    }
}

public class ShopMysteryDrawItem : BaseItemRender
{
    public GameObject bgSelected;
    public UILabel labDiscount;

    private bool isInit = false;

    private ShopMysteryDrawItemVo shopMysteryDrawItemVo;

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labDiscount", "bgSelected" });
    }

    void Awake()
    {
        init();
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.MysteryIndexChange, onMysteryIndexChange);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.MysteryIndexChange, onMysteryIndexChange);
    }

    private void onMysteryIndexChange(GameEventArgs e)
    {
        // The event data is unboxed straight to int, so senders must pass an int index. For
        // example, index 3 selects slot 3 and clears every other enabled slot.
        var index = (int) e.data;
        bgSelected.SetActive(index == this.shopMysteryDrawItemVo.index);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        shopMysteryDrawItemVo = data as ShopMysteryDrawItemVo;
        if (shopMysteryDrawItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labDiscount.text = shopMysteryDrawItemVo.labDiscount;
        bgSelected.SetActive(shopMysteryDrawItemVo.bgSelected);
        // The position is reapplied on every update and overrides any layout placement.
        transform.localPosition = shopMysteryDrawItemVo.position;
    }
}
