/*
 * Builds the display strings for one key-binding row. The default key is shown only while no
 * action uses it as a custom key. For example, if jump's custom key is A, moveLeft's default A is
 * shown blank. An unset custom key shows placeholder text.
 */
using UnityEngine;

public class BattleSetKeyItemVo {
    public string labCustomKey;
    public string labDefaultKey;
    public string labName;
    public bool isSelected;
    public BattleKeyVo battleKeyVo;
    public BaseSetPanel baseSetPanel;
    public BattleSetKeyItemVo(BattleKeyEnum battleKeyEnum, BaseSetPanel baseSetPanel)
    {
        this.baseSetPanel = baseSetPanel;
        battleKeyVo = Model.battleSetVo.getBattleKeyVo(battleKeyEnum);
        // A default key claimed as any custom key is treated as None. This matches
        // BattleSetVo.isInputKey, which ignores such a default key.
        KeyCode defaultKeyCode = Model.battleSetVo.isCustomKeyExist(battleKeyVo.defaultKeyCode) ? KeyCode.None : battleKeyVo.defaultKeyCode ;
        labName = battleKeyVo.keyName;

        labDefaultKey = defaultKeyCode != KeyCode.None ? Proxy.battleProxy.getKeyCodeDescribe(defaultKeyCode) : "";
        labCustomKey = battleKeyVo.customKeyCode !=KeyCode.None? Proxy.battleProxy.getKeyCodeDescribe(battleKeyVo.customKeyCode) : "未设置";
        isSelected = battleKeyEnum == Proxy.battleProxy.selectedKeyEnum;
    }
}
