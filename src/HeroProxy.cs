/*
 * Holds hero-module state and lookups over the static tables in BaseData. The constructor groups
 * skill-level rows by hero type, subscribes to skin item events so an open hero view redraws, and
 * records heroMax. The other methods filter open skins by type and hero, map proficiency to skill
 * levels and icons, sort skin lists and format skin bonus text.
 */
using System.Collections.Generic;
using protocol;
using System;
using UnityEngine;

public class HeroProxy : UIProxy<HeroView> {
	public int heroMax;
	/// <summary>
	/// Set when a hero cell opens the info view and cleared by HeroPanel.show, which keeps tab and
	/// scroll position while it is set.
	/// </summary>
	public bool BJumpToHeroInfoView;
	
	public List<string> heroTypeDescList = new List<string>() { "全部", "突击", "回复", "防御", "控场" };       //英雄的种类名称，突击等
	public Dictionary<int, List<SkillExpBaseVo>> heroType2SkillExpList;
	
	public HeroProxy() {
		heroType2SkillExpList = new Dictionary<int, List<SkillExpBaseVo>>();
		// Rows keep the map's enumeration order within each type, and the two skill lookups below
		// scan them in that order.
		foreach (SkillExpBaseVo skillExpBaseVo in BaseData.SkillExpBaseMap.Values) {
			if (!heroType2SkillExpList.ContainsKey(skillExpBaseVo.HeroType)) {
				heroType2SkillExpList.Add(skillExpBaseVo.HeroType, new List<SkillExpBaseVo>());
			}
			heroType2SkillExpList[skillExpBaseVo.HeroType].Add(skillExpBaseVo);
		}
        //监听ITEM_TYPE.SKIN的事件，如果有新英雄的话，则需要刷新英雄列表
        Model.eventManager.addEventListener(ITEM_TYPE.SKIN.ToString(), new VelvitroEvent(onSkinUpdate));
        //遍历所有开放的普通皮肤，取最后一个对应的英雄id
        List <int> skinIdList = new List<int>();
        foreach(SkinIdBaseVo i in BaseData.SkinIdBaseMap.Values)
        {
            if (i.Quality != (int)HeroQuality.BASE)          //非普通皮肤，意味着不是普通英雄
            {
                continue;
            }
            else
            {
                if (i.IsOpen != 1)       //1表示开放
                {
                    continue;
                }
                skinIdList.Add(i.Id);
            }
        }
        // heroMax is the hero id of the last open base skin in the map's enumeration order; with
        // no such skin the index is -1 and this throws.
        heroMax = BaseData.SkinIdBaseMap[skinIdList[skinIdList.Count-1]].HeroId;      
	}

    //当有皮肤更新时
    private void onSkinUpdate(GameEventArgs e)
    {
        // Only an active view is redrawn; a hidden one picks up changes on its next show, which
        // calls redraw.
        if(view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }
	
	//获取英雄列表由heroType
	public List<int> getHeroList(int heroType = 0) {
		List<int> heroList = new List<int>();
		
		foreach (SkinIdBaseVo skinIdBaseVo in BaseData.SkinIdBaseMap.Values) {
			if (skinIdBaseVo.Quality != (int)HeroQuality.BASE) {
				continue;
			}
			if (skinIdBaseVo.IsOpen != 1) {
				continue;
			}
			if (BaseData.HeroBaseMap.ContainsKey(skinIdBaseVo.HeroId)) {
				HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
				if (heroType != 0 && heroType != heroBaseVo.HeroType) {
					continue;
				}
				heroList.Add(skinIdBaseVo.Id);
			}
		}
		
		return heroList;
	}
	
	//获取皮肤列表由heroType和heroId
	public List<int> getSkinList(int heroType = 0, int heroId = 0, bool containBase = false) {
		List<int> skinList = new List<int>();
		
		foreach (SkinIdBaseVo skinIdBaseVo in BaseData.SkinIdBaseMap.Values) {
			// Base skins are left out unless containBase is set; a heroType or heroId of 0 means
			// no filter on it.
			if (!containBase && skinIdBaseVo.Quality == (int)HeroQuality.BASE) {
				continue;
			}
			if (skinIdBaseVo.IsOpen != 1) {
				continue;
			}
			
			if (!BaseData.HeroBaseMap.ContainsKey(skinIdBaseVo.HeroId)) {
				continue;
			}
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
			if (heroType != 0 && heroType != heroBaseVo.HeroType) {
				continue;
			}
			if (heroId != 0 && heroId != skinIdBaseVo.HeroId) {
				continue;
			}

			skinList.Add(skinIdBaseVo.Id);
		}
	
		return skinList;
	}

	//获取等级根据英雄id和熟练度
	public SkillExpBaseVo getSkillExp(int heroId, int proficiency) {
		// Throws KeyNotFoundException for an unknown hero id or a hero type with no skill rows.
		List<SkillExpBaseVo> skillExpBaseVoList = heroType2SkillExpList[BaseData.HeroBaseMap[heroId].HeroType];
		
		SkillExpBaseVo skillExpBaseVo = null;
		// Keeps the last row whose threshold the proficiency reaches, null if none; with
		// thresholds 0, 100, 300 and proficiency 150 the result is the 100 row.
		foreach (SkillExpBaseVo currentSkillExpBaseVo in skillExpBaseVoList) {
			if (proficiency >= currentSkillExpBaseVo.SkillExp) {
				skillExpBaseVo = currentSkillExpBaseVo;
			}
		}
		
		return skillExpBaseVo;
	}
	
	//获取下一级等级根据英雄id和熟练度
	public SkillExpBaseVo getSkillExpNext(int heroId, int proficiency) {
		List<SkillExpBaseVo> skillExpBaseVoList = heroType2SkillExpList[BaseData.HeroBaseMap[heroId].HeroType];
		
		SkillExpBaseVo skillExpBaseVo = null;
		int i = 0;
		// Returns the row after the last one reached, or that last row itself at the top: with 0,
		// 100, 300, proficiency 150 gives 300 and 400 also gives 300; null if none is reached.
		foreach (SkillExpBaseVo currentSkillExpBaseVo in skillExpBaseVoList) {
			if (proficiency >= currentSkillExpBaseVo.SkillExp) {
				if (i + 1 >= skillExpBaseVoList.Count) {
					return skillExpBaseVoList[i];
				}
				skillExpBaseVo = skillExpBaseVoList[i + 1];
			}
			i++;
		}
		
		return skillExpBaseVo;
	}
	
	
	//获取icon熟练度根据id
	public string getProficiencyIcon(int id) {
		// Cycles ids through icons 1 to 5, e.g. id 6 gives (5 % 5) + 1 = 1 and id 7 gives 2.
		return string.Format("shuliandu/shuliandu_{0}", (id - 1) % 5 + 1);
	}

	public void returnSkinListSort(List<int> skinList) {
		if (skinList == null) {
			return;
		}
		// Same ordering as the HeroPanel grid sort: owned first, then higher proficiency, then
		// lower hero id.
		skinList.Sort((x, y) => {
			return -Model.userVo.isSkinExist(x).CompareTo(Model.userVo.isSkinExist(y)) * 4 - 
				Model.userVo.getCommonHeroProficiency(BaseData.SkinIdBaseMap[x].HeroId).CompareTo(Model.userVo.getCommonHeroProficiency(BaseData.SkinIdBaseMap[y].HeroId)) * 2 + 
					BaseData.SkinIdBaseMap[x].HeroId.CompareTo(BaseData.SkinIdBaseMap[y].HeroId);
		});
	}

	public string getHeroTypeDesc(int heroType) {
		// Ids 0 to 4 index the five names; larger ids give an empty string.
		return heroTypeDescList.Count > heroType ? heroTypeDescList[heroType] : string.Empty;
	}

	public string getSkinShowIcon(int skinId) {
		return string.Format("hero{0}_IndexSceneHero", skinId);
	}

    //判断是否是自由周英雄
    private bool isFreeWeekHero(int i)
    {
        if (Model.userVo.getCommonHero(i) != null)
        {
            if (Proxy.timeProxy.getTimeSpan(Model.userVo.getCommonHero(i).FreeTimeUnix).TotalSeconds > 0)
                return true;
            return false;
        }
        else
        {
            return false;
        }
    }

    public bool isSkinAdd(int skinId) {
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        
        return skinIdBaseVo != null && (skinIdBaseVo.IncType == 1 || skinIdBaseVo.IncType == 2);
    }

    public string getStrSkinAdd(int skinId) {
        string strSkinAdd = string.Empty;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;

        if (skinIdBaseVo != null) {
            string type = string.Empty;
            switch (skinIdBaseVo.IncType) {
                case 1:
                    type = "经验";
                    break;
                case 2:
                    type = "银币";
                    break;
            }
            // Any other IncType leaves the type word empty but still formats the percentage;
            // [00ff2a] and [-] are NGUI colour tags around the value.
            strSkinAdd = string.Format("{0}加成 [00ff2a]+{1}%[-]", type, skinIdBaseVo.IncPer);
        }

        return strSkinAdd;
    }

}
