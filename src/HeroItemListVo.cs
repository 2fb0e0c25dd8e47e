/*
 * Wraps a list of HeroItemVo; the constructor keeps the given list reference rather than copying
 * it.
 */
using System.Collections.Generic;

public class HeroItemListVo {
	public List<HeroItemVo> heroItemVoArr;
	public HeroItemListVo(List<HeroItemVo> tmpHeroItemVoArr){
		heroItemVoArr = tmpHeroItemVoArr;
	}
}
