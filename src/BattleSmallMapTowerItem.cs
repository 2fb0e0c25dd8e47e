/*
 * Shows one tower on the battle small map. updateData binds a BattleSmallMapTowerItemVo and sets
 * the sprites, the slider and the tip. While the item is enabled it listens for TowerHpUpdate
 * events: it moves the slider, hides the item when the tower's hp reaches zero, and shows the tip
 * when a tower of the local team loses hp. The tip is hidden again when its TweenScale reports
 * finished.
 */
using UnityEngine;
using protocol;

public class BattleSmallMapTowerItem : BattleSmallMapBaseItem
{
    public GameObject tip;
    public UISprite tower;
    public UISprite bgTower;
    public UISlider towerSlider;
    private BattleSmallMapTowerItemVo battleSmallMapTowerItemVo;
    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new[] { "towerSlider", "tip" });
        Utils.setUiItemWithSameName(this, new[] { "tower", "bgTower" }, "towerSlider");
        TweenScale tweenScale = tip.GetComponent<TweenScale>();
        EventDelegate.Add(tweenScale.onFinished, onScaleFinished);
    }

    private void onScaleFinished()
    {
        tip.SetActive(false);
    }

    /// <summary>
    /// The listener exists only while the item is enabled. Once a dead tower's item has been
    /// deactivated, it receives no more hp events until updateData turns it on again.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.TowerHpUpdate, onTowerHpUpdate);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.TowerHpUpdate, onTowerHpUpdate);
    }

    private void onTowerHpUpdate(GameEventArgs e)
    {
        TowerAttr towerAttr = e.data as TowerAttr;
        if (towerAttr.Owner != battleSmallMapTowerItemVo.tower)
        {
            //不是这个塔
            return;
        }
        float percent = towerAttr.getHpPercent();
        // The percent from getHpPercent is treated as a 0–100 value here, so 45 gives a slider
        // value of 0.45.
        towerSlider.value = percent/100f;
        if (percent <= 0)
        {
            //塔死亡
            gameObject.SetActive(false);
            return;
        }
        if (!towerAttr.isAddHp && battleSmallMapTowerItemVo.tower.TeamId == SingtonMgr.gameManager.MyTeamId)
        {
            //不是加血的
            //如果不是自己队伍的塔就不提示
            tip.SetActive(true);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSmallMapTowerItemVo = data as BattleSmallMapTowerItemVo;
        if (battleSmallMapTowerItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        tip.SetActive(battleSmallMapTowerItemVo.tip);
        towerSlider.value = battleSmallMapTowerItemVo.percent;
        tower.spriteName = battleSmallMapTowerItemVo.strTower;
        bgTower.spriteName = battleSmallMapTowerItemVo.strBgTower;
    }
}
