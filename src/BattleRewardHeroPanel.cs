/*
 * Post-battle panel showing the local player's hero proficiency and the gain from the battle.
 * redraw finds the player's battle data, maps the used skin to its hero, reads that hero's
 * proficiency level (0 if the hero is not in the collection) and looks up its skill exp entry for
 * the name and icon. It shows "+N" from the battle end response once BattleRewardProxy has stored
 * one.
 */
using protocol;
using UnityEngine;

public class BattleRewardHeroPanel : MonoBehaviour
{
    public UISprite proficiency;

    public UILabel labAdd;
    public UILabel labProficiency;

    public GameObject add;

    private bool isInit = false;

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labProficiency",
						"proficiency"
                    }, "proficiency");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labAdd"
                    }, "add");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "add"
                    }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();

        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // The hero comes from the skin used in battle, through SkinIdBaseMap.
        int skin = battleUserVo.battleData.skinId;
        int heroid = BaseData.SkinIdBaseMap[skin].HeroId;
        int proficiencyId = 0;
        CommonHero commonHero = Model.userVo.getCommonHero(heroid);
        if (commonHero != null)
        {
            // Stays 0 when the player does not own the hero, and getSkillExp is then asked for
            // level 0.
            proficiencyId = commonHero.Proficiency;
        }

        SkillExpBaseVo proficiencyVo = Proxy.heroProxy.getSkillExp(heroid, proficiencyId);

        string txtAdd = string.Empty;
        bool hadAdd = false;
        BattleEndResponse battleEndResponse = Proxy.battleRewardProxy.battleEndResponse;

        // Before the end response arrives, the gain row is hidden. BattleRewardProxy.onBattleEnd
        // redraws the visible view when it comes.
        if (battleEndResponse != null)
        {
            // For example, addProficiency 15 gives "+15".
            txtAdd = string.Format("+{0}", battleEndResponse.addProficiency);
            hadAdd = true;
        }

        labProficiency.text = proficiencyVo.Name;
        proficiency.spriteName = Proxy.heroProxy.getProficiencyIcon(proficiencyVo.Id);

        labAdd.text = txtAdd;
        add.SetActive(hadAdd);
    }
}
