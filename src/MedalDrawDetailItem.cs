/*
 * One purchasable draw option. The data object reads a MedalGetBaseMap row by id to show a medal
 * money reward of XNum and a cost of Num in a currency chosen from MType. The renderer shows both
 * and, on click, checks that the player can pay before sending a draw request.
 */
using UnityEngine;
using protocol;

///单格抽取勋章item
public class MedalDrawDetailItemVo
{
    public BaseCostItemVo baseCostItemVo;
    public BaseRewardItemVo baseRewardItemVo;
    public int id;
    public ITEM_TYPE costItemType;

    public MedalDrawDetailItemVo(int id)
    {
        this.id = id;
        MedalGetBaseVo medalGetBaseVo = BaseData.MedalGetBaseMap[id];
        this.baseRewardItemVo = new BaseRewardItemVo(ITEM_TYPE.MEDAL_MONEY, medalGetBaseVo.XNum);
        // MType 1 maps to GRAIN, 2 to CRYSTAL, and any other value to DIAMOND.
        this.costItemType = medalGetBaseVo.MType == 1 ? ITEM_TYPE.GRAIN : medalGetBaseVo.MType == 2 ? ITEM_TYPE.CRYSTAL:ITEM_TYPE.DIAMOND;
        this.baseCostItemVo = new BaseCostItemVo(costItemType, medalGetBaseVo.Num);
    }
}
public class MedalDrawDetailItem : BaseItemRender
{
    public GameObject btnBuy;
    public BaseCostItem baseCostItem;
    public BaseRewardItem baseRewardItem;
    private bool isInit = false;
    private MedalDrawDetailItemVo vo;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseRewardItem" , "baseCostItem" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy" }, string.Empty);
        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }

    private void onClickBuy(GameObject go)
    {
        // The row is looked up again by id, so the required amount comes from the table and not
        // from the cost data object.
        MedalGetBaseVo medalGetBaseVo = BaseData.MedalGetBaseMap[vo.id];
        // Sends nothing when the cost check fails.
        if (!Proxy.userProxy.costItemEnough(vo.costItemType, medalGetBaseVo.Num, true))
        {
            return;
        }
        new MedalDrawRqst(vo.id).send();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as MedalDrawDetailItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        baseRewardItem.updateData(vo.baseRewardItemVo);
        baseCostItem.updateData(vo.baseCostItemVo);
    }
}
