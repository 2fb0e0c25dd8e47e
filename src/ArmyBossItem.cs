/*
 * Builds one selectable boss slot from the boss table and renders it. ArmyBossItemVo turns a boss
 * id into display strings, a zero-based slot position and a selected flag. ArmyBossItem shows them
 * and, on click, asks the shared army proxy to select that slot, so the proxy holds the selection
 * state.
 */
using UnityEngine;

public class ArmyBossItemVo 
{
    public string labLevel;
    public string labName;
    public string labPosition;
    public bool selected;
    public HeroModelItemVo heroModelItemVo;
    public int position;

    public ArmyBossItemVo(int id)
    {
        ArmyBossBaseVo item = BaseData.ArmyBossBaseMap[id];
        // Place is one-based in the table and position is zero-based, so Place 3 gives position 2,
        // the value compared with the proxy's selectedPosition.
        position = item.Place - 1;
        labLevel = string.Format("LV.{0}", item.Lv);
        labName = item.Name;
        labPosition = string.Format("第{0}级守将", item.Place);
        // The flag is fixed when the Vo is built, so a new selection only shows once the Vos are
        // rebuilt.
        selected = position == Proxy.armyNewProxy.selectedPosition;
        heroModelItemVo = new HeroModelItemVo(item.SkinId);
    }
}

public class ArmyBossItem : BaseItemRender {

    public UILabel labLevel;
    public UILabel labName;
    public UILabel labPosition;
    public GameObject selected;
    public HeroModelItem heroModelItem;
    private bool isInit;
    private ArmyBossItemVo armyBossItemVo;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { 
            "heroModelItem"
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {
            "labPosition",
            "labLevel",
            "labName",
            "selected"
        }, string.Empty);
        UIEventListener.Get(this.gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go) {
        // Clicking the slot that is already selected does nothing.
        if (Proxy.armyNewProxy.selectedPosition == armyBossItemVo.position) {
            return;
        }

        Proxy.armyNewProxy.selectPosition(armyBossItemVo.position);
    }


    void Awake() {
        init();
    }

    public override void updateData(object data) {
        base.updateData(data);
        init();
        armyBossItemVo = data as ArmyBossItemVo;

        if (armyBossItemVo == null) {
            this.gameObject.SetActive(false);
            return;
        } else {
            this.gameObject.SetActive(true);
        }

        labPosition.text = armyBossItemVo.labPosition;
        
        // The hero model is only shown while the proxy's hasBossModel is false.
        if (!Proxy.armyNewProxy.hasBossModel) {
            heroModelItem.show(armyBossItemVo.heroModelItemVo, null);
        }
        labLevel.text = armyBossItemVo.labLevel;
        labName.text = armyBossItemVo.labName;
        selected.SetActive(armyBossItemVo.selected);
    }
}
