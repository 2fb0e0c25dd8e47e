/*
 * Drives the pass reward tab: it lists one reward row per level, shows the player's level,
 * experience and grade, previews unlock rewards read from two configuration tables, and toggles
 * the claim button. show() runs the one-time init() that finds child objects and binds buttons,
 * then closes the two sub-panels, rebuilds the level list and header, and recomputes the claim
 * button. Every displayed value comes from Proxy.newPassportV2Proxy.passportInfoResponse, and each
 * redraw path falls back to defaults when that response is null. The public redraw methods refresh
 * parts of the panel without re-running show().
 */
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewPassportV2RewardPanel : MonoBehaviour
{
    /// <summary>
    /// Guards init() so children are looked up and click handlers bound only once, however many
    /// times show() runs.
    /// </summary>
    private bool isInit = false;
    private GameObject btnGet;
    private UIScrollView rewardItems;
    private DataGroup rewardGrid;
    private UIWrapContentHelper _wrapContentHelper;
    private SkillDetailItem _skillDetailItem;
    public NewPassportV2UpFriendPanel passportUpFriendPanel;
    public NewPassportV2UpPresentPanel passportUpPresentPanel;

    /// <summary>
    /// Backing list handed to rewardGrid in init(); it is cleared and refilled in place, so the
    /// grid keeps reading the same instance.
    /// </summary>
    private List<NewPassportV2RewardItemVo> rewardPanelRewardList = new List<NewPassportV2RewardItemVo>();
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        btnGet = Utils.FindChildByType<GameObject>(transform, "btnGet");
        UIEventListener.Get(btnGet).onClick = delegate (GameObject go)
        {
            new PassportLvAwardQuickGetRqst(0, -1).send();
        };
        rewardItems = Utils.FindChildByType<UIScrollView>(transform, "rewardItems");
        rewardGrid = Utils.FindChildByType<DataGroup>(rewardItems.transform, "rewardGrid");
        // Binds the grid to rewardPanelRewardList with NewPassportV2RewardItem as the row
        // renderer; resetRewardList relies on this binding when it calls rewardGrid.flushItem.
        rewardGrid.init(rewardPanelRewardList, typeof(NewPassportV2RewardItem));
        _wrapContentHelper = UIWrapContentHelper.Create(rewardGrid.GetComponent<UIWrapContent>());
        GameObject btnGetExp = Utils.FindChildByType<GameObject>(transform, "Btn_getExp");
        UIEventListener.Get(btnGetExp).onClick = delegate (GameObject go)
        {
            Proxy.newPassportV2Proxy.view.selectTab(PassportTabEnum.task);
        };
        // The skill tooltip is created once here and kept hidden until a skill icon is hovered.
        _skillDetailItem = Utils.FindChildByType<GameObject>(transform, "skillDetailItem").AddComponent<SkillDetailItem>();
        _skillDetailItem.gameObject.SetActive(false);
        // The sub-panel components are added here, so show() can call hide() on them right after
        // init().
        passportUpFriendPanel = Utils.FindChildByType<GameObject>(transform, "passportUpFriendPanel").gameObject.AddComponent<NewPassportV2UpFriendPanel>();
        passportUpPresentPanel = Utils.FindChild(transform, "passportUpPresentPanel").gameObject.AddComponent<NewPassportV2UpPresentPanel>();
        GameObject btnBuy = Utils.FindChildByType<GameObject>(transform, "Btn_buyLevel");
        UIEventListener.Get(btnBuy).onClick = delegate (GameObject go)
        {
            // Opens the buy-level panel only while the main passport view exists and is active in
            // the hierarchy; otherwise the click does nothing.
            if (Proxy.newPassportV2Proxy.view && Proxy.newPassportV2Proxy.view.gameObject.activeInHierarchy)
            {
                Proxy.newPassportV2Proxy.view.passportBuyLevelPanel.show();
            }
        };
        GameObject btnUp = Utils.FindChildByType<GameObject>(transform, "btnUp");
        UIEventListener.Get(btnUp).onClick = delegate (GameObject go)
        {
            var passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
            // With no passport response the click is ignored. Otherwise a confirmation quotes the
            // current grade's cost and the name of grade + 1; only confirming sends
            // PassportPromotion, and the cancel delegate is empty.
            if (passportInfo != null)
            { Proxy.errorcodeTipProxy.show(string.Format("确定花费{0}钻石将您的通行证档次提示至{1}吗？", Proxy.newPassportV2Proxy.getGradeCost(passportInfo.grade), Proxy.newPassportV2Proxy.getGradeName(passportInfo.grade + 1)),
                delegate ()
                {
                    new BaseRqst(MSG.PassportPromotion).send();
                },
                delegate
                {
                });
            }
        };

        GameObject btnPresent = Utils.FindChildByType<GameObject>(transform, "btnPresent");
        UIEventListener.Get(btnPresent).onClick = delegate (GameObject go)
        {
            //新版本赠送好友入口
            passportUpFriendPanel.show();
        };

    }
    public void show()
    {
        // init() must come first because every later step uses the fields it fills.
        init();
        gameObject.SetActive(true);
        // Both sub-panels are closed each time the tab opens, so one left open earlier does not
        // reappear.
        passportUpFriendPanel.hide();
        passportUpPresentPanel.hide();
        redraw();
        updateBtnGetState();
    }
    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawRewardGrid();
        redrawReward();
    }

    /// <summary>
    /// Rebuilds only the level list, leaving the header, preview and claim button as they are.
    /// </summary>
    public void onlyFlushRewardData()
    {
        resetRewardList();
    }

    /// <summary>
    /// Builds one item per level from 1 to getMaxLevel(), e.g. a max level of 3 gives items for
    /// levels 1, 2 and 3; with no passport response the list stays empty and the grid is refreshed
    /// with a count of 0.
    /// </summary>
    private void resetRewardList()
    {
        rewardPanelRewardList.Clear();
        PassportInfoResponse passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
        int MaxLevel = 0;
        if (passportInfo != null)
        {
            MaxLevel = Proxy.newPassportV2Proxy.getMaxLevel();
            for (int i = 1; i <= MaxLevel; ++i)
            {
                rewardPanelRewardList.Add(new NewPassportV2RewardItemVo(i));
            }
        }
        // The render callback is reassigned on each rebuild; rows whose index is past the current
        // list end are hidden instead of being filled.
        _wrapContentHelper.OnRenderEvent = delegate (GameObject o, int index)
        {
            if (index >= rewardPanelRewardList.Count)
            {
                o.SetActive(false);
                return;
            }
            rewardGrid.flushItem(o, index);
        };
        // Refresh is given the new count after the callback is set, so every row it renders goes
        // through the bounds check above.
        _wrapContentHelper.Refresh(rewardPanelRewardList.Count, false);
    }
    private void redrawRewardGrid()
    {
        resetRewardList();
    }

    /// <summary>
    /// Without pass info the header falls back to grade 0, level 1, exp 0, and the reward preview
    /// below uses table 92.
    /// </summary>
    public void redrawReward()
    {
        var grade = 0;
        var exp = 0;
        var lv = 1;
        var passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
        if (passportInfo != null)
        {
            grade = passportInfo.grade;
            exp = passportInfo.exp;
            lv = passportInfo.lv;
        }

        GameObject imgGreadPassportLock = Utils.FindChildByType<GameObject>(transform, "Img_greadPassportLock");
        // The lock image is shown only at grade 0.
        imgGreadPassportLock.SetActive(grade == 0);

        //面板上的内容
        var passportLvBaseVo = Proxy.newPassportV2Proxy.getPassportLvBaseVo(grade, lv);
        // A missing next-level entry marks the player as at max level, which fills the bar, swaps
        // the text for the full-level label and hides both the buy-level and get-exp buttons.
        var passportLvBaseVoNext = Proxy.newPassportV2Proxy.getPassportLvBaseVo(grade, lv + 1);
        UILabel labLevel = Utils.FindChildByType<UILabel>(transform, "labLevel");
        labLevel.text = lv + "级";
        UISprite fillExp = Utils.FindChildByType<UISprite>(transform, "exp");
        // Below max level the bar is exp divided by the current level's Exp, e.g. 30 of 120 gives
        // 0.25.
        fillExp.fillAmount = passportLvBaseVoNext == null ? 1 : exp / (float)passportLvBaseVo.Exp;
        UILabel labExp = Utils.FindChildByType<UILabel>(transform, "labExp");
        labExp.text = passportLvBaseVoNext == null ? "已满级" : string.Format("{0}/{1}", exp, passportLvBaseVo.Exp);
        GameObject btnBuy = Utils.FindChildByType<GameObject>(transform, "Btn_buyLevel");
        btnBuy.SetActive(passportLvBaseVoNext != null);
        GameObject btnGetExp = Utils.FindChildByType<GameObject>(transform, "Btn_getExp");
        btnGetExp.SetActive(passportLvBaseVoNext != null);
        UISprite imgGreade = Utils.FindChildByType<UISprite>(transform, "Img_grade");
        UISprite txtGreade = Utils.FindChildByType<UISprite>(transform, "Txt_grade");
        // Sprite names are offset: grade 1 shows type2 for the image but Txt_type1 for the text.
        imgGreade.spriteName = "type" + (grade + 1);
        txtGreade.spriteName = "Txt_type" + grade;

        //面板下半部分奖励预览内容
        //解锁的内容
        UILabel txtHeroOpenLV = Utils.FindChildByType<UILabel>(transform, "Txt_heroOpenLV");
        UILabel txtHeadFrameOpenLV = Utils.FindChildByType<UILabel>(transform, "Txt_headFrameOpenLV");
        UILabel txtChatBubbleOpenLV = Utils.FindChildByType<UILabel>(transform, "Txt_chatBubbleOpenLV");
        UILabel txtHeroName = Utils.FindChildByType<UILabel>(transform, "Txt_heroName");
        UILabel txtHeadFrameName = Utils.FindChildByType<UILabel>(transform, "Txt_headFrameName");
        UILabel txtChatBubbleName = Utils.FindChildByType<UILabel>(transform, "Txt_chatBubbleName");
        BaseUserItem BubbleIcon = Utils.FindChild(transform, "bubbleIcon").gameObject.AddComponent<BaseUserItem>();
        BaseUserItem HeadIcon = Utils.FindChild(transform, "headIcon").gameObject.AddComponent<BaseUserItem>();
        UISprite heroIcon = Utils.FindChildByType<UISprite>(transform, "Img_heroIcon");
        UIButton btnDetail = Utils.FindChildByType<UIButton>(transform, "Btn_heroDetail");
        UISprite imgSkill1 = Utils.FindChildByType<UISprite>(transform, "Img_skill1");
        UISprite imgSkill2 = Utils.FindChildByType<UISprite>(transform, "Img_skill2");
        UILabel txtHeroNameOut = Utils.FindChildByType<UILabel>(transform, "Txt_heroNameOut");

        // Each table value is a ';' list of ',' entries; entry 0 drives the hero preview, 1 the
        // head frame and 2 the chat bubble, and in each entry field 1 is the id and field 2 the
        // unlock level shown.
        string[] normal = BaseData.VariableBaseMap[92].stringValue.Split(';');
        string[] specialaward = BaseData.VariableBaseMap[93].stringValue.Split(';');
        // Table 92 is also used when termId + 1 is even: termId 3 gives 4 % 2 = 0 and uses 92,
        // termId 4 gives 5 % 2 = 1 and uses 93.
        string[] rewards = (passportInfo == null || ((passportInfo.termId + 1) % 2) == 0) ? normal : specialaward;

        // When Constant.bUseTest is set, the term choice is overridden and table 92 is always
        // shown.
        if (Constant.bUseTest)
        {
            rewards = normal;
        }

        // The bubble id goes into the last constructor argument, while the head frame id below
        // goes into the third; both names are read from PictureFrameBaseMap.
        BubbleIcon.updateData(new BaseUserItemVo(string.Empty, 0, 0, 0, int.Parse(rewards[2].Split(',')[1])));
        txtChatBubbleOpenLV.text = rewards[2].Split(',')[2] + "级";
        txtChatBubbleName.text = BaseData.PictureFrameBaseMap[int.Parse(rewards[2].Split(',')[1])].Name + "聊天气泡";
        HeadIcon.updateData(new BaseUserItemVo(string.Empty, 0, int.Parse(rewards[1].Split(',')[1]), 0, 0));
        txtHeadFrameOpenLV.text = rewards[1].Split(',')[2] + "级";
        txtHeadFrameName.text = BaseData.PictureFrameBaseMap[int.Parse(rewards[1].Split(',')[1])].Name + "头像框";
        //英雄皮肤特殊处理
        var type = int.Parse(rewards[0].Split(',')[0]);
        var skinId0 = int.Parse(rewards[0].Split(',')[1]);
        if (type == 5)
        {
            skinId0 = Model.userVo.getBaseSkinId(skinId0);
        }
        txtHeroOpenLV.text = rewards[0].Split(',')[2] + "级";
        txtHeroName.text = BaseData.SkinIdBaseMap[skinId0].Name;
        txtHeroNameOut.text = BaseData.SkinIdBaseMap[skinId0].Name;
        heroIcon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.SKIN, skinId0, false);
        // Assigning onClick replaces the handler bound by the previous redraw, so the detail
        // button opens the skin chosen this time.
        UIEventListener.Get(btnDetail.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.heroInfoProxy.show(skinId0);
        };
        // Skill ids come from the hero that owns the skin, found through the skin's HeroId.
        int skill1Id = BaseData.HeroBaseMap[BaseData.SkinIdBaseMap[skinId0].HeroId].Skill1;
        int skill2Id = BaseData.HeroBaseMap[BaseData.SkinIdBaseMap[skinId0].HeroId].Skill2;
        imgSkill1.spriteName = Proxy.userProxy.getSkillIcon(skill1Id);
        imgSkill2.spriteName = Proxy.userProxy.getSkillIcon(skill2Id);
        // Hover enter shows the tooltip for that skill at a fixed x offset, -87 for the first icon
        // and -12 for the second; hover exit hides it.
        UIEventListener.Get(imgSkill1.gameObject).onHover = delegate (GameObject go, bool state)
        {
            if (state)
            {
                showSkillDetailItem(skill1Id, -87f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };
        UIEventListener.Get(imgSkill2.gameObject).onHover = delegate (GameObject go, bool state)
        {
            if (state)
            {
                showSkillDetailItem(skill2Id, -12f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };

        GameObject btnUp = Utils.FindChildByType<GameObject>(transform, "btnUp");
        btnUp.SetActive(grade == 0);//没有高级通行证，显示入口；有高级通行证(白银，黄金)隐藏入口
        UILabel txtNeedDimaNum = Utils.FindChildByType<UILabel>(transform, "Txt_needDimaNum");
        // The cost label shows the grade 0 cost, the only grade at which btnUp is visible.
        txtNeedDimaNum.text = Proxy.newPassportV2Proxy.getGradeCost(0).ToString();
    }

    /// <summary>
    /// Shown when the level is above the last claimed normal reward, or, at grade 1, above the last
    /// claimed good reward. Without pass info the button stays hidden.
    /// </summary>
    public void updateBtnGetState()
    {
        // Hidden first so each call starts from off and only the checks below can turn it on; e.g.
        // lv 10 with awardNormal 8 shows it.
        btnGet.SetActive(false);
        if (Proxy.newPassportV2Proxy.passportInfoResponse == null)
        {
            return;
        }
        if (Proxy.newPassportV2Proxy.passportInfoResponse.lv > Proxy.newPassportV2Proxy.passportInfoResponse.awardNormal || (Proxy.newPassportV2Proxy.passportInfoResponse.grade == 1 && Proxy.newPassportV2Proxy.passportInfoResponse.lv > Proxy.newPassportV2Proxy.passportInfoResponse.awardGood))
        {
            btnGet.SetActive(true);
        }
    }

    public void showSkillDetailItem(int skillID, float positionX)
    {
        _skillDetailItem.gameObject.SetActive(true);
        // The tooltip y is fixed at 69.7; only x varies with the hovered icon.
        _skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(positionX, 69.7f), Vector3.zero));
    }

    public void hideSkillDetailItem()
    {
        _skillDetailItem.gameObject.SetActive(false);
    }
}
