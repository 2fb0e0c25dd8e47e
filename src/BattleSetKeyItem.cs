/*
 * Renders one key-binding row, showing the action name, its default key and its custom key.
 * Clicking the custom cell marks this action as selected in battleProxy and asks the owning panel
 * to redraw the grid. While a row is selected, OnGUI captures the next key press as the new custom
 * key. It excludes Return, None and the key already bound.
 */
using UnityEngine;

public class BattleSetKeyItem : BaseItemRender {
    public UILabel labCustomKey;
    public UILabel labDefaultKey;
    public UILabel labName;
    public UISprite bgDefault;
    public UISprite bgCustom;
    public GameObject custom;
    public GameObject bgSelected;

    private bool isInit = false;
    private BattleSetKeyItemVo battleSetKeyItemVo;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labDefaultKey", "bgDefault" }, "default");
        Utils.setUiItemWithSameName(this, new string[] { "labCustomKey", "bgSelected", "bgCustom" }, "custom");
        Utils.setUiItemWithSameName(this, new string[] { "custom", "labName" }, "");

        // Only the custom cell is clickable; the default key cannot be rebound from this row.
        UIEventListener.Get(custom).onClick = onClickCustom;
    }
    private void onClickCustom(GameObject go)
    {
        // The selection lives in battleProxy, so redrawing the grid marks this row as selected and
        // unmarks the others.
        Proxy.battleProxy.selectedKeyEnum = battleSetKeyItemVo.battleKeyVo.keyEnum;
        battleSetKeyItemVo.baseSetPanel.redrawKeyGrid();
    }

    void Awake()
    {
        init();
    }


    void OnGUI()
    {
        if (battleSetKeyItemVo == null)
        {
            return;
        }
        // Only the selected row listens for keys, so a press rebinds one action.
        if (!battleSetKeyItemVo.isSelected)
        {
            return;
        }
        if (Input.anyKeyDown)
        {
            Event e = Event.current;
           
            // Return and the key already bound are ignored. A press must be a real key event that
            // changes the binding.
            if (e.isKey && e.keyCode != KeyCode.None && e.keyCode != KeyCode.Return && e.keyCode != battleSetKeyItemVo.battleKeyVo.customKeyCode)
            {
                // setBattleCustomKey also clears this key from any other action, so after the grid
                // redraw no two rows show the same custom key.
                Model.battleSetVo.setBattleCustomKey(battleSetKeyItemVo.battleKeyVo.keyEnum, e.keyCode);
                battleSetKeyItemVo.baseSetPanel.redrawKeyGrid();
            }
        }
    }

    public override void updateData(object data)
    {

        base.updateData(data);
        init();
        battleSetKeyItemVo = data as BattleSetKeyItemVo;
        if (battleSetKeyItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labDefaultKey.text = battleSetKeyItemVo.labDefaultKey;
        labCustomKey.text = battleSetKeyItemVo.labCustomKey;
        labName.text = battleSetKeyItemVo.labName;
        // The selection highlight follows the isSelected flag computed when the row data was
        // built.
        bgSelected.SetActive(battleSetKeyItemVo.isSelected);
    }
    
}
