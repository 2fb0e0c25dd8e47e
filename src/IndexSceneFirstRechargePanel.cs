/*
 * Shows the first-recharge reward panel: three gift entries, each built from a GiftBaseMap row set
 * and rendered with two reward icons, a name label and a claim button. redraw rebuilds the entries
 * for gift indices 1 to 3 and flushes the grid. It also hides the recharge button once
 * commonFirstRecharge.isFirstRecharge is set. A claim click sends FirstRechargeRewardRqst for that
 * entry's gift index and hides the panel; hide then calls PopViewManager.Instance.tryPopView.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class IndexSceneFirstRechargeItemVo
{
    public int giftIndex;
    public bool showGet;
    public RewardItemVo rewardItemVo1;
    public RewardItemVo rewardItemVo2;
    public string labName;

    /// <summary>
    /// Row 0 of the gift supplies the name label and rows 1 and 2 the two reward icons, so each
    /// gift needs at least three rows.
    /// </summary>
    public IndexSceneFirstRechargeItemVo(int giftIndex)
    {
        this.giftIndex = giftIndex;

        var giftBases = BaseData.GiftBaseMap[giftIndex];

        this.rewardItemVo1 = new RewardItemVo(getCommonItem(giftBases[1]));
        this.rewardItemVo2 = new RewardItemVo(getCommonItem(giftBases[2]));

        var commonItem = getCommonItem(giftBases[0]);
        this.labName = Proxy.userProxy.getItemName(commonItem);

        // For gift index 2 the label shows row 0's item count instead of its name; for example, an
        // ItemNum of 300 shows "300".
        if (this.giftIndex == 2)
        {
            this.labName = commonItem.ItemNum.ToString();
        }

        var cff = Proxy.indexSceneProxy.commonFirstRecharge;
        // Depends only on the shared first-recharge state, not on this entry's giftIndex, so all
        // entries show or hide the claim button together.
        this.showGet = cff.isFirstRecharge && cff.giftIndex == 0;
    }

    /// <summary>
    /// Copies a gift row's type, id and count into a new CommonItem for the reward and name
    /// lookups.
    /// </summary>
    private CommonItem getCommonItem(GiftBaseVo giftBaseVo)
    {
        CommonItem commonItem = new CommonItem();

        commonItem.ItemType = (ITEM_TYPE)giftBaseVo.ItemType;
        commonItem.ItemId = giftBaseVo.ItemId;
        commonItem.ItemNum = giftBaseVo.ItemNum;

        return commonItem;
    }
}


public class IndexSceneFirstRechargeItem : BaseItemRender
{
    public RewardItem rewardItem1;
    public RewardItem rewardItem2;

    public GameObject btnGet;

    public UILabel labName;

    private bool isInit = false;
    /// <summary>
    /// Adds RewardItem components to the two reward children, binds them and the button and label
    /// by name, and wires the claim click; isInit keeps this to a single run.
    /// </summary>
    private void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[]
        {
            "rewardItem1",
            "rewardItem2"
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "rewardItem1",
            "rewardItem2"
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "btnGet",
            "labName"
        });

        UIEventListener.Get(btnGet).onClick = onClickGet;
    }

    private IndexSceneFirstRechargeItemVo indexSceneFirstRechargeItemVo = null;

    /// <summary>
    /// Uses the gift index stored by the last updateData and closes the panel right away, without
    /// waiting for the server reply.
    /// </summary>
    private void onClickGet(GameObject go)
    {
        (new FirstRechargeRewardRqst(indexSceneFirstRechargeItemVo.giftIndex)).send();
        View.indexSceneView.indexSceneFirstRechargePanel.hide();
    }

    /// <summary>
    /// Binding in Awake lets the widgets exist before the first updateData; the later init calls
    /// return early.
    /// </summary>
    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        indexSceneFirstRechargeItemVo = data as IndexSceneFirstRechargeItemVo;

        if (indexSceneFirstRechargeItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        rewardItem1.updateData(indexSceneFirstRechargeItemVo.rewardItemVo1);
        rewardItem2.updateData(indexSceneFirstRechargeItemVo.rewardItemVo2);

        btnGet.SetActive(indexSceneFirstRechargeItemVo.showGet);
        labName.text = indexSceneFirstRechargeItemVo.labName;
    }


}
public class IndexSceneFirstRechargePanel : MonoBehaviour
{
    public GameObject btnClose; 
    public GameObject btnRecharge;

    #region 奖励显示
    public DataGroup rewardGrid;
    public List<IndexSceneFirstRechargeItemVo> rewardList = new List<IndexSceneFirstRechargeItemVo>();
    #endregion

    private bool isInit = false;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "rewardGrid",
            "btnRecharge",
            "btnClose"
        });

        // Binds the grid to rewardList once; redrawRewardGrid refills this same list before each
        // flush.
        rewardGrid.init(rewardList, typeof(IndexSceneFirstRechargeItem));

        UIEventListener.Get(btnRecharge).onClick = onClickRecharge;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickRecharge(GameObject go)
    {
        Proxy.rechargeTipProxy.goToRecharge();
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

        PopViewManager.Instance.tryPopView();
    }

    public void redraw()
    {
        redrawBtn();

        redrawRewardGrid();
    }

    private void redrawBtn()
    {
        // The recharge button is visible only while isFirstRecharge is false.
        btnRecharge.SetActive(!Proxy.indexSceneProxy.commonFirstRecharge.isFirstRecharge);
    }

    private void redrawRewardGrid()
    {
        rewardList.Clear();

        // Gift indices are 1-based, so the panel always builds entries for gifts 1, 2 and 3.
        for (int i = 1; i <= 3; i++)
        {
            rewardList.Add(new IndexSceneFirstRechargeItemVo(i));
        }

        rewardGrid.flushData();
    }

}
