/*
 * Describes one portrait in a kill notice, for either a hero or a structure identified by its uid.
 * BattleDefeatItemVo works out the frame sprite, the icon and the display name. BattleDefeatItem
 * writes the frame and the name onto its widgets, and hides itself for any other data.
 */
using protocol;
using UnityEngine;

public class BattleDefeatItemVo : BaseHeroItemVo
{
    public string frame;
    public string name;

    public BattleDefeatItemVo(string uid)
    {
        string frame = string.Empty;
        if (Proxy.battleProxy.isTower(uid))
        {
            // A structure uid is split as keyword_teamId_index. For example, tower_2_1 gives
            // keyword tower, team 2 and index 1, and the icon towericon_2_1.
            string[] tokens = uid.Split('_');
            string keyword = tokens[0];
            string tId = tokens[1];
            string index = tokens[2];

            if (keyword.Equals("tower"))
            {
                // Team 3 towers use the other-side frame and a junbei icon, and are named 军备箱
                // instead of 防御塔.
                if (tId.Equals("3"))
                {
                    frame = "Img_otherFrameBg_battleUI";
                    icon = string.Format("junbei_{0}", index);
                    name = "军备箱";
                }
                else
                {
                    frame = tId.Equals("1") ? "Img_selfFrameBg_battleUI" : "Img_otherFrameBg_battleUI";
                    icon = string.Format("towericon_{0}_{1}", tId, index);
                    name = "防御塔";
                }
            }
            else if (keyword.Equals("ore"))
            {
                // An ore gets the own-side frame when the team id in its uid matches the local
                // team. In ESCAPE the ore is shown with the escapeDoor icon and the name 逃生门.
                frame = tId.Equals(SingtonMgr.gameManager.MyTeamId.ToString()) ? "Img_selfFrameBg_battleUI" : "Img_otherFrameBg_battleUI";
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
                {
                    icon = "escapeDoor";
                    name = "逃生门";
                }
                else
                {
                    icon = string.Format("ore_{0}", index);

                    // Ore indexes 1 and 2 are named 水晶; every other index is named 矿车.
                    if (index.Equals("1") || index.Equals("2"))
                    {
                        name = "水晶";
                    }
                    else
                    {
                        name = "矿车";
                    }
                }
            }
        }
        else
        {
            HeroController hero = HeroManger.Instance.getHeroById(uid);
            // For an unknown hero uid the constructor returns early, so every field keeps its
            // default and frame stays null, not empty.
            if (!hero)
            {
                return;
            }
            init(hero.SkinId);
            this.name = hero.Name;
            // The local player always gets the own-side frame. Teammates also get it, except in
            // ONE_VS_ALL, where every other hero gets the other-side frame.
            frame = uid.Equals(AppDelegate.UID) ? "Img_selfFrameBg_battleUI" :  SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && hero.TeamId == SingtonMgr.gameManager.MyTeamId ? "Img_selfFrameBg_battleUI" : "Img_otherFrameBg_battleUI"; 
        }

        this.frame = frame;

    }
}



public class BattleDefeatItem : BaseHeroItem
{
    public UISprite frame;
    public UILabel nameLabel;

    public BattleDefeatItem() { }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "frame", "nameLabel" }, "");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleDefeatItemVo vo = data as BattleDefeatItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        frame.spriteName = vo.frame;
        nameLabel.text = vo.name;
    }
}
