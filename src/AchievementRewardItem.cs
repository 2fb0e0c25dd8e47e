/*
 * Builds and shows the content of the achievement reward tip. AchievementRewardItemVo extends the
 * base cup data with a description line chosen by the achievement's Type, and
 * AchievementRewardItem draws it together with level progress read straight from
 * Proxy.achievementReawrdTipProxy, so the proxy's fields must be filled before updateData runs.
 */
using System;
using UnityEngine;

public class AchievementRewardItemVo : BaseAchievement2ItemVo
{
    public string desc2Title = string.Empty;

    public AchievementRewardItemVo(int id)
    : base(id)
    {
        desc2Title = this.getDescTitle(id);
    }

    /// <summary>
    /// Joins the base Dec text with GoalNum and a unit suffix picked by Type; types 7, 8, 10, 14
    /// and 15 show Dec alone, type 13 has no suffix, and any unlisted type yields an empty string.
    /// </summary>
    public string getDescTitle(int id)
    {
        string s = string.Empty;
        switch (BaseData.AchievementBaseMap[id].Type)
        {
            case 1:
            case 2:
            case 3:
            case 6:
                s = string.Format("{1}{0}场", BaseData.AchievementBaseMap[id].GoalNum, BaseData.AchievementBaseMap[id].Dec);
                break;
            case 4:
                s = string.Format("{1}{0}次", BaseData.AchievementBaseMap[id].GoalNum, BaseData.AchievementBaseMap[id].Dec);
                break;
            case 5:
                s = string.Format("{1}{0}级", BaseData.AchievementBaseMap[id].GoalNum, BaseData.AchievementBaseMap[id].Dec);
                break;
            case 7:
            case 8:
            case 10:
            case 14:
            case 15:
                s = string.Format("{0}", BaseData.AchievementBaseMap[id].Dec);
                break;
            case 12:
                s = string.Format("{1}{0}个", BaseData.AchievementBaseMap[id].GoalNum, BaseData.AchievementBaseMap[id].Dec);
                break;
            case 13:
                s = string.Format("{1}{0}", BaseData.AchievementBaseMap[id].GoalNum, BaseData.AchievementBaseMap[id].Dec);
                break;
            default:
                s = string.Empty;
                break;
        }
        return s;
    }
}

public class AchievementRewardItem : BaseAchievement2Item
{
    public UILabel desc2Title = null;
    public UILabel cupLevel = null;
    public UILabel levelTitle = null;
    public UILabel numTitle = null;
    public UILabel expTitle = null;
    public UISprite progressBar = null;
    public UISprite progress2Bar = null;
    public GameObject btnGet = null;
    private AchievementRewardItemVo vo = null;

    protected override void initItem()
    {
        base.initItem();
        // These fields are bound by name after base.initItem has bound the cup fields; the
        // progress bar and the progress2 pair are bound with a different second argument.
        Utils.setUiItemWithSameName(this, new string[] { "desc2Title", "btnGet", "cupLevel", "levelTitle", "expTitle" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "progressBar" }, "progress");
        Utils.setUiItemWithSameName(this, new string[] { "progress2Bar", "numTitle" }, "progress2");
        UIEventListener.Get(this.btnGet).onClick = this.onClick;
    }

    /// <summary>
    /// Clicking the button only hides the tip.
    /// </summary>
    private void onClick(GameObject go)
    {
        Proxy.achievementReawrdTipProxy.hide();
    }

    public override void updateData(object data)
    {
        // The base call already sets the cup visuals and hides the object on null data; the check
        // below repeats that for this type.
        base.updateData(data);
        this.init();
        vo = data as AchievementRewardItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        else
        {
            this.gameObject.SetActive(true);
        }
        // Progress is measured within the current level: sore is the previous level's Score, or 0
        // when levelId is 1 or less. E.g. levelId 3, level 2 Score 100, level 3 Score 250: s is
        // 150, and score 180 with scoreVariance 30 gives fillAmount 1 and the label (150/150).
        int sore = (Proxy.achievementReawrdTipProxy.levelId - 1) <= 0 ? 0 : BaseData.AchievementLevelBaseMap[Proxy.achievementReawrdTipProxy.levelId - 1].Score;
        float s = BaseData.AchievementLevelBaseMap[Proxy.achievementReawrdTipProxy.levelId].Score - sore;

        this.desc2Title.text = vo.desc2Title;
        this.progress2Bar.fillAmount = (Proxy.achievementReawrdTipProxy.score - Proxy.achievementReawrdTipProxy.scoreVariance) / s;
        this.numTitle.text = String.Format("({0}/{1})", Proxy.achievementReawrdTipProxy.score - Proxy.achievementReawrdTipProxy.scoreVariance, s);
        // Shows the previous level's Lv, or 0 under the same levelId rule as sore.
        this.cupLevel.text = (Proxy.achievementReawrdTipProxy.levelId - 1) <= 0 ? 0.ToString() : BaseData.AchievementLevelBaseMap[Proxy.achievementReawrdTipProxy.levelId - 1].Lv.ToString();
        this.levelTitle.text = Proxy.achievementReawrdTipProxy.levelTitle;
        this.expTitle.text = string.Format("+{0}", Proxy.achievementReawrdTipProxy.expTitle);
    }
}
