/*
 * Turns a hero's config stats and the player's proficiency into display values, and draws them on
 * the hero data panel. HeroDataPanelVo does the conversion once from a hero id.
 * HeroDataPanel.updateData copies those values onto the bars and labels that init bound.
 */
using UnityEngine;

public class HeroDataPanelVo {
    public int heroId;
    public int heroType;
    public int longType;
    public float dame;
    public float def;
    public float cont;
    public float rev;
    public float diff;
    public string heroUserLabel;
    public string heroUserLabel1;
    public int heroUserSprite;

    public HeroDataPanelVo(int heroId) {
        this.heroId = heroId;
        var heroBaseVo = BaseData.HeroBaseMap[heroId];
        heroType = heroBaseVo.HeroType;
        longType = heroBaseVo.Long;
        // The stats are stored as whole numbers over 100 and become 0–1 bar fills: Dama 75 gives
        // 0.75. The 1.0f forces float division; integer division would turn 75/100 into 0.
        dame = heroBaseVo.Dama * 1.0f / 100;
        def = heroBaseVo.Def * 1.0f / 100;
        cont = heroBaseVo.Cont * 1.0f / 100;
        rev = heroBaseVo.Rev * 1.0f / 100;
        diff = heroBaseVo.Diff * 1.0f / 100;

        // A hero the player lacks counts as proficiency 0.
        var curProficiency = Model.userVo.getCommonHero(this.heroId) == null ? 0 : Model.userVo.getCommonHero(this.heroId).Proficiency;
        var skillExpBaseVo = Proxy.heroProxy.getSkillExp(this.heroId, curProficiency);
        var skillExpBaseVoNext = Proxy.heroProxy.getSkillExpNext(this.heroId, curProficiency);
        this.heroUserSprite = skillExpBaseVo.Id;
        this.heroUserLabel = skillExpBaseVo.Name;
        // Shows current proficiency against the next level's threshold, such as 120/300.
        heroUserLabel1 = curProficiency + "/" + skillExpBaseVoNext.SkillExp;
    }
}

public class HeroDataPanel : MonoBehaviour {
    public UISprite dama;
    public UISprite def;
    public UISprite cont;
    public UISprite rev;
    public UISprite diff;

    public UISprite heroUserSprite;
    public UILabel heroType;
    public UILabel longType;
    public UILabel heroUserLabel;
    public UILabel heroUserLabel1;
    public HeroDataPanelVo vo;
    bool isInit;

    /// <summary>
    /// isInit guards against binding twice, since init is protected and can be called again after
    /// Awake.
    /// </summary>
    protected void init() {
        if (this.isInit) {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] {
            "dama"
        }, "dama");
        Utils.addUIItemComponent(this, new string[] {
            "def"
        }, "def");
        Utils.addUIItemComponent(this, new string[] {
            "cont"
        }, "cont");
        Utils.addUIItemComponent(this, new string[] {
            "rev"
        }, "rev");
        Utils.addUIItemComponent(this, new string[] {
            "diff"
        }, "diff");
        Utils.setUiItemWithSameName(this, new string[] {
            "heroType",
            "heroUserSprite",
            "heroUserLabel",
            "heroUserLabel1"
        });
        Utils.setUiItemWithSameName(this, new string[] {
            "longType"
        });
    }

    void Awake() {
        init();
    }

    public void updateData(HeroDataPanelVo heroDataPanelVo) {
        this.vo = heroDataPanelVo;
        // fillAmount takes the 0–1 fractions that the view object already computed.
        dama.fillAmount = vo.dame;
        def.fillAmount = vo.def;
        cont.fillAmount = vo.cont;
        rev.fillAmount = vo.rev;
        diff.fillAmount = vo.diff;
        heroUserSprite.spriteName = Proxy.heroProxy.getProficiencyIcon(vo.heroUserSprite);
        heroUserLabel.text = vo.heroUserLabel;
        heroUserLabel1.text = vo.heroUserLabel1;
        heroType.text = Proxy.heroProxy.getHeroTypeDesc(vo.heroType);
        // Only longType values 1–5 have text. Any other value leaves the label as it was from the
        // previous update.
        switch (vo.longType) {
        case 1:
            longType.text = "偷袭";
            break;
        case 2:
            longType.text = "远程消耗";
            break;
        case 3:
            longType.text = "团控";
            break;
        case 4:
            longType.text = "团队增益";
            break;
        case 5:
            longType.text = "收割";
            break;
        default:
            break;
        }
    }
}
