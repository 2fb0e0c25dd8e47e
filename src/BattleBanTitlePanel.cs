/*
 * Draws the header of the ban/pick screen: sprites for battle type and map, an escape marker in
 * one mode, a status area and a grid with one ban entry per team. The status area shows either the
 * select block (camp, positions, ban/pick label, hero type filter) or the adjust countdown, chosen
 * from the proxy's current ban/pick step. The caller sets Proxy.battleBanProxy.currentState before
 * redraw, because redrawSelect reads it to decide whether the hero type grid shows. While enabled,
 * each Timing event rewrites the countdown label.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleBanTitlePanel : MonoBehaviour
{
    public UISprite battleType;
    public UISprite mapType;
    public UISprite escapeType;

    public UILabel labBanType;
    public UILabel labHeroName;
    public UILabel labCamp;
    public UILabel labPos;
    public UILabel labAdjust;

    public GameObject select;
    public GameObject adjust;

    public DataGroup banGrid;
    public DataGroup heroTypeGrid;

    /// <summary>
    /// Both lists are handed to their grids in init and then cleared and refilled in place, so the
    /// grids keep working on the same list instances.
    /// </summary>
    public List<BattleBanHeroTypeItemVo> heroTypeList = new List<BattleBanHeroTypeItemVo>();
    public List<BattleBanItemVo> banList = new List<BattleBanItemVo>();
    bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        else
        {
            isInit = true;
            // The calls pass the field names to bind; the last argument, when given, names the
            // child object they sit under.
            Utils.setUiItemWithSameName(this, new string[]{"battleType", "mapType", "escapeType"}, "model");
            Utils.setUiItemWithSameName(this, new string[] { "labCamp", "labPos", "labBanType", "heroTypeGrid" }, "select");
            Utils.setUiItemWithSameName(this, new string[] { "labAdjust" }, "adjust");
			Utils.setUiItemWithSameName(this, new string[] { "banGrid", "select", "labHeroName", "adjust" });
            heroTypeGrid.init(heroTypeList, typeof(BattleBanHeroTypeItem));
            banGrid.init(banList, typeof(BattleBanItem));
        }
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// The listener is added on enable and removed on disable, so a hidden panel stops updating; it
    /// updates the countdown label even while the adjust block is hidden.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    private void onTiming(GameEventArgs e)
    {
        redrawAdjustTime();
    }

    public void show()
    {
        // init runs before activation, and its isInit guard makes the later Awake call harmless.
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
        redrawBattleType();
        redrawEscape();
        redrawState();
        redrawBanGrid();
    }

    private void redrawBattleType()
    {
        battleType.spriteName = Proxy.battleSelectProxy.getBattleTypeName();
        // MakePixelPerfect runs after each sprite change so the widget takes the new sprite's
        // native size.
        battleType.MakePixelPerfect();

        mapType.spriteName = Proxy.battleSelectProxy.getMapName();
        mapType.MakePixelPerfect();
    }

    private void redrawEscape()
    {
        // Only ore car battles on map 1 show the marker, named from the local player's team id
        // (team 2 gives battlePlayerType_9_2).
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR && SingtonMgr.gameManager.mapId == 1)
        {
            BattleUserVo vo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
            escapeType.spriteName = string.Format("battlePlayerType_9_{0}", vo.tId);
            escapeType.gameObject.SetActive(true);
        }
        else
        {
            escapeType.gameObject.SetActive(false);
        }
        escapeType.MakePixelPerfect();
    }

    private void redrawState()
    {
        // Both blocks start hidden, so a null step or an unlisted status leaves the status area
        // empty.
        select.SetActive(false);
        adjust.SetActive(false);

        protocol.CommonBanPickStep step = Proxy.battleBanProxy.commonBanPickStep;
        if (step != null)
        {
            switch (step.banPickStatus)
            {
                case protocol.BATTLE_BAN_PICK_STATUS.BAN: 
                case protocol.BATTLE_BAN_PICK_STATUS.PICK:
                case protocol.BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW:
                    select.SetActive(true);
                    redrawSelect();
                    break;
                case protocol.BATTLE_BAN_PICK_STATUS.PER_READY:
                    adjust.SetActive(true);
                    redrawAdjustTime();
                    break;
                default:
                    break;
            }
        }
    }

    private void redrawSelect()
    {
        protocol.CommonBanPickStep step = Proxy.battleBanProxy.commonBanPickStep;
        if (step.banPickStatus == protocol.BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW)
        {
            labCamp.text = "蓝方";
            labPos.text = "1号位";
            labBanType.text = "禁";
        }
        else
        {
            // Joins the step's positions with slashes, so posList [1, 2] gives "1/2" and the label
            // "1/2号位"; an empty list gives "号位".
            var posArr = "";
            for (int i = 0; i < step.posList.Count; i++)
            {
                posArr += step.posList[i];
                if (i < step.posList.Count - 1)
                {
                    posArr += "/";
                }
            }
            // tId 1 gets one camp text and any other tId the other; status value 0 gets the ban
            // text, anything else the pick text.
            labCamp.text = (step.tId == 1) ? "蓝方" : "红方";
            labPos.text = string.Format("{0}号位", posArr);
            labBanType.text = ((int)step.banPickStatus == 0) ? "禁" : "选";
        }

        // The hero type filter shows only in the prepare and select states that the view has
        // already chosen.
        if (Proxy.battleBanProxy.currentState == BattleBanEnum.prepare || Proxy.battleBanProxy.currentState == BattleBanEnum.select)
        {
            heroTypeGrid.gameObject.SetActive(true);
            redrawHeroTypeGrid();
        }
        else
        {
            heroTypeGrid.gameObject.SetActive(false);
        }
    }

    private void redrawAdjustTime()
    {
        labAdjust.text = string.Format("[eaff00]{0}[-]秒后进入战场", Proxy.battleBanProxy.currentAdjustTime);
    }

    public void redrawHeroTypeGrid()
    {
        heroTypeList.Clear();

        // Observers get an empty list, so the grid shows no type buttons; players get five,
        // indexed 0 to 4.
        if (Model.battleVo.isObserver == false)
        {
            for (int i = 0; i < 5; i++)
            {
                heroTypeList.Add(new BattleBanHeroTypeItemVo(i));
            }
        }

        heroTypeGrid.flushData();
    }

    private void redrawBanGrid()
    {
        banList.Clear();

        // One ban entry per team, for team ids 1 and 2, rebuilt on each redraw.
        banList.Add(new BattleBanItemVo(1));
        banList.Add(new BattleBanItemVo(2));

        banGrid.flushData();
    }
}
