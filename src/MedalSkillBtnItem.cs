/*
 * View model and renderer for the medal skill slot buttons. Built from a player's medal page, a
 * slot is adorned when its skill id exists in MedalProBaseMap; otherwise it is unlocked or locked
 * according to the page's total adorned level. Built from a recommendation page, a slot is never
 * locked and shows no level badge. The item applies the state through UIState. A click shows an
 * unlock-level tip on a locked slot and otherwise selects the slot in the adorn panel.
 */
using UnityEngine;

public class MedalSkillBtnItemVo
{
    public string icon;
    public string level;
    public int skillIndex;
    public int unlockLevel;
    public bool selected;
    public MedalSkillBtnItemState currentState;

    public MedalSkillBtnItemVo(MedalPageVo medalPageVo, int skillIndex)
    {
        this.skillIndex = skillIndex;
        // Slot 1 unlocks at total level 50 and any other slot at 100. For example, a total of 80
        // unlocks slot 1 but leaves slot 2 locked, unless a valid skill is already set in it.
        this.unlockLevel = (skillIndex == 1) ? 50 : 100;
        this.currentState = MedalSkillBtnItemState.locked;
        // With no page, the slot stays locked and icon stays null.
        if (medalPageVo != null)
        {
            int allAdornLevel = medalPageVo.getAllAdornLevel();
            int skill = medalPageVo.getSkill(skillIndex);
            this.currentState = BaseData.MedalProBaseMap.ContainsKey(skill) ? MedalSkillBtnItemState.adorn : (allAdornLevel >= this.unlockLevel ? MedalSkillBtnItemState.unlock : MedalSkillBtnItemState.locked);
            this.icon = Proxy.medalProxy.getMedalSkillIcon(skill);
        }
        // The level sprite name follows the threshold, e.g. level_50 or level_100.
        this.level = string.Format("level_{0}", this.unlockLevel);
        this.selected = Proxy.medalProxy.selectedSkillIndex == skillIndex;
    }
    public MedalSkillBtnItemVo(MedalRecommendPageVo medalRecommendPageVo, int skillIndex)
    {
        this.skillIndex = skillIndex;
        int skillId = (skillIndex == 1) ? medalRecommendPageVo.skill : medalRecommendPageVo.skill2;
        // Recommendation slots skip the level gate, so unlockLevel is 0 and the level sprite is
        // empty.
        this.unlockLevel = 0;
        this.currentState = BaseData.MedalProBaseMap.ContainsKey(skillId) ? MedalSkillBtnItemState.adorn : MedalSkillBtnItemState.unlock;
        this.icon = Proxy.medalProxy.getMedalSkillIcon(skillId);
        this.level = string.Empty;
        this.selected = false;
    }
}
public class MedalSkillBtnItem : BaseItemRender
{
    private UIState uiState;

    public UISprite icon;
    public UISprite level;
    public GameObject selected;

    private bool isInit;

    private MedalSkillBtnItemVo vo;

    public MedalSkillBtnItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        this.isInit = true;
        this.uiState = base.GetComponent<UIState>();
        Utils.setUiItemWithSameName(this, new string[] { "level", "icon", "selected" }, string.Empty);
        UIEventListener.Get(base.gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        if (vo.currentState == MedalSkillBtnItemState.locked)
        {
			// Locked slots show a tip naming the total equipped medal level at which the slot
			// opens.
			Proxy.textTipProxy.addText(string.Format("佩戴勋章总等级为{0}开启", vo.unlockLevel));
        }
        else
        {
            View.medalView.medalAdornPanel.selectSkill(vo.skillIndex);
        }
    }

    void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as MedalSkillBtnItemVo;
        if (this.vo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        // State enum names double as UIState state names, so renaming an enum value needs a
        // matching UI state.
        this.uiState.ChangeToState(this.vo.currentState.ToString());
        this.level.spriteName = this.vo.level;
        this.icon.spriteName = this.vo.icon;
        this.selected.SetActive(this.vo.selected);
    }
}
