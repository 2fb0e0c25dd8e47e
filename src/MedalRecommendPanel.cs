/*
 * Shows a hero's recommended medal setup: the hero, who recommended it and which armies it flags,
 * with buttons to change hero or see more players' setups, plus hover skill details.
 * MedalRecommendPageVo holds one recommendation, either parsed from a JSON string or built from
 * the hero's base data as the system default, with its medal list sorted. MedalRecommendPanel.show
 * and selectSkin both rebuild the page through medalProxy.initRecommendPageVo, send
 * MedalRecommendFirstRqst for the recommended hero, and then redraw the hero, recommender name and
 * army grid.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MedalRecommendPageVo
{
    public List<MedalRecommendMedalVo> medal;
    public int skill;
    public int skill2;
    public string recommendName;

    /// <summary>
    /// Expects JSON with skill and skill2 values and a medal object mapping medal id keys to
    /// counts. For example, {"skill":5,"skill2":7,"medal":{"101":2}} yields one entry with id 101
    /// and count 2. Each value goes through ToString and int.Parse, so both numbers and numeric
    /// strings parse, while non-numeric text throws.
    /// </summary>
    public MedalRecommendPageVo(string strMedal, string recommendName)
    {
        this.recommendName = recommendName;
        JsonData data = JsonMapper.ToObject(strMedal);
        this.skill = int.Parse(data["skill"].ToString());
        this.skill2 = int.Parse(data["skill2"].ToString());
        this.medal = new List<MedalRecommendMedalVo>();
        JsonData medal = data["medal"];
        foreach (string key in medal.Keys)
        {
            this.medal.Add(new MedalRecommendMedalVo(int.Parse(key), int.Parse(medal[key].ToString())));
        }
        this.sortMedalList();
    }
    /// <summary>
    /// System default page: the skills come from the hero record's Medalpro1 and Medalpro2, and the
    /// medals from the hero's HeroMedalBaseMap list.
    /// </summary>
    public MedalRecommendPageVo(int heroId)
    {
        this.recommendName = "系统";
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[heroId];
        this.skill = heroBaseVo.Medalpro1;
        this.skill2 = heroBaseVo.Medalpro2;
        this.medal = new List<MedalRecommendMedalVo>();
        IList<HeroMedalBaseVo> heroMedalBaseVoList = BaseData.HeroMedalBaseMap[heroId];
        foreach (HeroMedalBaseVo heroMedalBaseVo in heroMedalBaseVoList)
        {
            this.medal.Add(new MedalRecommendMedalVo(heroMedalBaseVo.MedalId, heroMedalBaseVo.MedalNum));
        }
        this.sortMedalList();
    }
    /// <summary>
    /// Orders medals by Type ascending, then Lv descending, then SubType descending. For example,
    /// two Type 1 medals at Lv 3 and Lv 5 put Lv 5 first. Full ties return 0, and List.Sort is not
    /// stable, so tied medals may land in either order. Every id must be present in MedalBaseMap.
    /// </summary>
    void sortMedalList()
    {
        this.medal.Sort((a, b) =>
        {
            MedalBaseVo aMedalBaseVo = BaseData.MedalBaseMap[a.id];
            MedalBaseVo bMedalBaseVo = BaseData.MedalBaseMap[b.id];

            int aType = aMedalBaseVo.Type;
            int bType = bMedalBaseVo.Type;
            if (aType != bType)
            {
                return aType.CompareTo(bType);
            }
            int aLv = aMedalBaseVo.Lv;
            int bLv = bMedalBaseVo.Lv;
            if (aLv != bLv)
            {
                return bLv.CompareTo(aLv);
            }
            int aSubType = aMedalBaseVo.SubType;
            int bSubType = bMedalBaseVo.SubType;
            if (aSubType != bSubType)
            {
                return bSubType.CompareTo(aSubType);
            }
            return 0;
        });
    }
}
public class MedalRecommendPanel : MonoBehaviour
{
	public MedalRecommendMorePanel medalRecommendMorePanel;
    public MedalBaseRecommendPanel medalBaseRecommendPanel;
    public GameObject btnChangeHero;
    public GameObject btnMore;
    public UILabel labRecommendName;
    public MedalRecomendShowItem medalRecomendShowItem;
	public MedalRecommendSkillDescPanel medalRecommendSkillDescPanel;

    public DataGroup armyGrid;

    private bool isInit;

    /// <summary>
    /// The army grid is bound to this list in init, so redrawArmyGrid refills it in place.
    /// </summary>
    public List<MedalRecommendArmyItemVo> armyList = new List<MedalRecommendArmyItemVo>();

    public MedalRecommendPanel()
    {
    }

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.addUIItemComponent(this, new string[] { "medalBaseRecommendPanel", "medalRecomendShowItem", "medalRecommendSkillDescPanel", "medalRecommendMorePanel" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnChangeHero", "btnMore", "labRecommendName" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "armyGrid" }, "army");
        this.armyGrid.init(this.armyList, typeof(MedalRecommendArmyItem));
        UIEventListener.Get(this.btnChangeHero).onClick = this.onClickChangeHero;
        UIEventListener.Get(this.btnMore).onClick = this.onClickMore;
    }

    private void onClickChangeHero(GameObject go)
    {
        // Marks the hero picker as opened for the recommendation view before showing it.
        Proxy.medalProxy.medalHeroEnum = MedalHeroEnum.recommend;
        View.medalView.medalHeroPanel.show();
    }
	private void onClickMore(GameObject go)
    {
        this.medalRecommendMorePanel.show();
    }

    void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        // Rebuilds the page for the stored skin and asks the server for the hero's first
        // recommendation. It also closes the skill popup and the more-list panel left over from a
        // previous visit before redrawing.
        Proxy.medalProxy.initRecommendPageVo(Proxy.medalProxy.recommendSkinId);
		new MedalRecommendFirstRqst(Proxy.medalProxy.getRecommendHeroId()).send();
		this.medalRecommendSkillDescPanel.hide();
		this.medalRecommendMorePanel.hide();
        this.medalBaseRecommendPanel.show();
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
		// hide can run before init has bound the child panels, hence the null check.
		if(this.medalRecommendSkillDescPanel != null)
		{
			this.medalRecommendSkillDescPanel.hide();
		}
    }
    
    public void selectSkin(int skinId)
    {
        // Reselecting the current skin does nothing, which avoids a repeated request and redraw.
        if (skinId == Proxy.medalProxy.recommendSkinId)
        {
            return;
        }
        Proxy.medalProxy.recommendSkinId = skinId;
        Proxy.medalProxy.initRecommendPageVo(skinId);
        new MedalRecommendFirstRqst(Proxy.medalProxy.getRecommendHeroId()).send();
        this.medalBaseRecommendPanel.redraw();
        this.redraw();
    }

    public void redraw()
    {
        this.redrawHero();
        this.redrawRecommendName();
		this.redrawArmyGrid();
    }
    private void redrawHero()
    {
        medalRecomendShowItem.updateData(new MedalRecomendShowItemVo(Proxy.medalProxy.recommendSkinId));
    }
    private void redrawRecommendName()
    {
        MedalRecommendPageVo medalRecommendPageVo = Proxy.medalProxy.medalRecommendPageVo;
        // With no page the label keeps its previous text. The recommender's name is wrapped in an
        // NGUI color tag inside a "recommended by" phrase.
        if (medalRecommendPageVo != null)
        {
            this.labRecommendName.text = string.Format("由[86ff00]{0}[-]推荐", medalRecommendPageVo.recommendName);
        }
    }
	private void redrawArmyGrid()
	{
		this.armyList.Clear();
        HeroBaseVo heroBase = BaseData.HeroBaseMap[Proxy.medalProxy.getRecommendHeroId()];
        // Builds ten entries, for army ids 1000 through 1009, and flags those equal to the hero's
        // Arms1 or Arms2. For example, Arms1 1003 and Arms2 1007 mark two entries as recommended.
        for (int i = 1000; i <= 1009; i++)
        {
            this.armyList.Add(new MedalRecommendArmyItemVo(i, heroBase.Arms1 == i || heroBase.Arms2 == i));
        }
		this.armyGrid.flushData();
	}
}
