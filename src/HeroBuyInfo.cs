/*
 * Shows a hero skin's purchase panel: its name, whether the player owns it, the one way to get it,
 * its prices and any skin bonus. show(skinId) stores the skin and its config row, then redraws the
 * buttons, the cost list and the bonus layout. The click handlers, and onSkinUpdate while the
 * object is enabled, read that stored row, so show must run before any of them. Each handler sends
 * a server request or shows a text tip.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class HeroBuyInfo : MonoBehaviour {
    public UILabel heroNameLabel;
    public UILabel labSkinAdd;
    public UILabel heroHadLabel;
    /// <summary>
    /// Config row for the skin passed to show; every handler reads it.
    /// </summary>
    SkinIdBaseVo skinIdBaseVo;
    int skinId;
    public GameObject btnBuy;
    public GameObject btnArmy;
    public GameObject btnLucky;
    public GameObject btnActivity;
    public GameObject skinAdd;
    public GameObject btnSpecialWay;
    public GameObject btnGetSpecial;
    public GameObject btnPassport;
    public GameObject btnSeason;
    public DataGroup costGrid;
    public List<ShopHeroCostItemVo> costList = new List<ShopHeroCostItemVo>();
    public HeroStarPanel heroStarPanel;

    void Awake() {
        // Binds the named fields to child UI objects. Calls with a second name pass a child to
        // look under, such as nameBox or skinAdd.
        Utils.setUiItemWithSameName(this, new string[] {
            "heroNameLabel"
        }, "nameBox");
        Utils.setUiItemWithSameName(this, new string[] {
            "heroHadLabel"
        });
        Utils.setUiItemWithSameName(this, new string[] {
            "labSkinAdd"
        }, "skinAdd");

        Utils.setUiItemWithSameName(this, new string[] {
            "costGrid",
            "btnBuy",
            "btnArmy",
            "btnActivity",
            "btnLucky",
            "skinAdd",
            "btnSpecialWay",
            "btnPassport",
            "btnSeason",
        });
        // btnGetSpecial is bound under btnSpecialWay, so it only shows when updateBtnStatus
        // activates that container.
        Utils.setUiItemWithSameName(this, new string[] {
            "btnGetSpecial",
        }, "btnSpecialWay");
        Utils.addUIItemComponent(this, new string[] {
            "heroStarPanel"
        });
        costGrid.init(null, typeof (ShopHeroCostItem));
        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnArmy).onClick = onClickArmy;
        UIEventListener.Get(btnActivity).onClick = onClickActivity;
        UIEventListener.Get(btnLucky).onClick = onClickLucky;
        UIEventListener.Get(btnGetSpecial).onClick = onClickGetSpecial;
        UIEventListener.Get(btnPassport).onClick = (go) => new BaseRqst(protocol.MSG.PassportInfo).send();
        // The flag is set before SeasonInfo is sent, so it is already in place by the time the
        // request goes out.
        UIEventListener.Get(btnSeason).onClick = (go) => {
            Proxy.battleRankProxy.ShowShopWhenOpen = true;
            new BaseRqst(protocol.MSG.SeasonInfo).send();
        };
    }

    /// <summary>
    /// Clears the open UI proxies, shows the index scene and then asks for the list of limited
    /// actions.
    /// </summary>
    void onClickGetSpecial(GameObject go) {
        BaseUIProxy.clear();
        Proxy.indexSceneProxy.show();
        new BaseRqst(protocol.MSG.LimitActionList).send();
    }

    void onClickLucky(GameObject go) {
        new BaseRqst(protocol.MSG.HeroLotteryInfo).send();
    }

    void onClickArmy(GameObject go) {
        Proxy.armyNewProxy.armyShowType = ArmyShowType.Shop;
        new BaseRqst(protocol.MSG.ArmyInfo).send();
    }

    void onClickActivity(GameObject go) {
        // Skins in this set open whichever search event features are open and whose claim status
        // is not 2. Both can fire on one click; the closed tip shows only when neither is sent.
        if (Proxy.lookForPersonV2Proxy.HadContainSkinIdArr.Contains(skinIdBaseVo.Id)) {
            var idFlag = false;
            if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE)
                && (Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE) != 2)) {
                new EventDataInfoRqst(FEATURE_TIME_KEY.SEARCH_NOTICE).send();
                idFlag = true;
            }
            if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE_v2)
                && (Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE_v2) != 2)) {
                new EventDataInfoRqst(FEATURE_TIME_KEY.SEARCH_NOTICE_v2).send();
                idFlag = true;
            }
            if (!idFlag) {
                Proxy.textTipProxy.addText("活动未开启!");
            }
        }
        else if (skinIdBaseVo.Id == Model.userVo.getBaseSkinId(71)) {
            if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE)) {
                new EventDataInfoRqst(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE).send();
            }
            else {
                Proxy.textTipProxy.addText("活动未开启!");
            }
        }
        else {
            Proxy.textTipProxy.addText("活动获取");
        }
    }

    void onClickBuy(GameObject go) {
        Proxy.shopTipProxy.show(Proxy.heroInfoProxy.selectedSkinId, false);
    }

    /// <summary>
    /// The listener is added here and removed in OnDisable, so skin updates redraw the buttons only
    /// while the panel is active.
    /// </summary>
    void OnEnable() {
        Model.eventManager.addEventListener(ITEM_TYPE.SKIN.ToString(), onSkinUpdate);
    }

    void OnDisable() {
        Model.eventManager.removeEventListener(ITEM_TYPE.SKIN.ToString(), onSkinUpdate);
    }

    void onSkinUpdate(GameEventArgs e) {
        updateBtnStatus();
    }

    /// <summary>
    /// Returns true only when the player has the hero's record, has not bought the hero and its
    /// trial time span is still above zero. A hero the player lacks counts as no trial.
    /// </summary>
    public bool isSkinExperience(int skinId) {
        var heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        var heroData = Model.userVo.getCommonHero(heroId);
        if (heroData == null) {
            return false;
        }
        if (!heroData.IsBuy && Proxy.timeProxy.getSpan(heroData.TestTimeUnix) > 0) {
            return true;
        }
        return false;
    }

    public void show(int skinId) {
        this.skinId = skinId;
        skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        var heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        heroNameLabel.text = heroBaseVo.Name;
        updateBtnStatus();
        // Rebuilt on each show. Only nonzero prices get an entry: Silver 0, Gold 500 and DiamDis 0
        // gives a single GOLD item. The diamond entry carries both the discount from shopProxy and
        // the full Diam price.
        costList.Clear();
        if (heroBaseVo.Silver != 0) {
            costList.Add(new ShopHeroCostItemVo(ITEM_TYPE.COIN, heroBaseVo.Silver));
        }
        if (heroBaseVo.Gold != 0) {
            costList.Add(new ShopHeroCostItemVo(ITEM_TYPE.GOLD, heroBaseVo.Gold));
        }
        if (heroBaseVo.DiamDis != 0) {
            var dis = Proxy.shopProxy.getDisCount(ITEM_TYPE.HERO, heroBaseVo.Id);
            costList.Add(new ShopHeroCostItemVo(ITEM_TYPE.DIAM, dis, heroBaseVo.Diam));
        }
        costGrid.flushData(costList);
        redrawSkinAdd();
    }

    void redrawSkinAdd() {
        var skinId = this.skinId;
        var hasAdd = Proxy.heroProxy.isSkinAdd(skinId);
        var strSkinAdd = Proxy.heroProxy.getStrSkinAdd(skinId);
        skinAdd.SetActive(hasAdd);
        labSkinAdd.text = strSkinAdd;
        // With a bonus line showing, the cost grid moves from y 20 to -20 and the star panel from
        // 0 to -40 to leave room for it.
        costGrid.transform.localPosition = new Vector3(-60.4f, hasAdd ? -20 : 20);
        heroStarPanel.transform.localPosition = new Vector3(0, hasAdd ? -40 : 0);
    }

    void updateBtnStatus() {
        // Stars depend on the hero's base skin, not the shown one: that skin must be bought and
        // not on trial.
        if (Model.userVo.isSkinBuy(Model.userVo.getBaseSkinId(skinIdBaseVo.HeroId))
            && !isSkinExperience(Model.userVo.getBaseSkinId(skinIdBaseVo.HeroId))) {
            heroStarPanel.show();
        } else {
            heroStarPanel.hide();
        }

        // Every action button starts hidden so that at most one is active after the branches
        // below.
        btnBuy.SetActive(false);
        btnArmy.SetActive(false);
        btnActivity.SetActive(false);
        btnLucky.SetActive(false);
        btnPassport.SetActive(false);
        btnSeason.SetActive(false);
        costGrid.gameObject.SetActive(false);
        btnSpecialWay.SetActive(false);
        // A skin on trial counts as not owned, even if isSkinBuy reports it.
        if (Model.userVo.isSkinBuy(skinId) && !isSkinExperience(skinId)) {
            heroHadLabel.text = "已拥有";
        } else {
            // Only the hero's base skin gets a way to obtain it. Skin 141 is checked first;
            // otherwise the hero's IsBuy code picks the button (5 army, 6 lottery, 3 activity, 7
            // passport, 4 season). Any other code shows the buy button with its cost grid.
            if (skinId == Model.userVo.getBaseSkinId(skinIdBaseVo.HeroId)) {
                heroHadLabel.text = "未拥有";
                if (skinId == 141) {
                    btnSpecialWay.SetActive(true);
                } else if (BaseData.HeroBaseMap[skinIdBaseVo.HeroId].IsBuy == 5) {
                    btnArmy.SetActive(true);
                } else if (BaseData.HeroBaseMap[skinIdBaseVo.HeroId].IsBuy == 6) {
                    btnLucky.SetActive(true);
                } else if (BaseData.HeroBaseMap[skinIdBaseVo.HeroId].IsBuy == 3) {
                    btnActivity.SetActive(true);
                } else if (BaseData.HeroBaseMap[skinIdBaseVo.HeroId].IsBuy == 7) {
                    btnPassport.SetActive(true);
                } else if (BaseData.HeroBaseMap[skinIdBaseVo.HeroId].IsBuy == 4) {
                    btnSeason.SetActive(true);
                } else {
                    btnBuy.SetActive(true);
                    costGrid.gameObject.SetActive(true);
                }
            } else {
                heroHadLabel.text = "未获得";
                btnArmy.SetActive(false);
                btnActivity.SetActive(false);
                btnLucky.SetActive(false);
                costGrid.gameObject.SetActive(false);
            }
        }
    }
}
