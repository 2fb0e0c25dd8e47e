/*
 * Drives the battle settings panel: a grid of key bindings, a grid of sound and music entries, a
 * fullscreen toggle, and Default, Apply and Sure buttons. Editing happens on Model.battleSetVo's
 * custom settings, which show() starts with initCustom. Default clears them, and Apply or Sure
 * saves them only when every function has a key. Proxy.battleProxy.selectedKeyEnum holds the key
 * entry being edited, and it is reset to none on show, default, save and any click on the panel
 * background. Each redraw rebuilds the grid data lists and flushes them into their DataGroups.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BaseSetPanel : MonoBehaviour
{
    public GameObject btnDefault;
    public GameObject btnApply;
    public GameObject btnSure;
    public GameObject fullscreen;
    public GameObject fullscreenSelect;
    public DataGroup keyGrid;
    public DataGroup audioGrid;

    /// <summary>
    /// These list objects are handed to the grids in initItem, so the redraw methods clear and
    /// refill them in place.
    /// </summary>
    public List<BattleSetKeyItemVo> keyList = new List<BattleSetKeyItemVo>();
    public List<BattleSetAudioItemVo> musicList = new List<BattleSetAudioItemVo>();

    private bool isInit;

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "keyGrid", "audioGrid", "btnDefault", "btnApply", "btnSure", "fullscreen" });
        Utils.setUiItemWithSameName(this, new string[] { "fullscreenSelect" }, "fullscreen");
        // The grids are bound to the lists and item renderer types once, before any redraw fills
        // the lists.
        keyGrid.init(keyList, typeof(BattleSetKeyItem));
        audioGrid.init(musicList, typeof(BattleSetAudioItem));
        fullscreen.SetActive(false);
        fullscreen.SetActive(true);
        UIEventListener.Get(fullscreen).onClick = onClickFullscreen;
        UIEventListener.Get(btnDefault).onClick = onClickDefault;
        UIEventListener.Get(btnApply).onClick = onClickApply;
        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(gameObject).onClick = onClickPanel;
    }

    void onClickFullscreen(GameObject go)
    {
        Model.battleSetVo.isFullscreen = !Model.battleSetVo.isFullscreen;
        redrawFullscreen();
    }

    /// <summary>
    /// A click on the panel itself cancels the key selection and redraws only the key grid.
    /// </summary>
    void onClickPanel(GameObject go)
    {
        Proxy.battleProxy.selectedKeyEnum = BattleKeyEnum.none;
        redrawKeyGrid();
    }

    void onClickDefault(GameObject go)
    {
        // Resets the custom settings to default and redraws everything, but saves nothing until
        // Apply or Sure.
        Model.battleSetVo.clearCustom();
        Proxy.battleProxy.selectedKeyEnum = BattleKeyEnum.none;
        redraw();
    }

    void onClickApply(GameObject go)
    {
        onSetSuccess();
    }

    /// <summary>
    /// Apply and Sure share the same save path. Sure is virtual so that a subclass can add
    /// behaviour, such as closing the panel.
    /// </summary>
    protected virtual void onClickSure(GameObject go)
    {
        onSetSuccess();
    }

    protected virtual void onSetSuccess()
    {
        // Saving is refused while any function has no key, and the tip text says so. Nothing is
        // saved and the selection is kept.
        if (Model.battleSetVo.hasKeyNotSet())
        {
            Proxy.textTipProxy.addText("还有功能未设置按键！");
            return;
        }
        Model.battleSetVo.saveCustom();
        Proxy.textTipProxy.addText("设置成功！");
        Proxy.battleProxy.selectedKeyEnum = BattleKeyEnum.none;
        redraw();
        // Music is reset after saving so that the new audio settings take effect in the scene.
        View.scene.resetMusic();
    }

    void Awake()
    {
        init();
    }

    
    /// <summary>
    /// Binding is ensured before activation, then the selection is cleared and the custom settings
    /// are loaded before the first redraw.
    /// </summary>
    public void show()
    {
        init();
        gameObject.SetActive(true);
        Proxy.battleProxy.selectedKeyEnum = BattleKeyEnum.none;
        Model.battleSetVo.initCustom();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawKeyGrid();
        redrawaudioGrid();
        redrawFullscreen();
    }

    public void redrawKeyGrid()
    {
        keyList.Clear();
        // One entry is made for each BattleKeyEnum value except none, in enum order. Each entry
        // receives this panel.
        foreach (BattleKeyEnum key in Enum.GetValues(typeof(BattleKeyEnum)))
        {
            if (key == BattleKeyEnum.none)
            {
                continue;
            }
            keyList.Add(new BattleSetKeyItemVo(key, this));
        }
        keyGrid.flushData();
    }

    void redrawaudioGrid()
    {
        musicList.Clear();
        // Only two fixed audio entries exist: sound first, then music.
        musicList.Add(new BattleSetAudioItemVo(BattleAudioEnum.sound));
        musicList.Add(new BattleSetAudioItemVo(BattleAudioEnum.music));
        audioGrid.flushData();
    }

    void redrawFullscreen()
    {
        fullscreenSelect.SetActive(Model.battleSetVo.isFullscreen);
    }
}
