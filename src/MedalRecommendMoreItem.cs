/*
 * Turns server rank rows into leaderboard entries for medal recommendations. Each entry shows a
 * rank badge or number, a proficiency value, a player name and a pair of like and unlike counters.
 * MedalRecommendMoreItemVo splits one CommonArenaRank into display strings and two counter vos
 * that share the row's uid. MedalRecommendMoreItem renders them, and its look button requests that
 * player's setup for the current recommended hero. Each MedalRecommendMoreLikeItem sends a vote on
 * click. While enabled, it listens for vote responses and redraws itself lit with the returned
 * count.
 */
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs a medal id with how many of that medal a recommendation uses.
/// </summary>
public class MedalRecommendMedalVo
{
    public int id;
    public int num;

    public MedalRecommendMedalVo(int id, int num)
    {
        this.id = id;
        this.num = num;
    }
}
public class MedalRecommendMoreItemVo
{
    public string labName;
    public string labProficiency;
    public string labRank;
    public string rank;
    public string uid;

	public bool showRank;

    public List<MedalRecommendMoreLikeItemVo> likeList = new List<MedalRecommendMoreLikeItemVo>();

	public MedalRecommendMoreItemVo(CommonArenaRank commonArenaRank)
	{
        this.uid = commonArenaRank.uid;
        this.labRank = commonArenaRank.rank.ToString();
        // The rank becomes a sprite name; for example, rank 2 gives Text_Rank2_RankListLayer. Only
        // ranks of 3 or below set showRank, and the sprite is only displayed when it is set.
        this.rank = string.Format("Text_Rank{0}_RankListLayer", commonArenaRank.rank);
		this.showRank = commonArenaRank.rank <= 3;
        this.labName = commonArenaRank.name;
        this.labProficiency = commonArenaRank.value3.ToString();
        this.likeList.Clear();
        // The first counter is the like side (status1, value1) and the second is the unlike side
        // (status2, value2). The like grid renders them in this list order.
        this.likeList.Add(new MedalRecommendMoreLikeItemVo(true, commonArenaRank.status1, commonArenaRank.value1, commonArenaRank.uid));
        this.likeList.Add(new MedalRecommendMoreLikeItemVo(false, commonArenaRank.status2, commonArenaRank.value2, commonArenaRank.uid));
	}
}
public class MedalRecommendMoreItem : BaseItemRender
{
    public UISprite rank;
    public UILabel labProficiency;
    public UILabel labName;
    public UILabel labRank;

    public GameObject btnLook;

    public DataGroup likeGrid;

    /// <summary>
    /// Guards init, because both Awake and updateData call it and the handlers must be bound only
    /// once.
    /// </summary>
    private bool isInit;

    private MedalRecommendMoreItemVo medalRecommendMoreItemVo;

    public MedalRecommendMoreItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labRank", "btnLook", "likeGrid", "rank", "labProficiency", "labName" }, string.Empty);
        this.likeGrid.init(null, typeof(MedalRecommendMoreLikeItem));
        UIEventListener.Get(this.btnLook).onClick = this.onClickLook;
    }

    /// <summary>
    /// Stores the player's name in medalProxy.recommendLookName, then requests that player's
    /// recommendation by uid for the hero returned by getRecommendHeroId.
    /// </summary>
    private void onClickLook(GameObject go)
    {
        Proxy.medalProxy.recommendLookName = this.medalRecommendMoreItemVo.labName;
        new MedalRecommendLookRqst(this.medalRecommendMoreItemVo.uid, Proxy.medalProxy.getRecommendHeroId()).send();
    }

    void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.medalRecommendMoreItemVo = data as MedalRecommendMoreItemVo;
        if (this.medalRecommendMoreItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        this.labRank.text = this.medalRecommendMoreItemVo.labRank;
        this.rank.spriteName = this.medalRecommendMoreItemVo.rank;
        // Badge and number are mutually exclusive. Ranks 1 to 3 show the sprite, and any other
        // rank, including 0 or negative values, shows the numeric label.
        this.labRank.gameObject.SetActive(!this.medalRecommendMoreItemVo.showRank);
        this.rank.gameObject.SetActive(this.medalRecommendMoreItemVo.showRank);
        this.labProficiency.text = this.medalRecommendMoreItemVo.labProficiency;
        this.labName.text = this.medalRecommendMoreItemVo.labName;
        this.likeGrid.flushData(this.medalRecommendMoreItemVo.likeList);
    }
}
public class MedalRecommendMoreLikeItemVo
{
    public string labLike;
    public string like;
    public string uid;

    /// <summary>
    /// isLike decides which request a click sends and which response this item accepts; status true
    /// means the vote is already cast and blocks clicks.
    /// </summary>
    public bool isLike;
    public bool status;


    public MedalRecommendMoreLikeItemVo(bool isLike, bool status, int value, string uid)
    {
        this.isLike = isLike;
        this.status = status;
        this.uid = uid;
        // The sprite name combines side and state. For example, isLike false with status true
        // gives recommend_unlike_light.
        this.like = string.Format("recommend_{0}_{1}", isLike ? "like" : "unlike", status ? "light" : "gray");
        // Counts above 999 are capped in the label: 1500 shows as 999+, while 999 shows as 999.
        this.labLike = value > 999 ? "999+" : value.ToString();
    }
}
public class MedalRecommendMoreLikeItem : BaseItemRender
{
    public UISprite like;
    public UILabel labLike;

    private bool isInit;

    private MedalRecommendMoreLikeItemVo medalRecommendMoreLikeItemVo;

    public MedalRecommendMoreLikeItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labLike", "like" }, string.Empty);
        UIEventListener.Get(base.gameObject).onClick = this.onClickItem;
    }

    /// <summary>
    /// Listeners exist only while the item is enabled. OnDisable removes the same two handlers, so
    /// registrations stay balanced across show and hide.
    /// </summary>
    void OnEnable()
    {
        MsgManager.Instance.addEventListener(MSG.MedalRecommendLike, this.onMedalRecommendLike);
        MsgManager.Instance.addEventListener(MSG.MedalRecommendUnlike, this.onMedalRecommendUnlike);
    }
    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(MSG.MedalRecommendLike, this.onMedalRecommendLike);
        MsgManager.Instance.removeEventListener(MSG.MedalRecommendUnlike, this.onMedalRecommendUnlike);
    }
	/// <summary>
	/// Every enabled counter receives each like response, so this handler checks it against the
	/// request that was sent. It accepts the response only if the target uid matches, the hero
	/// matches the current recommended hero, and this item is the like side. The item is then
	/// rebuilt as lit, with the server's count.
	/// </summary>
	void onMedalRecommendLike(GameEventArgs e)
	{
		MedalRecommendLikeResponse medalRecommendLikeResponse = (e.data as Message).response.medalRecommendLikeResponse;
		MedalRecommendLikeRequest request = NetManager.Instance.getRqstMessage(MSG.MedalRecommendLike).request.medalRecommendLikeRequest;
        if (request != null && request.uid.Equals(this.medalRecommendMoreLikeItemVo.uid) && Proxy.medalProxy.getRecommendHeroId() == request.heroId && this.medalRecommendMoreLikeItemVo.isLike) {
			this.updateData(new MedalRecommendMoreLikeItemVo(this.medalRecommendMoreLikeItemVo.isLike, true, medalRecommendLikeResponse.num, this.medalRecommendMoreLikeItemVo.uid));
        }
    }
    void onMedalRecommendUnlike(GameEventArgs e)
    {
        MedalRecommendUnlikeResponse medalRecommendUnlikeResponse = (e.data as Message).response.medalRecommendUnlikeResponse;
        MedalRecommendUnlikeRequest request = NetManager.Instance.getRqstMessage(MSG.MedalRecommendUnlike).request.medalRecommendUnlikeRequest;
        // Mirrors the like handler for the unlike side; a match rebuilds this item lit with the
        // returned unlike count.
        if (request != null && request.uid.Equals(this.medalRecommendMoreLikeItemVo.uid) && Proxy.medalProxy.getRecommendHeroId() == request.heroId && !this.medalRecommendMoreLikeItemVo.isLike)
        {
            this.updateData(new MedalRecommendMoreLikeItemVo(this.medalRecommendMoreLikeItemVo.isLike, true, medalRecommendUnlikeResponse.num, this.medalRecommendMoreLikeItemVo.uid));
        }
    }

	void onClickItem(GameObject go)
	{
        // A counter whose status is already set ignores clicks; otherwise the side picks between a
        // like and an unlike request for this uid and hero.
        if (this.medalRecommendMoreLikeItemVo.status)
        {
            return;
        }
        if (this.medalRecommendMoreLikeItemVo.isLike)
        {
            new MedalRecommendLikeRqst(this.medalRecommendMoreLikeItemVo.uid, Proxy.medalProxy.getRecommendHeroId()).send();
        }
        else
        {
            new MedalRecommendUnlikeRqst(this.medalRecommendMoreLikeItemVo.uid, Proxy.medalProxy.getRecommendHeroId()).send();
        }
    }

	void Awake ()
	{
        this.init();
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
        this.init();
        this.medalRecommendMoreLikeItemVo = data as MedalRecommendMoreLikeItemVo;
		if (this.medalRecommendMoreLikeItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
        }
        base.gameObject.SetActive(true);
        this.labLike.text = this.medalRecommendMoreLikeItemVo.labLike;
        this.like.spriteName = this.medalRecommendMoreLikeItemVo.like;
	}
}
