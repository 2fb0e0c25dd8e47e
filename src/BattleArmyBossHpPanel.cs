/*
 * Shows a boss health bar with the boss's icon and name, refreshed from ArmyBossHpChange events.
 * The listener is only registered while the panel is enabled. Widgets are bound once from child
 * objects by field name, in Awake or show. show also resets the bar to full until the next event
 * arrives.
 */
using UnityEngine;
using protocol;
using ProtoBuf;

public class BattleArmyBossHpPanel : MonoBehaviour
{
    public UISprite progressBar;
    public UISprite bossIcon;
    public UILabel bossTitle;
    private bool isInit = false;

    private void init()
    {
        // Awake and show both call this, and the isInit flag makes the binding run only once.
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "progressBar" }, "bossProgressItem");
        Utils.setUiItemWithSameName(this, new string[] { "bossIcon", "bossTitle" }, "bossProgressItem/bossIconItem");
    }

    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.ArmyBossHpChange, onPveBossHpChange);
    }



    void onPveBossHpChange(GameEventArgs e)
    {
        // The event payload must be a HeroBase; the as cast leaves hero null for any other
        // payload.
        HeroBase hero = e.data as HeroBase;

        // The percent is divided by 100 to fit fillAmount's 0 to 1 range, so 45 gives 0.45.
        progressBar.fillAmount = hero.getHpPercent() / 100.0f;

        bossIcon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.HERO, (int)hero.ABossId, false);
        bossTitle.text = (string)hero.Name;

    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.ArmyBossHpChange, onPveBossHpChange);
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        gameObject.SetActive(true);
        init();

        redraw();
    }

    private void redraw()
    {
        progressBar.fillAmount = 1.0f;
    }
    
    public void hide()
    {
        gameObject.SetActive(false);
    }

}
