/*
 * Renders one audio-setting row, with a name, open and close buttons, and a volume slider. It
 * edits the shared BattleAudioVo in memory. The open and close buttons flip customIsOpen and
 * rebuild the row from a new BattleSetAudioItemVo, and a finished slider drag stores the slider
 * value as customVolume. These values reach PlayerPrefs only through BattleSetVo.saveCustom.
 */
using UnityEngine;

public class BattleSetAudioItem : BaseItemRender {
    public UILabel labName;
    public UISprite volumeUp;
    public UISprite volumeYuan;
    public GameObject btnClose;
    public GameObject btnOpen;
    public UISlider volume;
    private bool isInit = false;

    private BattleSetAudioItemVo battleSetAudioItemVo;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnOpen", "labName", "volume" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "volumeUp", "volumeYuan" }, "volume");

        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnOpen).onClick = onClickOpen;

        volume.onDragFinished += onDragFinished;
        
    }

    private void onDragFinished()
    {
        // Only the final drag value is stored. Values passed through while dragging are not.
        battleSetAudioItemVo.battleAudioVo.customVolume = volume.value;
    }

    private void onClickOpen(GameObject go)
    {
        battleSetAudioItemVo.battleAudioVo.customIsOpen = true;
        // The row data is rebuilt from the model, so the buttons, the sprites and the slider (0
        // when closed) reflect the new state.
        updateData(new BattleSetAudioItemVo(battleSetAudioItemVo.battleAudioVo.audioEnum));
    }

    private void onClickClose(GameObject go)
    {
        battleSetAudioItemVo.battleAudioVo.customIsOpen = false;
        updateData(new BattleSetAudioItemVo(battleSetAudioItemVo.battleAudioVo.audioEnum));
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSetAudioItemVo = data as BattleSetAudioItemVo;
        // A null or foreign data object hides the row.
        if (battleSetAudioItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The close button is visible while the sound is on and the open button while it is off,
        // so only one shows at a time.
        btnClose.SetActive(battleSetAudioItemVo.isOpen);
        btnOpen.SetActive(!battleSetAudioItemVo.isOpen);
        labName.text = battleSetAudioItemVo.labName;
        volume.value = battleSetAudioItemVo.volume;
        volumeYuan.spriteName = battleSetAudioItemVo.isOpen ? "set_volume_1" : "set_volume_3";
        volumeUp.spriteName = battleSetAudioItemVo.isOpen ? "set_volume_2" : "set_volume_4";
    }
    
}
