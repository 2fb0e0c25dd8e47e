/*
 * Shows the achievement list. On each show it turns the proxy's server entries into
 * AchievementItemVo objects, puts completed entries before unfinished ones, and passes them to a
 * DataGroup of AchievementItem renders. Showing and hiding the view also shows and hides the
 * currency bar.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Achievement view. 成就界面
/// </summary>
public class AchievementView : ModuleBaseView
{
    //按钮返回首界面
    public GameObject btnBack;
    //滑动组件，挂要滑动的DataGroup节点
    public UIScrollView achievementItems;
    //数据组件，负责成就项容器布局
    public DataGroup achievementGrid;
	bool isInit = false;

	public List<AchievementItemVo> achievementList = new List<AchievementItemVo>();
	public List<AchievementItemVo> achievementListCopy = new List<AchievementItemVo>();

    void init()
    {
        if (isInit) return;
        isInit = true;
        //自动装配组件
        Utils.setUiItemWithSameName<AchievementView>(this, new string[] {
                "achievementGrid"
        },"achievementItems");

        Utils.setUiItemWithSameName<AchievementView>(this, new string[] {
                "btnBack",
                "achievementItems"
        });

        //将成就列表创建成实例，传入成就集合和itemrender类型
		achievementGrid.init(achievementList, typeof(AchievementItem));
        //注册按钮回调事件
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    void onClickBack(GameObject go)
    {
        Proxy.achievementProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        gameObject.SetActive(true);

        Proxy.userMoneyProxy.show();

        //显示前更新界面
        redraw();
    }

    void redraw()
    {
        redrawAchievementGrid();
    }

    /// <summary>
    /// The grid was bound to achievementList at init and flushData takes no arguments, so this
    /// method refills that same list in place. Clearing mType first lets each type claim one
    /// visible row again. Example: A (type 1, unfinished), B (type 1, done) and C (type 2,
    /// unfinished) become B, A, C. B shows its claim button, A is hidden because type 1 is taken,
    /// and C shows as not reached.
    /// </summary>
    void redrawAchievementGrid()
    {
        // 清一下这是显示标识
		Proxy.achievementProxy.mType.Clear();

		//数据初始化
		achievementList.Clear();
		achievementListCopy.Clear();

		//先把需要用的数据复制一下
        for (int i = 0; i < Proxy.achievementProxy.commonAchievementList.Count;i++ )
        {
			achievementListCopy.Add(new AchievementItemVo(Proxy.achievementProxy.commonAchievementList[i].achievementId,
															Proxy.achievementProxy.commonAchievementList[i].goalNum,
															Proxy.achievementProxy.commonAchievementList[i].rewardState));
        }

		// These two passes keep server order within each group, with done entries first.
		for (int j = 0; j < achievementListCopy.Count;j++ )
        {
			if (achievementListCopy[j].isGet)
			{
				achievementList.Add(new AchievementItemVo(Proxy.achievementProxy.commonAchievementList[j].achievementId,
															Proxy.achievementProxy.commonAchievementList[j].goalNum,
															Proxy.achievementProxy.commonAchievementList[j].rewardState));
			}
        }
		for (int c = 0; c < achievementListCopy.Count; c++)
		{
			if (!achievementListCopy[c].isGet)
			{
				achievementList.Add(new AchievementItemVo(Proxy.achievementProxy.commonAchievementList[c].achievementId,
															Proxy.achievementProxy.commonAchievementList[c].goalNum,
															Proxy.achievementProxy.commonAchievementList[c].rewardState));
			}
		}
        // achievementList存放成就项数据
		achievementGrid.flushData();
		// Clears the claimed type that AchievementItem set, so it does not carry into later
		// redraws.
		Proxy.achievementProxy.type = 0;
    }

    public override void hide()
    {
        base.hide();
        
        Proxy.userMoneyProxy.hide();
    }
}
