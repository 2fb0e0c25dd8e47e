/*
 * Builds and shows one row of the escape mode status: the hero's name, the revives left and a dead
 * marker. BattleEscapeItemVo reads these values from the live hero when it is constructed, and
 * BattleEscapeItem copies them onto its widgets.
 */
using UnityEngine;

public class BattleEscapeItemVo : BaseHeroItemVo
{
    public string labRevive;
    public string icon;
    public string labName;
    public bool dead;
    public BattleEscapeItemVo(string uid)
    {
        HeroController hero = HeroManger.Instance.getHeroById(uid);
        // An unknown uid leaves the fields null or false, so the row shows empty labels and no
        // dead marker.
        if (hero == null)
        {
            return;
        }
        init(hero.SkinId);
        this.labName = hero.Name;
        // The count is clamped at 0, so maxDeadTimes 3 with deadTimes 5 shows 0, not -2.
        int remainDeadTimes = Mathf.Max(0, hero.maxDeadTimes - hero.deadTimes);
        this.labRevive = string.Format("剩余复活次数：{0}次", remainDeadTimes);
        this.dead = !hero.Alive;
    }
}

public class BattleEscapeItem : BaseHeroItem
{
    public GameObject dead;
    public UILabel labRevive;
    public UILabel labName;

    public BattleEscapeItem() { }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labRevive", "labName", "dead" }, "");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleEscapeItemVo vo = data as BattleEscapeItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labRevive.text = vo.labRevive;
        labName.text = vo.labName;
        dead.SetActive(vo.dead);
    }
}
