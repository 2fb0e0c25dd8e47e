/*
 * Renders one upgrade-material counter and shows a tooltip while the pointer hovers over it. The
 * Vo's index picks both the icon sprite and the tooltip name. The hover handler drives the
 * description panel owned by the boss panel in the army view.
 */
using UnityEngine;

public class ArmyBossMaterialItemVo
{
    public string labCount;
    public string icon;
    public Color countColor;
    public int index;

    public ArmyBossMaterialItemVo(int index, string labCount, Color countColor)
    {
        this.index = index;
        // Index 2, for example, gives the sprite name "material_2".
        icon = string.Format("material_{0}", index);
        this.labCount = labCount;
        this.countColor = countColor;
    }
}

public class ArmyBossMaterialItem : BaseItemRender {
    public UISprite icon;
    public UILabel labCount;
    private bool isInit;
    private ArmyBossMaterialItemVo armyBossMaterialItemVo;
    /// <summary>
    /// Indexed by the Vo's index, so only indices 0 to 3 have a tooltip name.
    /// </summary>
    private string[] materialNames = new string[]{"资金", "食物", "矿产", "能源"};

    private void init () {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] {
            "labCount", 
            "icon"
        }, string.Empty);
        UIEventListener.Get(this.gameObject).onHover = onHoverItem;
    }


    private void onHoverItem(GameObject go, bool isHover) {
        // Hover events are ignored while the boss panel is not active in the hierarchy.
        if (!View.armyNewView.armyNewPanel.armyBossPanel.gameObject.activeInHierarchy) {
            return;
        }

        if (isHover) {
            // The bracketed hex codes are NGUI colour markup, and [-] restores the previous
            // colour.
            string strDesc = string.Format("[FFD800FF]{0}:[-][9CF9FFFF]军队守将升级材料，可通过军队掠夺获取[-]", materialNames[armyBossMaterialItemVo.index]);
            // The panel is placed at this item's position and moved 170 local units along x.
            View.armyNewView.armyNewPanel.armyBossPanel.armyBossMaterialDescPanel.show(strDesc, this.transform.position, new Vector3(170, 0, 0));
        } else {
            View.armyNewView.armyNewPanel.armyBossPanel.armyBossMaterialDescPanel.hide();
        }
    }

    void Awake() {
        init();
    }

    public override void updateData (object data) {
        base.updateData (data);
        init ();
        armyBossMaterialItemVo = data as ArmyBossMaterialItemVo;

        if (armyBossMaterialItemVo == null) {
            this.gameObject.SetActive (false);
            return;
        } else {
            this.gameObject.SetActive (true);
        }

        labCount.text = armyBossMaterialItemVo.labCount;
        icon.spriteName = armyBossMaterialItemVo.icon;
        labCount.color = armyBossMaterialItemVo.countColor;
    }

}
