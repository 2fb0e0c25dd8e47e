/*
 * Shows the fetter bonus of the hero behind the selected skin. The text is green when a teammate
 * already plays the partner hero and white otherwise. show only activates the panel, so callers
 * must call redraw to fill it. ONE_VS_ALL battles and skins without config hide the panel's
 * widgets.
 */
using UnityEngine;

public class BattleSelectFetterPanel : UnityEngine.MonoBehaviour
{
	#region UI显示对象

	public UILabel labFetter;

	public GameObject bgFetter;

    #endregion

    #region 字段

    private bool isInit;

    #endregion

    #region 函数

    private void init()
    {
		//不重复初始化
		if (isInit) 
		{
			return;
		}
		isInit = true;

		//管理UI对象引用和事件监听
		Utils.setUiItemWithSameName(this, new [] 
		{
			"labFetter",
			"bgFetter"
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
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        // The mode check reads SingtonMgr.gameManager.BattleType, not Model.battleVo.battleType.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ALL)
        {
            bgFetter.SetActive(false);
            labFetter.gameObject.SetActive(false);
            return;
        }
        // The widgets are shown before the skin lookup so that a valid skin always leaves them
        // visible after earlier hiding.
        bgFetter.SetActive(true);
        labFetter.gameObject.SetActive(true);
        int skinId = Proxy.battleSelectProxy.selectedSkinId;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        if (skinIdBaseVo == null)
        {
            bgFetter.SetActive(false);
            labFetter.gameObject.SetActive(false);
            return;
        }
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];

        int fetId = heroBaseVo.FetHero;
        // HeroBaseMap and FettersBaseMap must contain the hero's Fetters and FetHero entries, or
        // the lookups throw.
        FettersBaseVo fetterBaseVo = BaseData.FettersBaseMap[heroBaseVo.Fetters];

        bool has = false;

        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // Scans only the player's own team (same tId), skips the player, and stops at the first
        // teammate on the partner hero.
        foreach (var item in Model.battleVo.getBattleUserVos(battleUserVo.tId))
        {
            if (item.uid.Equals(Model.userVo.uid))
            {
                continue;
            }
            if (item.battleData.heroId == fetId)
            {
                has = true;
                break;
            }
        }

        // Each stat line appears only when its value is non-zero; Live 200 with every other stat 0
        // gives the header, the partner line and one health line.
        string tips = "羁绊\n";
        tips += string.Format("与{0}一起\n", BaseData.HeroBaseMap[fetId].Name);
        tips += fetterBaseVo.Live != 0 
            ? string.Format("生命值+{0}\n", fetterBaseVo.Live) : string.Empty;
        tips += fetterBaseVo.ReLive != 0 
            ? string.Format("生命回复+{0}\n", fetterBaseVo.ReLive) : string.Empty;
        tips += fetterBaseVo.Att != 0 
            ? string.Format("普通伤害+{0}\n", fetterBaseVo.Att) : string.Empty;
        tips += fetterBaseVo.AdAtt != 0 
            ? string.Format("物理伤害+{0}\n", fetterBaseVo.AdAtt) : string.Empty;
        tips += fetterBaseVo.MagAtt != 0 
            ? string.Format("法术伤害+{0}\n", fetterBaseVo.MagAtt) : string.Empty;
        labFetter.text = tips;
        labFetter.color = has ? Color.green : Color.white;
    }

    #endregion
}
