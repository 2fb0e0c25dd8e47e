/*
 * Preview rows for the arrow draw. Each vo titles one prize grade and collects that grade's
 * rewards for the group in Proxy.arrowProxy.view.nGroup. The item shows the title and hands the
 * reward list to its grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowPreviewItemVo
{
    public string labTitle;
	public List<RewardItemVo> rewardList = new List<RewardItemVo>();

    public ArrowPreviewItemVo(int grade)
    {
        // Grades 1 and 2 get their own titles, and every other grade gets the third.
        labTitle = grade == 1 ? "终极大奖" :  grade == 2? "超级大奖" : "幸运奖";
		rewardList.Clear ();
        foreach (NoPutBackLotteryBaseVo vo in BaseData.NoPutBackLotteryBaseMap.Values)
        {
			if (vo.Grade == grade && vo.Group == Proxy.arrowProxy.view.nGroup) {
				rewardList.Add (new RewardItemVo ((protocol.ITEM_TYPE)vo.ItemType, vo.ItemId, vo.ItemNum));
			}
        }
    }
}

public class ArrowPreviewItem : BaseItemRender 
{
    public UILabel labTitle;
    public DataGroup rewardGrid;
    private bool isInit = false;   

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid", "labTitle" });
        // The grid is bound with no list; each updateData passes the vo's list to flushData
        // instead.
        rewardGrid.init(null, typeof(RewardItem));
    }  

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        ArrowPreviewItemVo vo = data as ArrowPreviewItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labTitle.text = vo.labTitle;
        rewardGrid.flushData(vo.rewardList);
    }

}
