/*
 * Lists medal skills for the selected medal page. Each entry is locked, unlocked or adorned
 * depending on whether the page has activated and equipped that skill. The select button sends
 * MedalSkillEquipRqst for the selected page, this skill and the slot in
 * medalProxy.selectedSkillIndex. The activate button opens the skill tip panel, which confirms the
 * activation.
 */
using UnityEngine;

public class MedalSkillItemVo
{
    public string labDesc;
    public string icon;
    public int id;
    public MedalSkillItemState currentState;

    public MedalSkillItemVo(int id)
    {
        this.id = id;
        // State is read from whichever page is selected when the vo is built, so the vos must be
        // rebuilt after a page change.
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        MedalProBaseVo medalProBaseVo = BaseData.MedalProBaseMap[id];

        // Inactive skills are locked, active but unequipped skills are unlock, and active equipped
        // skills are adorn; the activation check comes first.
        if (!medalPageVo.isSkillActive(id))
        {
            this.currentState = MedalSkillItemState.locked;
        }
        else if (!medalPageVo.isSkillAdorn(id))
        {
            this.currentState = MedalSkillItemState.unlock;
        }
        else
        {
            this.currentState = MedalSkillItemState.adorn;
        }
        this.icon = Proxy.medalProxy.getMedalSkillIcon(id);
        this.labDesc = medalProBaseVo.Des;
    }
}
public class MedalSkillItem : BaseItemRender
{
    private UIState uiState;

    public UISprite icon;
    public UILabel labDesc;

    public GameObject adorned;
    public GameObject btnSelect;
    public GameObject btnActive;

    private bool isInit;

    private MedalSkillItemVo vo;

    public MedalSkillItem()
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
        Utils.setUiItemWithSameName(this, new string[] { "icon" }, "icon");
        Utils.setUiItemWithSameName(this, new string[] { "btnSelect", "btnActive", "labDesc", "adorned" }, string.Empty);
        UIEventListener.Get(this.btnSelect).onClick = this.onClickSelect;
        UIEventListener.Get(this.btnActive).onClick = this.onClickActive;
    }

    private void onClickSelect(GameObject go)
    {
        new MedalSkillEquipRqst(Model.medalVo.selectedPage.index, vo.id, Proxy.medalProxy.selectedSkillIndex).send();
    }

    private void onClickActive(GameObject go)
    {
        View.medalView.medalAdornPanel.medalSkillTipPanel.show(vo.id);
    }

    void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as MedalSkillItemVo;
        if (this.vo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        // The enum name selects the matching UIState state, which decides which buttons and
        // markers are visible.
        this.uiState.ChangeToState(this.vo.currentState.ToString());
        this.icon.spriteName = this.vo.icon;
        this.labDesc.text = this.vo.labDesc;
    }
}
