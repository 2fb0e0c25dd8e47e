/*
 * Implements one battle skill button. The value object fixes the skill id, slot and key label at
 * construction. The render item shows the icon and key, shows tips on hover, sends the matching
 * sync request on click, and runs an endless per-frame coroutine that reads the local hero's
 * cooldowns into a countdown label and a fill. When a cooldown that was seen running reaches zero,
 * it asks the hero panel for a cooldown-over item at this button's position.
 */
using UnityEngine;
using System.Collections;

public class BattleSkillItemVo : BaseSkillItemVo
{
    public string labKey;
    public BattleKeyEnum battleKeyEnum;
    
    public BattleSkillItemVo(int skillId, BattleKeyEnum battleKeyEnum) : base(skillId, false)
    {
        this.battleKeyEnum = battleKeyEnum;

        // The key label is resolved once here, so later rebinding shows only through a new value
        // object.
        KeyCode keyCode = Model.battleSetVo.getKeyCode(battleKeyEnum);
        labKey = Proxy.battleProxy.getKeyCodeDescribe(keyCode);
    }
}

public class BattleSkillItem : BaseSkillItem
{
    public UILabel labCD;
    public UILabel labKey;
    public UILabel doubleHitCD;
    public BattleSkillItemVo battleSkillItemVo;
    public TweenLoopFill cd;
    public UISprite heroIcon;

    /// <summary>
    /// Set while a cooldown is seen running, so the cooldown-over effect fires once per finished
    /// cooldown.
    /// </summary>
    private bool startCd = false;
    private Coroutine cdCoroutine;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "cd", "labKey", "labCD", "heroIcon","doubleHitCD" });
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.IconChange, onIconChange);
        Model.eventManager.addEventListener(BaseEvent.HeroIconChange, onHeroIconChange);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.IconChange, onIconChange);
        Model.eventManager.removeEventListener(BaseEvent.HeroIconChange, onHeroIconChange);
    }

    private void onIconChange(GameEventArgs e)
    {
        // Only the main skill slot swaps its icon. Army and flash slots ignore these events.
        if (battleSkillItemVo.battleKeyEnum != BattleKeyEnum.skill)
        {
            return;
        }

        int index = (int)e.data;
        string iconName = battleSkillItemVo.icon;
        // Indices 2 to 4 select a suffixed sprite, e.g. icon "x" with index 3 becomes "x_3". Any
        // other index uses the base icon.
        if (index == 2 || index == 3 ||  index == 4) {
            iconName =  string.Format("{0}_{1}", iconName, index);
        }

        icon.spriteName = iconName;
    }

    private void onHeroIconChange(GameEventArgs e)
    {

        if (battleSkillItemVo.battleKeyEnum != BattleKeyEnum.skill)
        {
            return;
        }

        int heroId = (int)e.data;
        if (heroIcon != null)
        {
            heroIcon.gameObject.SetActive(false);
            // A hero id of 0 or less leaves the portrait hidden.
            if (heroId > 0)
            {
                int skin = Model.userVo.getBaseSkinId(heroId);
                heroIcon.spriteName = "hero_" + skin;
                heroIcon.gameObject.SetActive(true);
            }
        }
    }

    protected override void onHoverItem(GameObject go, bool isHover)
    {

        if (isHover)
        {
            // The tip opens only for skill ids found in SkillBaseMap.
            if( BaseData.SkillBaseMap.ContainsKey(battleSkillItemVo.skillId))
              Proxy.battleSkillTipProxy.show(battleSkillItemVo.skillId, this.transform.position, false);
        }
        else
        {
            Proxy.battleSkillTipProxy.hide();
        }
    }



    protected override void onClickItem(GameObject go)
    {
        // Clicks do nothing while the local hero is absent.
        HeroController myController = HeroManger.Instance.getMyHero();
        if (myController == null)
            return;
        switch (battleSkillItemVo.battleKeyEnum)
        {
            case BattleKeyEnum.skill:

                // The main skill is gated by preUseSkill. Army and flash slots are gated only by
                // their cooldown being at or below 0.
                if(myController.preUseSkill())
                {
                    myController.preSendSync(13);
                }

                break;
            case BattleKeyEnum.armySkill1:
                if (myController.skillManager.ArmySkill1CD <= 0)
                {
                    myController.preSendArmySkillSync(11);
                }
                break;
            case BattleKeyEnum.armySkill2:
                if (myController.skillManager.ArmySkill2CD <= 0)
                {
                    myController.preSendArmySkillSync(12);
                }
                break;
            case BattleKeyEnum.flash:
                if (myController.skillManager.FlashCD <= 0)
                {
                    myController.preSendSync(14);
                }
                break;
        }

    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSkillItemVo = data as BattleSkillItemVo;
        if (battleSkillItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labKey.text = battleSkillItemVo.labKey;
        startCd = false;
        if (heroIcon != null)
        {
            heroIcon.gameObject.SetActive(false);
        }

        if(doubleHitCD != null)
        {
            doubleHitCD.text = string.Empty;
        }

        // Rebinding stops the previous loop, so one cooldown loop runs per item.
        if (cdCoroutine != null)
        {
            StopCoroutine(cdCoroutine);
        }
        cdCoroutine = StartCoroutine(startCD());
    }

    IEnumerator startCD()
    {
        while (true)
        {
                //one frame
            yield return new WaitForEndOfFrame();

            float cdTime = 0;
            float maxCdTime = 0;
            float doubleHitSkillCdTime = 0;

            HeroController myHero = HeroManger.Instance.getMyHero();
            if (myHero == null)
            {
                continue;
            }

            HeroSkill skill = myHero.skillManager;
            // Picks the cooldown source by skill kind. An army skill that matches neither slot
            // uses 0/1, so it shows as ready.
            if (battleSkillItemVo.isArmySkill())
            {
                if (battleSkillItemVo.skillId == Proxy.battleArmyProxy.skill1)
                {
                    cdTime = skill.ArmySkill1CD;
                    maxCdTime = skill.ArmySkill1MaxCD;
                }
                else if (battleSkillItemVo.skillId == Proxy.battleArmyProxy.skill2)
                {
                    cdTime = skill.ArmySkill2CD;
                    maxCdTime = skill.ArmySkill2MaxCD;
                }
                else
                {
                    cdTime = 0;
                    maxCdTime = 1;
                }
            }
            else if (battleSkillItemVo.isCommonSkill())
            {

                cdTime = skill.FlashCD;
                maxCdTime = skill.MaxFlashCD;
            }
            else
            {
                cdTime = skill.SkillCD;
                // MaxSkillCDForShow is used for the fill when positive. Otherwise the real maximum
                // is used.
                maxCdTime = skill.MaxSkillCDForShow > 0f ? skill.MaxSkillCDForShow : skill.MaxSkillCD;
                doubleHitSkillCdTime = skill.DoubleHitSkillCd;
            }

            // Rounds up for display, e.g. 2.3 seconds shows "3". At 0, the label is empty.
            int showCDTime = Mathf.Max(0, Mathf.CeilToInt(cdTime));
            // Fill fraction clamped to 0–1, e.g. 2.3 of 10 gives 0.23.
            float percent = Mathf.Max(0, Mathf.Min(1f, cdTime / maxCdTime));
            labCD.text = showCDTime == 0 ? string.Empty : showCDTime.ToString();
            cd.setEndValue(percent);
            // A drop to 0 after a positive reading spawns one cooldown-over item.
            if (startCd && percent <= 0)
            {
                View.battleView.battleHeroPanel.addSkillCdOverItem(this.transform.position);
                startCd = false;
            }

            if (percent > 0)
            {
                startCd = true;
            }

            if (doubleHitCD != null)
            {
                doubleHitCD.text = string.Empty;
                // The double-hit countdown appears only while the main cooldown label is empty.
                if (showCDTime  == 0 && doubleHitSkillCdTime > 0f)
                {
                    int doubleHitCd = Mathf.CeilToInt(doubleHitSkillCdTime);
                    if (doubleHitCd > 0)
                    {
                        doubleHitCD.text = doubleHitCd.ToString();
                    }
                }
            }
        }
    }
}
