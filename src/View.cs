/*
 * Static access point for scene-wide objects and for each screen's view. The four fields are plain
 * statics that init leaves untouched, so they hold only what other code assigns to them. Each
 * property forwards to the matching proxy on Proxy and returns that proxy's view on every read,
 * with nothing cached here. A screen's view is therefore whatever its proxy holds at that moment,
 * including null before the proxy has one.
 */
using UnityEngine;

/**
 * @class View
 * @brief 视图
 */ 
public class View
{
    /// <summary>
    /// Assigned outside this class; init does not set it.
    /// </summary>
    public static Main main/**< 主场景 */;

    public static Scene scene/**< 场景 */;
        
    public static NetWebManager netWebManager/**< 网络管理 */;

    public static UI ui;

    /// <summary>
    /// Empty, so calling it sets none of the static fields.
    /// </summary>
    public static void init()
    {
    }

    //战斗开始
    public static BattleSelectView battleSelectView
    {
        get
        {
            // Read fresh from the proxy on each access, so two reads can differ if the proxy
            // replaces its view.
            return Proxy.battleSelectProxy.view;
        }
    }

    //转盘界面
    public static TurnTableTwoView turnTableTwoView
    {
        get
        {
            return Proxy.turnTableTwoProxy.view;
        }
    }

    //禁将界面
    public static BattleBanView battleBanView
    {
        get
        {
            return Proxy.battleBanProxy.view;
        }
    }

    //出将界面
    public static BattleArmyView battleArmyView
    {
        get
        {
            return Proxy.battleArmyProxy.view;
        }
    }

    //勋章
    public static MedalView medalView
    {
        get
        {
            return Proxy.medalProxy.view;
        }
    }

    //爵位
    public static ArmyView armyView
    {
        get
        {
            return Proxy.armyProxy.view;
        }
    }

    //绑定玩家ID
    public static InputIDView inputIDView
    {
        get
        {
            return Proxy.inputIDProxy.view;
        }
    }

    //战斗
    public static BattleView battleView
    {
        get
        {
            return Proxy.battleProxy.view;
        }
    }

    //战前准备
    public static BattlePrepareView battlePrepareView
    {
        get
        {
            return Proxy.battlePrepareProxy.view;
        }
    }

    //战斗数据
    public static BattleDataView battleDataView
    {
        get
        {
            return Proxy.battleDataProxy.view;
        }
    }

    //首页
    public static IndexSceneView indexSceneView
    {
        get
        {
            return Proxy.indexSceneProxy.view;
        }
    }

    //排行榜
    public static RankView rankView
    {
        get
        {
            return Proxy.rankProxy.view;
        }
    }

    //用户信息
    public static UserView userView
    {
        get
        {
            return Proxy.userProxy.view;
        }
    }

    //聊天窗口
    public static ChatView chatView
    {
        get
        {
            return Proxy.chatProxy.view;
        }
    }

    //好友召唤
    public static FriendTipView friendTipView
    {
        get
        {
            return Proxy.friendTipProxy.view;
        }
    }

    //好友召唤
    public static FriendTip2View friendTip2View
    {
        // Shares its label with friendTipView but reads from friendTip2Proxy, a separate proxy.
        get
        {
            return Proxy.friendTip2Proxy.view;
        }
    }

    //签到
    public static SignInView signInView
    {
        get
        {
            return Proxy.signInProxy.view;
        }
    }

    //勋章商店
    public static MedalShopView medalShopView
    {
        get
        {
            return Proxy.medalShopProxy.view;
        }
    }

    //勋章商店提示界面
    public static MedalShopTipView medalShopTipView
    {
        get
        {
            return Proxy.medalShopTipProxy.view;
        }
    }

    //日常任务提示
    public static TaskDailyTipView taskDailyTipView
    {
        get
        {
            return Proxy.taskDailyTipProxy.view;
        }
    }

    //出将(调令)提示
    public static ArmyChangeTipSelectedView armyChangeTipSelectedView
    {
        get
        {
            return Proxy.armyChangeTipSelectedProxy.view;
        }
    }

    //幸运
    public static LuckView luckView
    {
        get
        {
            return Proxy.luckProxy.view;
        }
    }

    //商店购买提示
    public static ShopTipView shopTipView
    {
        get
        {
            return Proxy.shopTipProxy.view;
        }
    }

    //战斗排行
    public static BattleRankView battleRankView
    {
        get
        {
            return Proxy.battleRankProxy.view;
        }
    }

    /// <summary>
    /// Reads through monthCardTipProxy like the getters above, with no caching.
    /// </summary>
    public static MonthCardTipView monthCardTipView
    {
        get
        {
            return Proxy.monthCardTipProxy.view;
        }
    }

    public static SelectServerView selectServerView
    {
        get
        {
            return Proxy.selectServerProxy.view;
        }
    }

    public static Achievement2View achievement2View
    {
        get
        {
            return Proxy.achievement2Proxy.view;
        }
    }

    public static BattlePvETipView battlePvETipView
    {
        get
        {
            return Proxy.battlePvETipProxy.view;
        }
    }

    public static OfficialView officialView
    {
        get
        {
            return Proxy.officialProxy.view;
        }
    }

    public static OlderRecallView olderRecallView
    {
        get
        {
            return Proxy.olderRecallProxy.view;
        }
    }

    /// <summary>
    /// armyDepotView, armyNewView and the two ArmyNew tip views each have their own proxy and never
    /// share a view.
    /// </summary>
    public static ArmyDepotView armyDepotView
    {
        get
        {
            return Proxy.armyDepotProxy.view;
        }
    }

    public static ArmyNewView armyNewView
    {
        get
        {
            return Proxy.armyNewProxy.view;
        }
    }

    public static ArmyNewGoodDevoteTipView armyNewGoodDevoteTipView
    {
        get
        {
            return Proxy.armyNewGoodDevoteTipProxy.view;
        }
    }

    public static ArmyNewLuckBagTipView armyNewLuckBagTipView
    {
        get
        {
            return Proxy.armyNewLuckBagTipProxy.view;
        }
    }

}
