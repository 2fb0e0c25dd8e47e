/*
 * Marks a skin cell as selected when it matches the proxy's selected skin, and works out whether
 * it is locked in the current phase. Phases other than prepare and select leave it unlocked.
 */
using System;

public class BattleBanHeroItemVo : BaseHeroItemVo
{
	public Boolean locked;

	public Boolean selected;

	public BattleBanHeroItemVo(int skinId, BattleBanEnum battleBanEnum) : base(skinId)
	{
		selected = skinId == Proxy.battleBanProxy.selectedSkinId;
        switch (battleBanEnum)
        {
            case BattleBanEnum.prepare:
                locked = Proxy.battleBanProxy.isBanSkinId(skinId);
                break;
            case BattleBanEnum.select:
				BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
				SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
				locked = !battleUserVo.isBanPick() || !Model.userVo.isSkinExist(skinId) || Proxy.battleBanProxy.isBanSkinId(skinId) || Proxy.battleBanProxy.isRepeatHero(skinId);
				// In the select phase, the skin of the player's own current hero is never locked,
				// whatever the checks above return.
				locked = skinIdBaseVo.HeroId == battleUserVo.battleData.heroId ? false : locked;
                break;
        }
	}
}
