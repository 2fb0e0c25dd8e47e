/*
 * Shows the player's card, level, experience bar and the experience gained in the last battle,
 * including any skin bonus. init binds the widgets once, in groups that share the same third
 * argument to setUiItemWithSameName; baseUserItem is bound through addUIItemComponent instead.
 * redraw reads the current user from Model and the gains from the battle-end response, then writes
 * every widget in one pass.
 */
using protocol;
using UnityEngine;

public class BattleRewardUserPanel : UnityEngine.MonoBehaviour
{
	#region UI显示对象

	public UILabel labAdd;

	public UILabel labExp;

	public UILabel labLevel;

	public UILabel labSkinAdd;

	public TweenLoopFill exp;

	public GameObject add;

	public GameObject skinAdd;

	public BaseUserItem baseUserItem;

    #endregion

    #region 字段

    private bool isInit;

    #endregion

    #region 函数

    /// <summary>
    /// Called from Awake and again from show; the flag makes the second call a no-op.
    /// </summary>
    private void init()
    {
		//不重复初始化
		if (isInit) 
		{
			return;
		}
		isInit = true;

		//管理UI对象引用和事件监听
		Utils.addUIItemComponent(this, new []
        {
			"baseUserItem"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new [] 
		{
			"labLevel"
		}, "level");
		Utils.setUiItemWithSameName(this, new [] 
		{
			"exp",
			"labExp"
		}, "exp");
		Utils.setUiItemWithSameName(this, new [] 
		{
			"labAdd"
		}, "add");
		Utils.setUiItemWithSameName(this, new [] 
		{
			"labSkinAdd"
		}, "skinAdd");
		Utils.setUiItemWithSameName(this, new [] 
		{
			"add",
			"skinAdd"
		}, string.Empty);
    }

	void Awake()
	{
		init();
	}

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        this.redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        var user = Model.userVo.commonUser;
        var exp = user.exp;
        // ExpBaseMap must contain the user's current level, or the lookup throws. An Exp of -1
        // marks the top level.
        var expMax = BaseData.ExpBaseMap[user.level].Exp;
        var expDesc = expMax == -1 ? "已达最高级" : string.Format("{0}/{1}", exp, expMax);
        // At the top level the bar is full (rate 1) and a fixed text replaces the numbers.
        // Otherwise exp 150 with max 600 shows "150/600" and a rate of 0.25.
        var expRate = expMax == -1 ? 1 : (float)exp / (float)expMax;
        var addDesc = string.Empty;
        var skinAddDesc = string.Empty;
        var addVisiable = false;
        var skinAddVisiable = false;

        BattleEndResponse endResponse = Proxy.battleRewardProxy.battleEndResponse;

        // Without a response both gain rows stay hidden and their labels are set to empty text.
        if (endResponse != null)
        {
            addDesc = string.Format("+{0}", endResponse.addExp);
            addVisiable = true;
           
            // The skin bonus row appears only for a positive addExpBySkin. The base gain row shows
            // even when addExp is 0, as "+0".
            if (endResponse.addExpBySkin > 0)
            {
                skinAddDesc = string.Format("+{0}", endResponse.addExpBySkin);
                skinAddVisiable = true;
            }

        }

        baseUserItem.updateData(new BaseUserItemVo(user));
        labLevel.text = user.level.ToString();
        labExp.text = expDesc;
        // Only the bar's end value is set here; the animation towards it is handled by
        // TweenLoopFill.
        this.exp.setEndValue(expRate);
        labAdd.text = addDesc;
        add.SetActive(addVisiable);
        labSkinAdd.text = skinAddDesc;
        skinAdd.SetActive(skinAddVisiable);
    }

    #endregion
}
