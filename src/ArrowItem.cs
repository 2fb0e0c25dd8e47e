/*
 * One slot of the arrow draw board. The vo builds a reward from BaseData.NoPutBackLotteryBaseMap
 * only when its id is in Proxy.arrowProxy.arrowDrawInfoResponse.idList. The item then passes that
 * reward, which may be null, to its RewardItem child.
 */
using UnityEngine;

public class ArrowItemVo 
{
    public RewardItemVo rewardItem;
    public int id;
    public ArrowItemVo (int id) 
    {
        this.id = id;
        NoPutBackLotteryBaseVo vo = BaseData.NoPutBackLotteryBaseMap [id];
        protocol.ArrowDrawInfoResponse info = Proxy.arrowProxy.arrowDrawInfoResponse;
        // An id that is not in idList leaves rewardItem null.
        if (info.idList.Contains (id)) {
            rewardItem = new RewardItemVo ((protocol.ITEM_TYPE)vo.ItemType, vo.ItemId, vo.ItemNum);
        } 
    }
}
public class ArrowItem : BaseItemRender {
	public GameObject container;
    public RewardItem rewardItem;


    private bool isInit = false;
    public ArrowItemVo arrowItemVo;


    private void init()
    {
        if (isInit)
        {
            return;
        }
        

        isInit = true;
       Utils.addUIItemComponent(this, new string[] { "rewardItem" });
		Utils.setUiItemWithSameName (this, new string[]{"container"});
    }

   

    void Awake()
    {

        init();

    }

    public override void updateData(object data)
    {


        base.updateData(data);
        init();
		arrowItemVo = data as ArrowItemVo;
        if (arrowItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
		// A null reward is passed on unchanged; RewardItem decides how to show it.
		rewardItem.updateData (arrowItemVo.rewardItem);
    }

}
