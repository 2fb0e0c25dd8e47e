/*
 * Keeps a per-hero overhead HUD (name, blood bar, type icon, buff grid) pinned above the hero it
 * is bound to. updateData binds a HeroBase and sets up the widgets once per binding. Update moves
 * the HUD every frame by projecting the hero through the main camera and then the UI camera.
 * Global events for HP change and hiding are subscribed only while the object is enabled, and they
 * change the HUD's fill and alpha. currentState is shared by the event handlers and reset(), which
 * turns it into one alpha applied to every widget.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using UnityEngine;

public class BattlePveHeroItem : BaseItemRender
{

    /// <summary>
    /// Base upward offset above the hero in UI units. Update multiplies it by the battle camera
    /// multiple.
    /// </summary>
    const float adjustPositionY = 120;
    public UIPanel uiPanel;
    public UISprite blood;
    public UILabel labName;
    public UISlider bloodSlider;
    public UISlider reloadSlider;
    public UISlider debuffSlider;
    public UISprite heroType;
    public UISprite debuffIcon;
    public UISprite bgHeroType;
    public UISprite officialBg;
    public UISprite statePveBg;
    public GameObject debuff;
    public DataGroup buffGrid;

    /// <summary>
    /// The hero this HUD follows. While it is null, Update does nothing.
    /// </summary>
    private HeroBase hc;
    private BuffBase debuffBase = null;
    private float totalDebuffTime = 0;
    private float totalReloadBulletTime = 0;
    /// <summary>
    /// Drives reset(): show gives alpha 1, hide gives 0.2, and any other state gives 0.
    /// </summary>
    private BattleHeroItemEnum currentState = BattleHeroItemEnum.show;

    public List<BattleBuffItemVo> buffList = new List<BattleBuffItemVo>();


    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        // The panel is cached so updateData can raise the depth for the local player's hero.
        uiPanel = GetComponent<UIPanel>();
        Utils.setUiItemWithSameName(this, new string[] { "labName" });
        Utils.setUiItemWithSameName(this, new string[] { "blood" }, "bloodSlider");
        Utils.setUiItemWithSameName(this, new string[] { "heroType", "bgHeroType" }, "heroType");
        Utils.setUiItemWithSameName(this, new string[] { "debuffSlider", "debuffIcon" }, "debuff");
        Utils.setUiItemWithSameName(this, new string[] { "debuff", "buffGrid", "reloadSlider", "bloodSlider" });
        Utils.setUiItemWithSameName(this, new string[] { "officialBg" }, "officialTitle");
        Utils.setUiItemWithSameName(this, new string[] { "statePveBg" }, "stateTitle");

        buffGrid.init(null, typeof(BattleBuffItem));
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// Runs each frame and is also called directly from updateData, so the HUD is placed before its
    /// first frame.
    /// </summary>
    void Update()
    {
        if (hc == null)
        {
            return;
        }

        if (Camera.main == null || UICamera.currentCamera == null)
        {
            return;
        }

        // The hero's world position goes to screen space through the main camera, then back to
        // world space through the UI camera. z is set to 0 so the HUD stays on the UI plane.
        Vector3 screenPosition = Camera.main.WorldToScreenPoint(hc.transform.position);
        Vector3 worldPosition = UICamera.currentCamera.ScreenToWorldPoint(screenPosition);
        transform.position = new Vector3(worldPosition.x, worldPosition.y, 0);

        // LayerHUD在3D场景中距离头顶的偏移距离
        float multiple = AppDelegate.battleCamera.getCurrentMultiple();
        // Offset and scale follow the camera multiple. For example, a multiple of 1.5 lifts the
        // HUD 180 units and scales it to 1.5.
        transform.localPosition += new Vector3(0, adjustPositionY * multiple, 0);
        transform.localScale = new Vector3(multiple, multiple, 1f);
    }


    /// <summary>
    /// Listeners live only while enabled. updateData deactivates the object for null data, which
    /// also removes them.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.HpUpdate, onHpUpdate);
        Model.eventManager.addEventListener(BaseEvent.HeroHide, onHeroHide);
        Model.eventManager.addEventListener(BaseEvent.TotalHeroHdie, onTotalHeroHide);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.HpUpdate, onHpUpdate);
        Model.eventManager.removeEventListener(BaseEvent.HeroHide, onHeroHide);
        Model.eventManager.removeEventListener(BaseEvent.TotalHeroHdie, onTotalHeroHide);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        // A value that is not a HeroBase makes hc null, which hides the item.
        hc = data as HeroBase;

        if (hc == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        Update();

        // The title sprite is shown only in SPECIAL_TASK battles, using the officer id as the
        // sprite name.
        if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            officialBg.gameObject.SetActive(true);
            officialBg.spriteName = "" + hc.officialId;
        }
        else
        {
            officialBg.gameObject.SetActive(false);
        }
  
        labName.text = hc.Name;

        heroType.spriteName = string.Format("type_{0}", BaseData.HeroBaseMap[hc.HeroId].HeroType);
        labName.color = Color.green;
        blood.spriteName = "battle_blood";
        // Team 2 heroes get a red name and a red blood bar. Every other team id keeps green.
        if (hc.TeamId == 2)
        {
            labName.color = Color.red;
            blood.spriteName = "battle_blood_red";
        }


        // Percent divided by 100 gives the slider's fraction, e.g. 75 becomes 0.75.
        bloodSlider.value = hc.getAttrManager() ? hc.getAttrManager().getHpPercent() / 100 : 100;

        debuff.SetActive(false);
        buffList.Clear();
        buffGrid.flushData();
        reloadSlider.gameObject.SetActive(false);
        // The local player's own hero HUD is drawn above the others: depth 750 against 700.
        uiPanel.depth = hc.Uid.Equals(AppDelegate.UID) ? 750 : 700;
        currentState = BattleHeroItemEnum.show;
        // Each rebind starts fully visible. In SPECIAL_TASK battles, a hero with heroType 4 is
        // then made fully transparent.
        reset();

        if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK && hc.heroType == 4)
        {
            reset(0);
        }
    }

    private void reset()
    {
        float alpha = 0;
        // Maps the state to one alpha: show is 1, hide (own team hidden) is 0.2, otherhide is 0.
        alpha = currentState == BattleHeroItemEnum.show ? 1 : (currentState == BattleHeroItemEnum.hide ? 0.2f : 0);
        foreach (BattleBuffItem item in buffGrid.views)
        {
            item.reset(alpha);
        }
        debuffIcon.alpha = alpha;
        debuffSlider.alpha = alpha;
        labName.alpha = alpha;
        heroType.alpha = alpha;
        bgHeroType.alpha = alpha;
        bloodSlider.alpha = alpha;
        reloadSlider.alpha = alpha;
        officialBg.alpha = alpha;
        statePveBg.alpha = alpha;
    }

    /// <summary>
    /// Same as reset() but with an explicit alpha. The int parameter means only whole values such
    /// as 0 or 1 can be passed.
    /// </summary>
    private void reset(int i)
    {
        float alpha = 0;
        alpha = i;
        foreach (BattleBuffItem item in buffGrid.views)
        {
            item.reset(alpha);
        }
        debuffIcon.alpha = alpha;
        debuffSlider.alpha = alpha;
        labName.alpha = alpha;
        heroType.alpha = alpha;
        bgHeroType.alpha = alpha;
        bloodSlider.alpha = alpha;
        reloadSlider.alpha = alpha;
        officialBg.alpha = alpha;
        statePveBg.alpha = alpha;
    }

    private void onHpUpdate(GameEventArgs e)
    {
        HeroAttr hpAttr = e.data as HeroAttr;
        // The event is for this hero only if it carries the same attribute manager instance.
        if (hpAttr == hc.getAttrManager())
        {
            bloodSlider.value = hpAttr.getHpPercent() / 100;
        }
    }

    /// <summary>
    /// A hidden hero on the local team stays faintly visible at 0.2 alpha. A hidden enemy
    /// disappears fully. An unhidden hero goes back to show.
    /// </summary>
    private void onHeroHide(GameEventArgs e)
    {
        HeroController hh = e.data as HeroController;        
        if (hc == hh)
        {
            if (hh.Hide)
            {
                if (hh.TeamId == SingtonMgr.gameManager.MyTeamId)
                {
                    currentState = BattleHeroItemEnum.hide;
                }
                else
                {
                    currentState = BattleHeroItemEnum.otherhide;
                }
            }
            else
            {
                currentState = BattleHeroItemEnum.show;
            }
            reset();
        }
    }


    /// <summary>
    /// TotalHide always gives otherhide. With neither flag set, the hero is shown. If only Hide is
    /// set, the current state is kept and reapplied.
    /// </summary>
    private void onTotalHeroHide(GameEventArgs e)
    {
        HeroController hh = e.data as HeroController;
        if (hc == hh)
        {
            if (hh.TotalHide)
            {
                currentState = BattleHeroItemEnum.otherhide;
            }
            else if (!hh.Hide)
            {
                currentState = BattleHeroItemEnum.show;
            }
            reset();
        }
    }
}
