/*
 * Shows the extra reward items from the last battle-end response, with a title giving the
 * remaining daily reward count. init binds the child widgets once and gives mailRewardList to
 * rewardGrid as its data source. Later redraws therefore refill that same list and call flushData.
 * show activates the object before redrawing, and redraw sets the title text before rebuilding the
 * grid.
 */
using System.Collections.Generic;

public class BattleRewardPveRewardPanel 
    : UnityEngine.MonoBehaviour
{
    #region UI显示对象

    public UILabel title;
    public UILabel bgTitle;
    public DataGroup rewardGrid;

    #endregion

    #region 字段

    private bool isInit;

    /// <summary>
    /// rewardGrid keeps this list instance after init, so it is cleared and refilled in place and
    /// must not be replaced.
    /// </summary>
    public List<MailRewardItemVo> mailRewardList = new List<MailRewardItemVo>();

    #endregion

    #region 函数

    /// <summary>
    /// Called from both Awake and show, so binding works even when show runs before Awake; the
    /// isInit flag keeps the grid from being initialised twice.
    /// </summary>
    private void init()
    {
        //不重复初始化
        if (isInit)
        {
            return;
        }
        isInit = true;

        //管理UI对象引用和事件监听
        Utils.setUiItemWithSameName(this, new[] {
            "title",
            "rewardGrid",
            "bgTitle",
        }, string.Empty);
        rewardGrid.init(mailRewardList, typeof(MailRewardItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
    }

    public void redraw()
    {
        redrawTheTitle();
        redrawTheStringGrid();
    }

    void redrawTheStringGrid()
    {
        // When extReward is null the list stays empty, and the flush below leaves the grid with no
        // rows.
        mailRewardList.Clear();
        if (Proxy.battleRewardProxy.battleEndResponse.extReward!=null)
        {
            for (int i =0;i< Proxy.battleRewardProxy.battleEndResponse.extReward.addItemList.Count; i++)
            {
                // Each row pairs the item with its own ItemNum as the count.
                mailRewardList.Add(new MailRewardItemVo(Proxy.battleRewardProxy.battleEndResponse.extReward.addItemList[i], 
                    Proxy.battleRewardProxy.battleEndResponse.extReward.addItemList[i].ItemNum));
            }
        }
        rewardGrid.flushData();
    }

    void redrawTheTitle()
    {
        // Remaining count is the value of VariableBaseMap entry 34 minus rewardNum from the
        // response, so 5 and 2 show 3. The difference is shown as is, with no lower bound.
        title.text = $"今日剩余奖励次数：{BaseData.VariableBaseMap[34].intValue - Proxy.battleRewardProxy.battleEndResponse.rewardNum}";
        // The shown task count is one less than getTaskState(), so a state of 4 reads as 3 tasks.
        bgTitle.text = $"完成{ SingtonMgr.gameManager.getTaskState()-1}个任务奖励";

    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    #endregion
}
