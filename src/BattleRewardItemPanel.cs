/*
 * Post-battle coin summary showing a coin reward icon, weekly coin progress against the VIP limit,
 * and the coins gained, split into base, skin bonus and army bonus rows. redraw starts with every
 * value empty or hidden, fills them from BattleRewardProxy.battleEndResponse when present, then
 * writes all widgets in one block. Called before the response exists, it leaves the panel blank.
 */
using protocol;
using UnityEngine;

public class BattleRewardItemPanel : MonoBehaviour
{
    public UILabel labAdd;

    public UILabel labExp;

    public UILabel labSkinAdd;
    public UILabel labArmyAdd;
    public UISlider exp;

    public BaseRewardItem baseRewardItem;

    public GameObject add;

    public GameObject skinAdd;
    public GameObject armyAdd;

    private bool isInit = false;

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        // Attaches the item component to the child named "baseRewardItem".
        Utils.addUIItemComponent(this, new string[] { 
		                "baseRewardItem",
		            }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labExp"
                    }, "exp");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labAdd"
                    }, "add");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labSkinAdd"
                    }, "skinAdd");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labArmyAdd"
                    }, "armyAdd");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "add",
		                "skinAdd",
		                "armyAdd",
		                "exp"
                    }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();

        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        BaseRewardItemVo baseRewardItemVo = null;
        string expText = string.Empty;
        float expProgress = 0;
        bool hadExp = false;

        string coinAddText = string.Empty;
        string addSkinText = string.Empty;
        string addArmyText = string.Empty;

        bool addCoinShow = false;
        bool addSkinShow = false;
        bool addArmyShow = false;

        BattleEndResponse battleEndResponse = Proxy.battleRewardProxy.battleEndResponse;

        if (battleEndResponse != null)
        {
            // The icon is a coin with count 0; the gained amounts appear in the add labels
            // instead.
            baseRewardItemVo = new BaseRewardItemVo(ITEM_TYPE.COIN, 0);

            int weekCoin = battleEndResponse.weekCoin;
            // The weekly limit comes from the VIP welfare table for the player's current VIP
            // level.
            int limitWeekCoin = BaseData.VIPFelfareBaseMap[Model.userVo.commonUser.vipLevel].CoinNum;
            expText = string.Format("{0}/{1}", weekCoin, limitWeekCoin);
            // Progress is capped at 1. For example, 300 of 1200 gives 0.25, while 1500 of 1200
            // gives 1 with the label still reading "1500/1200".
            expProgress = (weekCoin >= limitWeekCoin) ? 1 : ((float)weekCoin / (float)limitWeekCoin);
            hadExp = true;

            coinAddText = string.Format("+{0}", battleEndResponse.addCoin);
            // The base row is shown whenever a response exists, even for +0.
            addCoinShow = true;

            // The skin and army bonus rows appear only for positive amounts.
            if (battleEndResponse.addCoinBySkin > 0)
            {
                addSkinText = string.Format("+{0}", battleEndResponse.addCoinBySkin);
                addSkinShow = true;
            }

            if (battleEndResponse.addCoinByArmy > 0)
            {
                addArmyText = string.Format("+{0}", battleEndResponse.addCoinByArmy);
                addArmyShow = true;
            }
        }

        baseRewardItem.updateData(baseRewardItemVo);

        labExp.text = expText;
        exp.value = expProgress;
        exp.gameObject.SetActive(hadExp);

        labAdd.text = coinAddText;
        add.SetActive(addCoinShow);

        labSkinAdd.text = addSkinText;
        skinAdd.SetActive(addSkinShow);

        labArmyAdd.text = addArmyText;
        armyAdd.SetActive(addArmyShow);
    }
}
