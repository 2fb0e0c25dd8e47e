/*
 * Shows the local hero's passive skill cooldown. A coroutine polls the hero's skill manager at
 * each frame end, writes the remaining whole seconds and a 0..1 fill, and tells the hero panel
 * when a cooldown ends. Hovering shows or hides the skill tip. A PassiveSkillDescCnt event shows a
 * count label, which updateData hides again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattlePassiveSkillItemVo : BaseSkillItemVo
{
    public BattlePassiveSkillItemVo(int skillId)
        : base(skillId, false)
    {
    }
}

public class BattlePassiveSkillItem : BaseSkillItem
{
    private BattlePassiveSkillItemVo battlePassiveSkillItemVo;
   
    public UILabel labCD;
    public TweenLoopFill cd;

    /// <summary>
    /// 是否正在冷却
    /// </summary>
    private bool startCd = false;
    public UILabel descCnt;

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "cd", "labCD", "descCnt" });

        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    /// <summary>
    /// The tip is shown only for skill ids present in the skill table. Leaving the item hides the
    /// tip in every case.
    /// </summary>
    protected override void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            if (BaseData.SkillBaseMap.ContainsKey(battlePassiveSkillItemVo.skillId))
            {
                Proxy.battleSkillTipProxy.show(battlePassiveSkillItemVo.skillId, this.transform.position, false);
            }
        }
        else
        {
            Proxy.battleSkillTipProxy.hide();
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        battlePassiveSkillItemVo = data as BattlePassiveSkillItemVo;
        if (battlePassiveSkillItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        descCnt.gameObject.SetActive(false);

        StopCoroutine(startCD());
        StartCoroutine(startCD());
    }

    private IEnumerator startCD()
    {
        while (true)
        {
            // Each pass waits for the frame end before reading. The loop ends only when the
            // coroutine is stopped or the object is deactivated.
            yield return new WaitForEndOfFrame();

            // 被动技能cd
            float cdTime = 0;
            float maxCdTime = 0;

            HeroController hctrl = HeroManger.Instance.getMyHero();
            if (hctrl == null)
            {
                // With no local hero, the label and fill keep their last values.
                continue;
            }
            HeroSkill hast = hctrl.skillManager;
            cdTime = hast.PassiveSkillCd;
            maxCdTime = hast.MaxPassiveSkillCd;
            
            // A zero maximum means there is no cooldown to show. This check also keeps the ratio
            // below from dividing by zero.
            if (maxCdTime == 0)
            {
                labCD.text = string.Empty;
                cd.setEndValue(0f);
                continue;
            }
            // For example, cdTime 2.3 with a maximum of 10 shows "3" and a fill of 0.23. Negative
            // times clamp to 0, and a ratio above 1 clamps to 1.
            int perCd = Mathf.Max(0, Mathf.CeilToInt(cdTime));
            float ratio = Mathf.Max(0, Mathf.Min(1, cdTime / maxCdTime));
            
            labCD.text = (perCd == 0 ? string.Empty : perCd.ToString());
            cd.setEndValue(ratio);

            // startCd records that a cooldown was running. The finish effect therefore fires once,
            // on the frame the ratio reaches 0, and not on every idle frame.
            if (startCd && ratio <= 0)
            {
                View.battleView.battleHeroPanel.addSkillCdOverItem(this.transform.position);
                startCd = false;
            }

            if (ratio > 0)
            {
                startCd = true;
            }
        }
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.PassiveSkillDescCnt, onPassiveSkillDescCnt);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.PassiveSkillDescCnt, onPassiveSkillDescCnt);
    }

    private void onPassiveSkillDescCnt(GameEventArgs e)
    {
        // The event data must be a boxed int; any other type makes this cast throw.
        int cnt = (int)e.data;
        descCnt.text = cnt.ToString();
        descCnt.gameObject.SetActive(true);
    }
}
