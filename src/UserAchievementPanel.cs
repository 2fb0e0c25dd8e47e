/*
 * Shows the player's achievement level, score and rank above a scrolling list of achievements.
 * init binds the widgets by name and hands achievementList to dataGroup once, so the list must be
 * refilled in place and never replaced. redraw fills the header from the user proxy, rebuilds the
 * list from Model's common achievement copy and then flushes it into the item cells.
 */
using System.Collections.Generic;
using UnityEngine;

public class UserAchievementPanel : MonoBehaviour
{
	public UIScrollView achievementItems;
	public UISprite progressBar;
	public UILabel title1;
	public UILabel title2;
	public UILabel title3;

	public DataGroup dataGroup;
	public List<UserAchievementItemVo> achievementList = new List<UserAchievementItemVo>();
	private bool isInit = false;
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"achievementItems"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"dataGroup"}, "achievementItems");
		Utils.setUiItemWithSameName(this, new string[]{"progressBar"}, "infoPanel/progress");
		Utils.setUiItemWithSameName(this, new string[]{"title1", "title2", "title3"}, "infoPanel/titleGrid");
		dataGroup.init(achievementList, typeof(UserAchievementItem));
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		gameObject.SetActive(true);
		redraw();
	}

	public void redraw()
	{
		redrawTheTitle();
		redrawTheAchievementList();
	}

	private void redrawTheAchievementList()
	{
		achievementList.Clear();
		// This is reset before any vo is built, and each vo with show set clears it. It therefore
		// stays true only when nothing in the list is shown, which tells the cells to draw empty
		// slots instead of hiding.
		Proxy.userProxy.showNull = true;
		for(int i = 0; i < Model.achievement2Vo.commonAchievementListCopy.Count; i++){
			if (Model.achievement2Vo.commonAchievementListCopy[i].rewardState || Model.achievement2Vo.commonAchievementListCopy[i].goalNum >= BaseData.AchievementBaseMap[Model.achievement2Vo.commonAchievementListCopy[i].achievementId].GoalNum){
				achievementList.Add (new UserAchievementItemVo (Model.achievement2Vo.commonAchievementListCopy [i].achievementId, Model.achievement2Vo.commonAchievementListCopy[i].rewardState, Model.achievement2Vo.commonAchievementListCopy[i].goalNum));
			}
		}
		// When no achievement is rewarded or reached, every achievement is listed instead, each
		// with show false.
		if (achievementList.Count == 0) {
			for (int j = 0; j < Model.achievement2Vo.commonAchievementListCopy.Count; j++) {
				achievementList.Add (new UserAchievementItemVo (Model.achievement2Vo.commonAchievementListCopy [j].achievementId, Model.achievement2Vo.commonAchievementListCopy [j].rewardState, Model.achievement2Vo.commonAchievementListCopy [j].goalNum));
			}
		}
		dataGroup.flushData();
		achievementItems.ResetPosition();
	}

	private void redrawTheTitle()
	{
		// The fill is progress toward the next level's Score: a count of 30 against a next-level
		// Score of 60 gives 0.5.
		progressBar.fillAmount = (float)Proxy.userProxy.achievementCount / (float)BaseData.AchievementLevelBaseMap[Proxy.userProxy.achievementLevelId + 1].Score;
		title1.text = Proxy.userProxy.achievementPlayerLevel.ToString();
		title2.text = string.Format ("({0}/{1})", Proxy.userProxy.achievementCount, BaseData.AchievementLevelBaseMap[Proxy.userProxy.achievementLevelId].Score);
		title3.text = Proxy.userProxy.achievementRank <= 0 ? "未上榜" : Proxy.userProxy.achievementRank.ToString();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
