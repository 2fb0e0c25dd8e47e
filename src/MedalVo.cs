/*
 * Client-side medal state: owned counts in commonMedalList, medal pages keyed by index, and a bag
 * list for the selected page. Server data arrives through the update overloads. resetSelectedPage
 * then rebuilds the bag as owned medals minus those equipped on that page. Later equip and unload
 * calls adjust the bag and the page together.
 */
using System.Collections.Generic;
using protocol;
using System.Linq;
using System;

public class MedalVo {
	/// <summary>
	/// Bag for the selected page: one entry per medal id, holding the count not equipped there.
	/// </summary>
	public List<MedalInfoVo> medalInfoVos;
	public MedalPageVo selectedPage;
	public int selectedAdornID;
	public CommonMedalUser commonMedalUser;
	public List<CommonMedal> commonMedalList;
	/// <summary>
	/// Every known page by index; entries are created on first update and never removed here.
	/// </summary>
	private Dictionary<int, MedalPageVo> index2MedalPageVo = new Dictionary<int, MedalPageVo>();

	public MedalVo() {
		medalInfoVos = new List<MedalInfoVo>();
	}

	public void update(LoginResponse loginResponse) {
		update(loginResponse.commonMedalList);
		update(loginResponse.commonMedalPageList);
	}
	public void update(CommonMedalUser commonMedalUser) {
		this.commonMedalUser = commonMedalUser;
	}
	public void update(List<CommonMedal> commonMedalList) {
		this.commonMedalList = commonMedalList;
	}
	public void update(List<CommonMedalPage> commonMedalPageList) {
		foreach (CommonMedalPage commonMedalPage in commonMedalPageList) {
			update(commonMedalPage);
		}
	}
	public void update(CommonMedalPage commonMedalPage) {
		MedalPageVo medalPageVo = getMedalPageVo(commonMedalPage.page);
		if (medalPageVo == null) {
			medalPageVo = addMedalPageVo(commonMedalPage.page);
		}
		medalPageVo.updateMedalPage(commonMedalPage);
	}
	public void update(List<CommonMedalAdorn> commonMedalAdornList) {
		foreach (CommonMedalAdorn commonMedalAdorn in commonMedalAdornList) {
			MedalPageVo medalPageVo = getMedalPageVo(commonMedalAdorn.page);
			medalPageVo.updateCommonMedalAdorn(commonMedalAdorn);
		}
	}
	/// <summary>
	/// For medal items only, adds ItemNum to an existing count or starts a new entry; updateFinal
	/// below overwrites the count with ItemNum instead.
	/// </summary>
	public void update(CommonItem commonItem) {
		if (commonItem.ItemType != ITEM_TYPE.MEDAL_ID) {
			return;
		}
		CommonMedal commonMedal = commonMedalList.Find(delegate (CommonMedal obj) {
			return obj.medalId == commonItem.ItemId;
		});
		if (commonMedal == null) {
			commonMedal = new CommonMedal();
			commonMedal.medalId = commonItem.ItemId;
			commonMedal.medalNum = commonItem.ItemNum;
			commonMedalList.Add(commonMedal);	
		} else {
			commonMedal.medalNum += commonItem.ItemNum;
		}
	}
	public void updateFinal(CommonItem commonItem) {
		if (commonItem.ItemType != ITEM_TYPE.MEDAL_ID) {
			return;
		}
		CommonMedal commonMedal = commonMedalList.Find(delegate (CommonMedal obj) {
			return obj.medalId == commonItem.ItemId;
		});
		if (commonMedal == null) {
			commonMedal = new CommonMedal();
			commonMedal.medalId = commonItem.ItemId;
			commonMedal.medalNum = commonItem.ItemNum;
			commonMedalList.Add(commonMedal);	
		} else {
			commonMedal.medalNum = commonItem.ItemNum;
		}
	}
	/// <summary>
	/// Medals with a count of 0 or less are skipped. Owning 3 of a medal with one on this page
	/// gives a bag count of 2. An unknown page leaves the bag holding all owned medals.
	/// </summary>
	public void resetSelectedPage(int pageId) {
		medalInfoVos.Clear();
		foreach (CommonMedal commonMedal in commonMedalList) {
			if (commonMedal.medalNum <= 0) {
				continue;
			}
			medalInfoVos.Add(new MedalInfoVo(commonMedal.medalId, commonMedal.medalNum));
		}
		selectedPage = getMedalPageVo(pageId);
		if (selectedPage != null) {
			selectedPage.initMedalAdorn();
			foreach (CommonMedalAdorn u in selectedPage.adornId2CommonMedalAdorn.Values) {
				removeMedal(u.equipMedal);
			}
		}
	}
	/// <summary>
	/// Pages that no hero references; a hero MedalPage of 0 is not counted as a page.
	/// </summary>
	public List<int> getUnadornMedalPages() {
		List<int> result = new List<int>();
		List<int> adornPageIds = new List<int>();
		List<CommonHero> commonHeroes = Model.userVo.getCommonHeroes();
		for (int i = 0; i < commonHeroes.Count; i++) {
			CommonHero tmpCommonHero = commonHeroes[i];
			if (tmpCommonHero.MedalPage == 0) {
				continue;
			}
			adornPageIds.Add(tmpCommonHero.MedalPage);
		}
		foreach(int pageId in index2MedalPageVo.Keys) {
			if (adornPageIds.Contains(pageId)) {
				continue;
			}
			result.Add(pageId);
		}
		return result;
	}
	public MedalPageVo getMedalPageVo(int index) {
		if (index2MedalPageVo.ContainsKey(index)) {
			return index2MedalPageVo[index];
		}
		return null;
	}

	private MedalPageVo addMedalPageVo(int index) {
		MedalPageVo result = new MedalPageVo(index);
		index2MedalPageVo.Add(index, result);
		return result;
	}

	public List<MedalInfoVo> getMedalInfoVos(int type) {
		List<MedalInfoVo> result = new List<MedalInfoVo>();
		for(int i=0; i<medalInfoVos.Count; i++) {
			MedalInfoVo tmpMedalInfoVo = medalInfoVos[i];
			if (tmpMedalInfoVo.medalBaseVo.Type == type) {
				result.Add(tmpMedalInfoVo);
			}
		}
		return result;
	}
	/// <summary>
	/// Ignores ids missing from the medal base table; otherwise bumps the bag count or adds a new
	/// entry of 1. commonMedalList is not touched.
	/// </summary>
	public void addMedal(int medalID) {
		if (!BaseData.MedalBaseMap.ContainsKey(medalID)) {
			return;
		}
		MedalInfoVo tmpMedalInfoVo = null;
		for (int i=0; i<medalInfoVos.Count; i++) {
			MedalInfoVo t = medalInfoVos[i];
			if(t.id == medalID) {
				t.count += 1;
				tmpMedalInfoVo = t;
				break;
			}
		}
		if(tmpMedalInfoVo == null){
			medalInfoVos.Add(new MedalInfoVo(medalID, 1));
		}
	}

	/// <summary>
	/// Drops the entry when its count reaches 0; an id not in the bag changes nothing.
	/// </summary>
	public void removeMedal(int medalID) {
		if (!BaseData.MedalBaseMap.ContainsKey(medalID)) {
			return;
		}
		MedalInfoVo tmpMedalInfoVo = null;
		for (int i=0; i<medalInfoVos.Count; i++) {
			MedalInfoVo t = medalInfoVos[i];
			if(t.id == medalID) {
				t.count -= 1;
				tmpMedalInfoVo = t;
				break;
			}
		}
		if(tmpMedalInfoVo != null && tmpMedalInfoVo.count <= 0){
			medalInfoVos.Remove(tmpMedalInfoVo);
		}
	}
	/// <summary>
	/// The medal in the selected slot returns to the bag and the new one leaves it before the page
	/// records the swap.
	/// </summary>
	public void updateAdornMedal(int medalID) {
		if (selectedPage == null) {
			return;
		}
		// 更新背包
		addMedal(selectedPage.getAdornMedalID(selectedAdornID));
		removeMedal(medalID);
		
		// 更新基础数据
		selectedPage.updateCommonMedalAdorn(selectedAdornID, medalID);
	}
	/// <summary>
	/// Returns each non-null equipped medal of the selected page to the bag, then clears the page.
	/// </summary>
	public void allUnload() {
		if (selectedPage == null) {
			return;
		}
		foreach (MedalBaseVo medalBaseVo in selectedPage.adornID2Medal.Values) {
			if (medalBaseVo != null) {
				addMedal(medalBaseVo.Id);
			}
		}
		selectedPage.allUnload();
	}

	public int getMedalCount(int id) {
		foreach (CommonMedal cm in commonMedalList) {
			if (cm.medalId == id) {
				return cm.medalNum;
			}
		}
		return 0;
	}

	/// <summary>
	/// Takes the largest count over pages, not their sum: pages equipping 2 and 1 of a medal give
	/// 2.
	/// </summary>
	public int getEquipMaxCount (int id) {
		int count = 0;
		foreach (MedalPageVo vo in index2MedalPageVo.Values) {
			count = Math.Max(count, vo.getEquipCount(id));
		}
		return count;
	}
}
