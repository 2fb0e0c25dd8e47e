/*
 * A snapshot of one audio setting for display; volume is 0 whenever the setting is closed.
 */
using UnityEngine;

public class BattleSetAudioItemVo {
    public string labName;
    public bool isOpen;
    public float volume;
    public BattleAudioVo battleAudioVo;
    public BattleSetAudioItemVo(BattleAudioEnum battleAudioEnum)
    {
        battleAudioVo = Model.battleSetVo.getBattleAudioVo(battleAudioEnum);
        labName = battleAudioVo.audioName;
        isOpen = battleAudioVo.customIsOpen;
        volume = isOpen ? battleAudioVo.customVolume : 0;
    }
}
