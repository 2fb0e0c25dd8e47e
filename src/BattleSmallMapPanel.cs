/*
 * Draws a minimap of the current battle in the screen's top-left corner and keeps it in step with
 * the battle. show() finds the scene object named "foreGround", and redraw() sizes the panel from
 * that object's "bg" collider. redraw() then clears each static layer's list, refills it from the
 * children of one named foreground child and flushes it into its DataGroup. Moving things go
 * through the DataDynamic collections instead: listeners registered once in init() add and remove
 * heroes, monsters and skills, and showTip() adds timed markers. hide() empties only the dynamic
 * collections, and the static grids are rebuilt on every show().
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

public class BattleSmallMapPanel : MonoBehaviour
{
    /// <summary>
    /// Guards init(), which both Awake() and show() call, so the widget lookups and event listener
    /// registration happen only once.
    /// </summary>
    private bool isInit;
    public UISprite bg;
    public GameObject map;
    public GameObject dynamic;
    public UISprite lookBox;
    public GameObject btnTip;

    /// <summary>
    /// Fraction of the screen size given to the observer look box before it is divided by the
    /// camera multiple; see redrawLookBox().
    /// </summary>
    private const float lookBoxMultiple = 0.05f;

    /// <summary>
    /// Moving content: heroes, monsters, tips and skill markers are added and removed one at a time
    /// through these collections rather than rebuilt from lists.
    /// </summary>
    public DataDynamic heros;
    public DataDynamic tips;
    public DataDynamic tipWorlds;
    public DataDynamic skills;
    /// <summary>
    /// Static layers: init() binds each grid to one of the lists below, and its redraw method
    /// clears that list, refills it and calls flushData().
    /// </summary>
    public DataGroup colliderGrid;
    public DataGroup holdGrid;
    public DataGroup materialGrid;
    public DataGroup groundMaterialGrid;
    public DataGroup towerGrid;
    public DataGroup converyGrid;
    public DataGroup oreGrid;
    public DataGroup npcGrid;
    public DataGroup kuangGrid;
    public DataGroup carPosGrid;
    public DataGroup ICUGrid;

    /// <summary>
    /// The redraw methods clear and refill these instances, which init() handed to the grids,
    /// rather than assigning new lists.
    /// </summary>
    public List<BattleSmallMapTowerItemVo> towerList = new List<BattleSmallMapTowerItemVo>();
    public List<BattleSmallMapMaterialItemVo> materialList = new List<BattleSmallMapMaterialItemVo>();
    public List<BattleGroundMaterialItemVo> groundMaterialList = new List<BattleGroundMaterialItemVo>();
    public List<BattleSmallMapHoldItemVo> holdList = new List<BattleSmallMapHoldItemVo>();
    public List<BattleSmallMapColliderItemVo> colliderList = new List<BattleSmallMapColliderItemVo>();
    public List<BattleSmallMapConveryItemVo> converyList = new List<BattleSmallMapConveryItemVo>();
    public List<BattleSmallMapOreItemVo> oreList = new List<BattleSmallMapOreItemVo>();
    public List<BattleSmallMapKuangItemVo> kuangList = new List<BattleSmallMapKuangItemVo>();
    public List<BattleSmallMapNPCItemVo> npcList = new List<BattleSmallMapNPCItemVo>();
    public List<BattleSmallMapICUItemVo> icuList = new List<BattleSmallMapICUItemVo>();
    public List<BattleSmallMapCarPosItemVo> carPosList = new List<BattleSmallMapCarPosItemVo>();
    public BattleTipSimplePanel battleTipSimplePanel;

    /// <summary>
    /// 大厅地图中没有前景，小地图得到主前景
    /// </summary>
    GameObject goForeGround; //主前景

    /// <summary>
    /// The name lookups run first because the bindings and listeners below dereference the fields
    /// they fill.
    /// </summary>
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // These widgets are searched for under the "dynamic" child, the next set at the root
        // (empty path) and the grid set under "map". redrawBg() positions each of those parents.
        Utils.addUIItemComponent(this, new string[] { "heros", "tips", "tipWorlds", "battleTipSimplePanel", "skills", "lookBox" }, "dynamic");
        Utils.setUiItemWithSameName(this, new string[] { "map", "bg", "dynamic", "btnTip" }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[]{
            "colliderGrid","holdGrid","towerGrid","materialGrid","groundMaterialGrid","converyGrid","oreGrid","npcGrid","kuangGrid","ICUGrid","carPosGrid"},"map");
        // Each grid takes the list its redraw method refills; the DataDynamic collections take
        // only a renderer type because their entries arrive through addData().
        towerGrid.init(towerList, typeof(BattleSmallMapTowerItem));
        materialGrid.init(materialList, typeof(BattleSmallMapMaterialItem));
        groundMaterialGrid.init(groundMaterialList, typeof(BattleGroundMaterialItem));
        holdGrid.init(holdList, typeof(BattleSmallMapHoldItem));
        colliderGrid.init(colliderList, typeof(BattleSmallMapColliderItem));
        converyGrid.init(converyList, typeof(BattleSmallMapConveryItem));
        oreGrid.init(oreList, typeof(BattleSmallMapOreItem));
        heros.init(typeof(BattleSmallMapHeroItem));
        tips.init(typeof(BattleSmallMapTipItem));
        tipWorlds.init(typeof(BattleSmallMapTipWorldItem));
        skills.init(typeof(BattleSmallMapSkillItem));
        npcGrid.init(npcList, typeof(BattleSmallMapNPCItem));
        kuangGrid.init(kuangList, typeof(BattleSmallMapKuangItem));
        ICUGrid.init(icuList, typeof(BattleSmallMapICUItem));
        carPosGrid.init(carPosList , typeof(BattleSmallMapCarPosItem));
        UIEventListener.Get(bg.gameObject).onHover = onHoverItem;
        UIEventListener.Get(btnTip).onClick = onClickTip;
        // Hero, monster and skill events keep the dynamic layer current; the enlarge and reduce
        // events only resize the look box.
        Model.eventManager.addEventListener(BaseEvent.CreateHero, onCreateHero);
        Model.eventManager.addEventListener(BaseEvent.CreatePveHero, onCreatePveHero);
        Model.eventManager.addEventListener(BaseEvent.SmallHeroChange, onSmallHeroChange);
        Model.eventManager.addEventListener(BaseEvent.PveHeroDead, onSmallHeroPveChange);
        Model.eventManager.addEventListener(BaseEvent.CreateMonster, onCreateMonster);
        Model.eventManager.addEventListener(BaseEvent.SmallMapSkill, onSmallMapSkill);
        Model.eventManager.addEventListener(BaseEvent.EnlargeMap, onEnlargeMap);
        Model.eventManager.addEventListener(BaseEvent.ReduceMap, onReduceMap);
    }

    /// <summary>
    /// Removes a PVE hero's marker when it dies, undoing onCreatePveHero.
    /// </summary>
    private void onSmallHeroPveChange(GameEventArgs e)
    {
        HeroBase heroBase = e.data as HeroBase;
        heros.clearData(heroBase);
    }


    private void onCreatePveHero(GameEventArgs e)
    {
        HeroBase heroBase = e.data as HeroBase;
        heros.addData(heroBase);
    }

    void onClickTip(GameObject go)
    {
        Proxy.introduceTipProxy.show((int)SingtonMgr.gameManager.BattleType);
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// Only in observer mode, the look box follows the battle camera each frame. Its world position
    /// is converted to minimap units with the same Utils.scale factor that every marker uses.
    /// </summary>
    void Update()
    {
        if (!Model.battleVo.isObserver)
        {
            return;
        }
        Vector3 vector3 =AppDelegate.battleCamera.transform.position;
        lookBox.transform.localPosition = new Vector3(vector3.x * Utils.scale, vector3.y * Utils.scale, 0);
    }

    void onHoverItem(GameObject go, bool isHover)
    {
        Proxy.battleProxy.isHoverSmallMap = isHover;
    }

    /// <summary>
    /// Shows a new hero if it is the local player, a teammate outside ONE_VS_ALL, any hero for a
    /// low-level ONE_VS_ALL player, or any hero when observing.
    /// </summary>
    void onCreateHero(GameEventArgs e)
    {
        HeroController heroController = e.data as HeroController;
        if (isMyTeamHero(heroController) || isOneVsAllLowerLevel() || Model.battleVo.isObserver)
        {
            heros.addData(heroController);
        }
    }

    /// <summary>
    /// Rebuilds the hero layer with the same visibility rule as onCreateHero, then adds every
    /// monster without filtering.
    /// </summary>
    void onSmallHeroChange(GameEventArgs e)
    {
        heros.clearAll();
        foreach (HeroController heroController in HeroManger.Instance.heroMaps.Values)
        {
            if (isMyTeamHero(heroController) || isOneVsAllLowerLevel() || Model.battleVo.isObserver)
            {
                heros.addData(heroController);
            }
        }
        foreach (Monster monster in HeroManger.Instance.monsterMap.Values)
        {
            heros.addData(monster);
        }
    }

    void onCreateMonster(GameEventArgs e)
    {
        Monster monster = e.data as Monster;
        heros.addData(monster);
    }


    /// <summary>
    /// The event data is tried as an AttackController first, then as an ObjectController; any other
    /// payload is ignored.
    /// </summary>
    void onSmallMapSkill(GameEventArgs e)
    {
        AttackController attackController = e.data as AttackController;
        if (attackController != null)
        {
            skills.addData(new BattleSmallMapSkillItemVo(attackController));
            return;
        }
        ObjectController objectController = e.data as ObjectController;
        if (objectController != null)
        {
            skills.addData(new BattleSmallMapSkillItemVo(objectController));
            return;
        }
    }

    /// <summary>
    /// Zooming resizes only the look box, because map layers are placed with Utils.scale, which the
    /// camera multiple does not enter.
    /// </summary>
    void onEnlargeMap(GameEventArgs e)
    {
        redrawLookBox();
    }

    void onReduceMap(GameEventArgs e)
    {
        redrawLookBox();
    }

    /// <summary>
    /// The local player's hero always counts; a teammate counts only when the battle type is not
    /// ONE_VS_ALL, so in that mode every other hero is treated as an enemy.
    /// </summary>
    bool isMyTeamHero(HeroController hc)
    {
        return hc.Uid.Equals(AppDelegate.UID) || (hc.TeamId == SingtonMgr.gameManager.MyTeamId && SingtonMgr.gameManager.BattleType!=BATTLE_TYPE.ONE_VS_ALL);
    }

    /// <summary>
    /// Level 5 reveals all heroes in ONE_VS_ALL; level 6 falls back to the team filter.
    /// </summary>
    bool isOneVsAllLowerLevel()
    {
        return SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL && Model.userVo.commonUser.level <= 5;
    }
    /// <summary>
    /// The foreground is looked up on every call. If no object named "foreGround" exists, redrawBg
    /// keeps its previous layout and every list-based layer is flushed empty.
    /// </summary>
    public void show()
    {
        init();
        gameObject.SetActive(true);
        battleTipSimplePanel.hide();
        goForeGround = GameObject.Find("foreGround");
        redraw();
    }

    /// <summary>
    /// The static grids keep their items until the next show() rebuilds them.
    /// </summary>
    public void hide()
    {
        gameObject.SetActive(false);
        heros.clearAll();
        tips.clearAll();
        tipWorlds.clearAll();
        skills.clearAll();
    }

    /// <summary>
    /// With an empty uid, the hero layer is rebuilt: own-team heroes always, and enemies only when
    /// isShow is true. The observer case is not applied here. With a uid, only that enemy is added
    /// or removed, and own-team heroes missing from the layer are added back. Monsters are re-added
    /// at the end in both branches.
    /// </summary>
    public void showEnemy(bool isShow, string uid = "")
    {

        if (uid == string.Empty)
        {
            heros.clearAll();

            foreach (HeroController heroController in HeroManger.Instance.heroMaps.Values)
            {
                if (isShow || isMyTeamHero(heroController) || isOneVsAllLowerLevel())
                {
                    heros.addData(heroController);
                }
            }
        }
        else
        {
            foreach (HeroController heroController in HeroManger.Instance.heroMaps.Values)
            {
                if (isMyTeamHero(heroController) || isOneVsAllLowerLevel())
                {
                    // hadData stops own-team heroes that are already listed from being added
                    // twice.
                    if (heros.hadData(heroController) == false)
                        heros.addData(heroController);
                }
                else if (heroController.Uid == uid)
                {
                    if (isShow)
                    {
                        heros.addData(heroController);
                    }
                    else
                    {
                        heros.clearData(heroController);
                    }
                }
            }
        }
        foreach (Monster monster in HeroManger.Instance.monsterMap.Values)
        {
            heros.addData(monster);
        }
    }

    public void refreshHeros()
    {
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            //矿工模式需要刷新矿工位置和名字
            heros.refreshData();
        }
    }

    /// <summary>
    /// Each tip is added twice: once as a minimap marker at the scaled point and once as a marker
    /// that tracks the same world point in the battle view.
    /// </summary>
    public void showTip(BattleTipEnum battleTipEnum, Vector3 worldPoint)
    {
        tips.addData(new BattleSmallMapTipItemVo(battleTipEnum, worldPoint));
        tipWorlds.addData(new BattleSmallMapTipWorldItemVo(battleTipEnum, worldPoint));
    }

    /// <summary>
    /// The background comes first because it places the panel, map and dynamic parents the later
    /// layers draw into. In ESCAPE battles, redrawKuangGrid, which runs after redrawJudianGrid,
    /// replaces the hold list that redrawJudianGrid built.
    /// </summary>
    public void redraw()
    {
        redrawBg();
        redrawLookBox();
        redrawColliderGrid();
        redrawJudianGrid();
        redrawTowerGrid();
        redrawArmyGrid();
        redrawConveryGrid();
        redrawOreGrid();
        redrawNpcGrid();
        redrawKuangGrid();
        redrawICUGrid();
        redrawCarPosGrid();
    }

    /// <summary>
    /// Example with Utils.scale 0.1 and a 2000 by 1200 collider: the background becomes 200 by 120.
    /// On a 1280 by 720 screen the panel moves to (-640 + 100, 360 - 60) = (-540, 300), so a
    /// background centred on the panel has its top-left corner at (-640, 360).
    /// </summary>
    void redrawBg()
    {
        if (goForeGround == null)
        {
            return;
        }
        Transform tBg = goForeGround.transform.Find("bg");
        if (tBg == null)
        {
            return;
        }
        BoxCollider2D boxCollide = tBg.GetComponent<BoxCollider2D>();
        boxCollide.enabled = false;
        bg.width = (int)(boxCollide.size.x * Utils.scale);
        bg.height = (int)(boxCollide.size.y * Utils.scale);
        transform.localPosition = new Vector3(-ScreenManager.fullWidth / 2f, ScreenManager.fullHeight / 2f) + new Vector3(bg.width / 2f, -bg.height / 2f);
        // The dynamic layer is shifted by the negated, scaled foreground position plus collider
        // offset. This lets markers sit at worldPosition * Utils.scale and still land on the
        // matching spot of the background. The map layer is shifted by the offset alone.
        dynamic.transform.localPosition = -(goForeGround.transform.position + new Vector3(boxCollide.offset.x, boxCollide.offset.y)) * Utils.scale;
        map.transform.localPosition = -boxCollide.offset * Utils.scale;
        // The tip button sits 70 units right of and 30 units below the background's top-right
        // corner.
        btnTip.transform.localPosition = new Vector3(bg.width / 2f, bg.height / 2f) + new Vector3(70, -30, 0);
        UIPanel skillPanel = skills.GetComponent<UIPanel>();
        // Skill markers are clipped to a region as wide as the background and 10 units taller,
        // centred at (bg.width / 2, -30).
        skillPanel.baseClipRegion =new Vector4(bg.width / 2f, -30, bg.width, bg.height + 10);
    }

    /// <summary>
    /// Size is the screen size times 0.05 divided by the camera multiple. Example: with a multiple
    /// of 2 on a 1280 by 720 screen, scale is 0.025 and the box is 32 by 18.
    /// </summary>
    void redrawLookBox()
    {
        if (!Model.battleVo.isObserver)
        {
            lookBox.gameObject.SetActive(false);
            return;
        }

        var scaleyuan = 1 / AppDelegate.battleCamera.getCurrentMultiple();
        var scale = scaleyuan * lookBoxMultiple;
        lookBox.gameObject.SetActive(true);
        lookBox.width = (int)(ScreenManager.fullWidth * scale);
        lookBox.height = (int)(ScreenManager.fullHeight * scale);
    }

    /// <summary>
    /// Children of "floor" without a BoxCollider2D are skipped.
    /// </summary>
    void redrawColliderGrid()
    {
        colliderList.Clear();
        if (goForeGround != null)
        {
            Transform tFloor = goForeGround.transform.Find("floor");
            for (int i = 0; i < tFloor.childCount; i++)
            {
                Transform t = tFloor.GetChild(i);
                BoxCollider2D boxCollider2D = t.GetComponent<BoxCollider2D>();
                if (boxCollider2D == null)
                {
                    continue;
                }
                colliderList.Add(new BattleSmallMapColliderItemVo(boxCollider2D));
            }
        }
        colliderGrid.flushData();
    }

    void redrawJudianGrid()
    {
        holdList.Clear();
        if (goForeGround != null)
        {
            Transform tjudian = goForeGround.transform.Find("judian");
            if (tjudian !=null)
            {
                for (int i = 0; i < tjudian.childCount; i++)
                {
                    Transform t = tjudian.GetChild(i);
                    BoxCollider2D boxCollider2D = t.GetComponent<BoxCollider2D>();
                    if (boxCollider2D == null)
                    {
                        continue;
                    }
                    // The number is the child index plus one, counted before skipping. If child 0
                    // has no collider, child 1 still gets 2.
                    holdList.Add(new BattleSmallMapHoldItemVo(boxCollider2D, i + 1, 1));
                }
            }
        }
        holdGrid.flushData();
    }
    void redrawTowerGrid()
    {
        towerList.Clear();
        if (goForeGround != null)
        {
            Transform tDiaoBao = goForeGround.transform.Find("diaobao");
            if (tDiaoBao != null)
            {
                for (int i = 0; i < tDiaoBao.childCount; i++)
                {
                    Transform t = tDiaoBao.GetChild(i);
                    Tower tower = t.GetComponent<Tower>();
                    towerList.Add(new BattleSmallMapTowerItemVo(tower));
                }
            }
        }
        towerGrid.flushData();
    }

    //已屯兵营和建筑旗帜
    void redrawArmyGrid()
    {
        materialList.Clear();
        groundMaterialList.Clear();
        if (goForeGround != null)
        {
           // Each junbei tower and each npc adds one entry to both lists, so the material and
           // ground material lists keep the same length and order.
           Transform tjunbei = goForeGround.transform.Find("junbei");
           if (tjunbei != null)
           {
               for (int i = 0; i < tjunbei.childCount; i++)
               {
                   Transform t = tjunbei.GetChild(i);
                   Tower tower = t.GetComponent<Tower>();
                   materialList.Add(new BattleSmallMapMaterialItemVo(tower));
                   groundMaterialList.Add(new BattleGroundMaterialItemVo(tower));
               }
           }
        }
        if (goForeGround != null)
        {
            // The npcs children also feed redrawNpcGrid, so each npc appears in three layers.
            Transform tnpcs = goForeGround.transform.Find("npcs");
            if (tnpcs != null)
            {
                for (int i = 0; i < tnpcs.childCount; i++)
                {
                    Transform t = tnpcs.GetChild(i);
                    Npc npc = t.GetComponent<Npc>();
                    materialList.Add(new BattleSmallMapMaterialItemVo(npc));
                    groundMaterialList.Add(new BattleGroundMaterialItemVo(npc));
                }
            }
        }

        materialGrid.flushData();
        groundMaterialGrid.flushData();
    }
    /// <summary>
    /// Every child of "csm" becomes one item, with no component required.
    /// </summary>
    void redrawConveryGrid()
    {
        converyList.Clear();
        if (goForeGround != null)
        {
            Transform tDiaoBao = goForeGround.transform.Find("csm");
            if (tDiaoBao != null)
            {
                for (int i = 0; i < tDiaoBao.childCount; i++)
                {
                    Transform t = tDiaoBao.GetChild(i);
                    converyList.Add(new BattleSmallMapConveryItemVo(t));
                }
            }
        }
        converyGrid.flushData();
    }

    void redrawOreGrid()
    {
        oreList.Clear();
        if (goForeGround != null)
        {
          Transform tOres = goForeGround.transform.Find("ores");
          if (tOres != null)
          {
              for (int i = 0; i < tOres.childCount; i++)
              {
                  Transform t = tOres.GetChild(i);
                  // In ESCAPE battles every ore item's sprite is set to "battle_hold_1", whatever
                  // its constructor assigned.
                  BattleSmallMapOreItemVo vo=new BattleSmallMapOreItemVo(t);
                  if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
                      vo.strOre = "battle_hold_1";
                  oreList.Add(vo);
              }
          }
        }
        oreGrid.flushData();
       // After the flush, ESCAPE battles dispatch HideOre once per ore child, with that child's
       // Ore component as data.
       if (SingtonMgr.gameManager.BattleType==BATTLE_TYPE.ESCAPE)
       {
           if (goForeGround != null)
           {
               Transform tOres = goForeGround.transform.Find("ores");
               if (tOres != null)
               {
                   for (int i = 0; i < tOres.childCount; i++)
                   {
                       Transform t = tOres.GetChild(i);
                       Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HideOre, t.GetComponent<Ore>()));
                   }
               }
           }
       }
    }
    void redrawNpcGrid()
    {
        npcList.Clear();
        if (goForeGround != null)
        {
            Transform tNpcs = goForeGround.transform.Find("npcs");
            if (tNpcs != null)
            {
                for (int i = 0; i < tNpcs.childCount; i++)
                {
                    Transform t = tNpcs.GetChild(i);
                    npcList.Add(new BattleSmallMapNPCItemVo(t));
                }
            }
        }
        npcGrid.flushData();
    }

    /// <summary>
    /// ESCAPE battles draw the "kuangs" children as hold items, numbered from 1 like judian, in
    /// place of the judian entries. Other battle types draw them as kuang items in kuangGrid.
    /// </summary>
    void redrawKuangGrid()
    {
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            holdList.Clear();
            if (goForeGround != null)
            {
                Transform tkuangs = goForeGround.transform.Find("kuangs");
                if (tkuangs != null)
                {
                    for (int i = 0; i < tkuangs.childCount; i++)
                    {
                        Transform t = tkuangs.GetChild(i);
                        BoxCollider2D boxCollider2D = t.GetComponent<BoxCollider2D>();
                        if (boxCollider2D == null)
                        {
                            continue;
                        }
                        holdList.Add(new BattleSmallMapHoldItemVo(boxCollider2D, i + 1, 1));
                    }
                }
            }
            holdGrid.flushData();
        }
        else
        {
            kuangList.Clear();
            if (goForeGround != null)
            {
                Transform tkuangs = goForeGround.transform.Find("kuangs");
                if (tkuangs != null)
                {
                    for (int i = 0; i < tkuangs.childCount; i++)
                    {
                        Transform t = tkuangs.GetChild(i);
                        BattleSmallMapKuangItemVo battleSmallMapKuang = new BattleSmallMapKuangItemVo(t);
                        kuangList.Add(battleSmallMapKuang);
                    }
                }
            }
            kuangGrid.flushData();
        }
    }

    void redrawCarPosGrid()
    {
        carPosList.Clear();
        if (goForeGround != null)
        {
            Transform tNpcs = goForeGround.transform.Find("carPos");
            if (tNpcs != null)
            {
                for (int i = 0; i < tNpcs.childCount; i++)
                {
                    Transform t = tNpcs.GetChild(i);
                    BattleSmallMapCarPosItemVo battleSmallMapCarPos = new BattleSmallMapCarPosItemVo(t);
                    carPosList.Add(battleSmallMapCarPos);
                }
            }
        }
        carPosGrid.flushData();
    }

    /// <summary>
    /// The "jiuhu" transform itself, not one of its children, becomes the single ICU item; the
    /// one-pass loop adds exactly one entry when it exists.
    /// </summary>
    void redrawICUGrid()
    {
        icuList.Clear();
        if (goForeGround != null)
        {
            Transform tnpcs = goForeGround.transform.Find("jiuhu");
            if (tnpcs != null)
            {
                for (int i = 0; i < 1; i++)  //肯定只有一个
                {
                    Transform t = tnpcs;
                    icuList.Add(new BattleSmallMapICUItemVo(t));
                }
            }
        }
        ICUGrid.flushData();
    }
}
