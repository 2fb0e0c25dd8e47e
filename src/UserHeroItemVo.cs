/*
 * Turns one hero's info into row data. The proficiency icon comes from the skill-exp entry for the
 * hero's proficiency, and the row is selected when its equipped skin id is the selected skin id.
 */
using protocol;

public class UserHeroItemVo : BaseHeroShowItemVo {
    public string labProficiency;
    public string proficiency;
    public bool selected;
    public UserHeroItemVo (CommonInfoHero commonInfoHero) : base(commonInfoHero.equipSkinId, commonInfoHero.starLevel) {
        SkillExpBaseVo skillExpBaseVo = Proxy.heroProxy.getSkillExp(commonInfoHero.heroId, commonInfoHero.proficiency);
        proficiency = Proxy.heroProxy.getProficiencyIcon(skillExpBaseVo.Id);
        selected = commonInfoHero.equipSkinId == Proxy.userProxy.selectedSkinId;
        labProficiency = string.Format("熟练度：{0}", commonInfoHero.proficiency);
    }
}
