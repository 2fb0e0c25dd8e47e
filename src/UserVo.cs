/*
 * Keeps the local player's account state: the commonUser and commonArenaUser records, hero and
 * skin records keyed by id, and remaining item types grouped by ITEM_TYPE. A CommonUpdate is
 * applied in two passes. First addItemList is applied as increments through update(CommonItem),
 * then itemList as absolute values through updateFinal, and each applied item dispatches an event
 * named after its ITEM_TYPE. Owning or using a hero is judged through its base skin, found in
 * heroId2BaseSkinId, which the constructor builds from BaseData. commonUser and commonArenaUser
 * must be assigned before currency or score items are applied or read, because those branches
 * dereference them.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class UserVo
{   
    public bool isNewUser;
    public string uid;
    public int nameSetCount;

    public CommonUser commonUser;
    public CommonArenaUser commonArenaUser;
    public bool isTestUser;
    /// <summary>
    /// Hero records by HeroId. The list update methods replace whole records, while item updates
    /// change fields of the stored record in place.
    /// </summary>
    private Dictionary<int, CommonHero> id2CommonHero;
    private Dictionary<int, CommonSkin> id2CommonSkin;
    /// <summary>
    /// Items without a dedicated branch, one list per type. updateItem and updateFinalItem merge by
    /// ItemId, so each list holds at most one entry per id, each entry a copy made by
    /// getCommonItem.
    /// </summary>
    private Dictionary<ITEM_TYPE, List<CommonItem>> itemType2CommonItems; 

    /// <summary>
    /// Types that isHeroType and isHeroOrSkinType treat as heroes.
    /// </summary>
    private List<ITEM_TYPE> heroTypes = new List<ITEM_TYPE>()
    {
        ITEM_TYPE.HERO, 
        ITEM_TYPE.HERO_TEST,
        ITEM_TYPE.HERO_TEST_DAY,
    };

    /// <summary>
    /// Skin types, which isHeroOrSkinType checks together with heroTypes.
    /// </summary>
    private List<ITEM_TYPE> skinTypes = new List<ITEM_TYPE>()
    {
        ITEM_TYPE.SKIN,
        ITEM_TYPE.SKIN_TEST,
    };

    /// <summary>
    /// Trial types, which isExperience reports as trials.
    /// </summary>
    private List<ITEM_TYPE> testTypes = new List<ITEM_TYPE>()
    {
        ITEM_TYPE.HERO_TEST,
        ITEM_TYPE.HERO_TEST_DAY,
        ITEM_TYPE.SKIN_TEST,
    }; 
    


    /// <summary>
    /// Maps a hero id to the id of its base skin, the skin of Quality -1 in BaseData.SkinIdBaseMap.
    /// </summary>
    private Dictionary<int, int> heroId2BaseSkinId;
    public UserVo()
    {
        id2CommonHero = new Dictionary<int, CommonHero>();
        id2CommonSkin = new Dictionary<int, CommonSkin>();
        itemType2CommonItems = new Dictionary<ITEM_TYPE, List<CommonItem>>();
        heroId2BaseSkinId = new Dictionary<int, int>();

        // Only skins of Quality -1 count as base skins. A second base skin for the same hero is
        // logged, and Dictionary.Add then throws on the repeated key.
        foreach (SkinIdBaseVo skinIdBaseVo in BaseData.SkinIdBaseMap.Values)
        {
            if (skinIdBaseVo.Quality == -1)
            {
                if (heroId2BaseSkinId.ContainsKey(skinIdBaseVo.HeroId))
                {
                    Debug.LogError(string.Format("有相同英雄 {0}, {1}", skinIdBaseVo.Id, skinIdBaseVo.HeroId));
                }
                heroId2BaseSkinId.Add(skinIdBaseVo.HeroId, skinIdBaseVo.Id);
            }
        }
    }

    /// <summary>
    /// An unknown hero gives 0.
    /// </summary>
    public int getCommonHeroProficiency(int heroId)
    {
        if (id2CommonHero.ContainsKey(heroId))
        {
            return id2CommonHero[heroId].Proficiency;
        }
        return 0;
    }
    /// <summary>
    /// Returns a new list, so callers can keep or iterate it while updates add heroes to the
    /// dictionary.
    /// </summary>
    public List<CommonHero> getCommonHeroes()
    {
        return new List<CommonHero>(id2CommonHero.Values);
    }

    public CommonHero getCommonHero(int heroId)
    {
        return id2CommonHero.ContainsKey(heroId) ? id2CommonHero[heroId] : null;
    }

    public CommonSkin getCommonSkin(int skinId)
    {
        return id2CommonSkin.ContainsKey(skinId) ? id2CommonSkin[skinId] : null;
    }

    //皮肤可用
    public bool isSkinExist(int skinId)
    {
        // A skin is usable when it is held and either bought or with trial uses left (UseNum above
        // 0). Its hero must also be known and either bought or with a getSpan above 0 on its trial
        // or free time. Example: an unbought skin with UseNum 2 passes the first check, but an
        // unbought hero whose two spans are both 0 makes the result false.
        CommonSkin commonSkin = getCommonSkin(skinId);
        if (commonSkin == null || (!commonSkin.IsBuy && commonSkin.UseNum <= 0))
        {
            return false;
        }
        // SkinIdBaseMap supplies the hero that owns the skin.
        int heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        CommonHero commonHero = getCommonHero(heroId);
        if (commonHero == null)
        {
            return false;
        }
        if (!commonHero.IsBuy && Proxy.timeProxy.getSpan(commonHero.TestTimeUnix) <= 0 && Proxy.timeProxy.getSpan(commonHero.FreeTimeUnix) <= 0)
        {
            return false;
        }
        return true;
    }

    public bool isSkinBuy(int skinId)
    {
        // Ownership needs the bought flag; trial uses do not count here.
        CommonSkin commonSkin = getCommonSkin(skinId);
        if (commonSkin == null || !commonSkin.IsBuy)
        {
            return false;
        }

        SkinIdBaseVo skinIdBaseVos = BaseData.SkinIdBaseMap[skinId];
        // A base skin (Quality -1) stands for the hero itself, so it also needs the hero bought.
        // Other skins need only the skin.
        if (skinIdBaseVos.Quality == -1)
        {
            CommonHero commonHero = getCommonHero(skinIdBaseVos.HeroId);
            if (commonHero == null || !commonHero.IsBuy)
            {
                return false;
            } 
        }
        return true;
    }

    public bool isHeroBuy(HERO_ID heroId)
    {
        // A hero is checked through its base skin. A hero with no base skin falls back to skin id
        // 1 through getBaseSkinId.
        int skinId = getBaseSkinId((int)heroId);
        return isSkinBuy(skinId);
    }

    public int getExistHero()
    {
        int heroCount = 0;
        List<CommonHero> commonHeroes = getCommonHeroes();
        foreach (CommonHero commonHero in commonHeroes)
        {
            // Counts heroes whose base skin passes isSkinExist, so trial and free heroes are
            // counted as well.
            int skinId = getBaseSkinId(commonHero.HeroId);
            if (isSkinExist(skinId))
            {
                heroCount++;
            }
        }
        return heroCount;
    }

    public void update(CommonArenaUser commonArenaUser)
    {
        // A null record leaves the current one in place.
        if (commonArenaUser != null)
        {
            this.commonArenaUser = commonArenaUser;
        }
    }

    public void update(List<CommonSkin> commonSkinList)
    {
        // Each incoming skin replaces the stored record with the same SkinId or is added as a new
        // one.
        foreach (CommonSkin commonSkin in commonSkinList)
        {
            if (id2CommonSkin.ContainsKey(commonSkin.SkinId))
            {
                id2CommonSkin[commonSkin.SkinId] = commonSkin;
            }
            else
            {
                id2CommonSkin.Add(commonSkin.SkinId, commonSkin);
            }
        }
    }

    public void update(List<CommonHero> commonHeroList)
    {
        foreach (CommonHero commonHero in commonHeroList)
        {
            if (id2CommonHero.ContainsKey(commonHero.HeroId))
            {
                id2CommonHero[commonHero.HeroId] = commonHero;
            }
            else
            {
                id2CommonHero.Add(commonHero.HeroId, commonHero);
            }
        }
    }
    public void update(CommonHero commonHero)
    {
        if (id2CommonHero.ContainsKey(commonHero.HeroId))
        {
            id2CommonHero[commonHero.HeroId] = commonHero;
        }
        else
        {
            id2CommonHero.Add(commonHero.HeroId, commonHero);
        }
    }

    public void update(CommonUserLevel commonUserLevel)
    {
        if (commonUserLevel != null)
        {
            // commonUser must already be set. LevelUp is dispatched only when the level changes,
            // while the EXP event is raised on every call. Example: level 5 with an incoming level
            // 6 raises both events; an incoming level 5 raises only EXP.
            var beforeLevel = commonUser.level;
            commonUser.level = commonUserLevel.level;
            commonUser.exp = commonUserLevel.exp;
            if (commonUser.level != beforeLevel)
            {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LevelUp, null));
            }
            Model.eventManager.dispatchEvent(new GameEventArgs(ITEM_TYPE.EXP.ToString(), null)); 
        }
    }
    
    public void update(CommonUpdate commonUpdate)
    {
        if (commonUpdate != null)
        {
            // Increments go first and absolute values second, so for a type in both lists the
            // absolute value wins. Example: coin 100, with +50 in addItemList and 120 in itemList,
            // ends at 120, not 170.
            update(commonUpdate.addItemList);
            updateFinal(commonUpdate.itemList);

            if (commonUpdate.monthCard != null)
            {
                // The month card is stored only when this same update also adds a MONTH_CARD item.
                if (commonUpdate.addItemList.Find(x => x.ItemType == ITEM_TYPE.MONTH_CARD) != null)
                {
                    Proxy.monthCardTipProxy.commonMonthCard = commonUpdate.monthCard;
                }
            }
        }
    }

    private void update(List<CommonItem> addCommonItems)
    {
        // A null list is ignored.
        if (addCommonItems != null)
        {
            for (int i = 0; i < addCommonItems.Count; i++)
            {
                update(addCommonItems[i]);
            }
        }
    }

    /// <summary>
    /// Applies one item as a delta. Currency and score types add ItemNum to commonUser or
    /// commonArenaUser, hero and skin types create or flag records, medals go to Model.medalVo, and
    /// everything else goes to updateItem. Afterwards the event named after the item type is raised
    /// for every type, with the item as data.
    /// </summary>
    private void update(CommonItem commonItem)
    {
        CommonHero commonHero = null;
        CommonSkin commonSkin = null;
        switch (commonItem.ItemType)
        {
            case ITEM_TYPE.COIN:
                commonUser.coin += commonItem.ItemNum;
                break;
            case ITEM_TYPE.GOLD:
                commonUser.gold += commonItem.ItemNum;
                break;
            case ITEM_TYPE.EXP:
                commonUser.exp += commonItem.ItemNum;
                break;
            case ITEM_TYPE.MEDAL_MONEY:
                commonUser.medalMoney += commonItem.ItemNum;
                break;
            case ITEM_TYPE.DIAM:
                commonUser.diam += commonItem.ItemNum;
                break;
            case ITEM_TYPE.RANK_SCORE:
                commonArenaUser.RankScore += commonItem.ItemNum;
                break;
            case ITEM_TYPE.MAX_RANK_SCORE:
                commonArenaUser.MaxRankScore += commonItem.ItemNum;
                break;
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                // A trial replaces the hero's TestTimeUnix with Ext rather than adding to it. A
                // new trial hero starts unbought, with proficiency 0, its base skin equipped and
                // FreeTimeUnix 1.
                commonHero = getCommonHero(commonItem.ItemId);
                if (commonHero != null)
                {
                    commonHero.TestTimeUnix = commonItem.Ext;
                }
                else
                {
                    commonHero = new CommonHero();
                    commonHero.HeroId = commonItem.ItemId;
                    commonHero.Proficiency = 0;
                    commonHero.SkinId = getBaseSkinId(commonItem.ItemId);
                    commonHero.IsBuy = false;
                    commonHero.TestTimeUnix = commonItem.Ext;
                    commonHero.FreeTimeUnix = 1;
                    id2CommonHero.Add(commonHero.HeroId, commonHero);
                }
                break;
            case ITEM_TYPE.HERO:
                // Buying keeps an existing hero's trial and free times; a newly created bought
                // hero gets TestTimeUnix and FreeTimeUnix of 1.
                commonHero = getCommonHero(commonItem.ItemId);
                if (commonHero != null)
                {
                    commonHero.IsBuy = true;
                }
                else
                {
                    commonHero = new CommonHero();
                    commonHero.HeroId = commonItem.ItemId;
                    commonHero.Proficiency = 0;
                    commonHero.SkinId = getBaseSkinId(commonItem.ItemId);
                    commonHero.IsBuy = true;
                    commonHero.TestTimeUnix = 1;
                    commonHero.FreeTimeUnix = 1;
                    id2CommonHero.Add(commonHero.HeroId, commonHero);
                }
                break;
            case ITEM_TYPE.SKIN_TEST:
                // A trial skin takes its remaining uses from Ext, cast to int, replacing the
                // stored count.
                commonSkin = getCommonSkin(commonItem.ItemId);
                if (commonSkin != null)
                {
                    commonSkin.UseNum = (int) commonItem.Ext;
                }
                else
                {
                    commonSkin = new CommonSkin();
                    commonSkin.SkinId = commonItem.ItemId;
                    commonSkin.IsBuy = false;
                    commonSkin.UseNum = (int) commonItem.Ext;
                    id2CommonSkin.Add(commonSkin.SkinId, commonSkin);
                }
                break;
            case ITEM_TYPE.SKIN:
                // Buying keeps an existing skin's UseNum; a newly created bought skin starts with
                // UseNum 0.
                commonSkin = getCommonSkin(commonItem.ItemId);
                if (commonSkin != null)
                {
                    commonSkin.IsBuy = true;
                }
                else
                {
                    commonSkin = new CommonSkin();
                    commonSkin.SkinId = commonItem.ItemId;
                    commonSkin.IsBuy = true;
                    commonSkin.UseNum = 0;
                    id2CommonSkin.Add(commonSkin.SkinId, commonSkin);
                }
                break;
            case ITEM_TYPE.MEDAL_ID:
                Model.medalVo.update(commonItem);
                break;
            default:
                // Any type without a case here, MONTH_CARD among them, goes to the grouped item
                // lists.
                updateItem(commonItem);
                break;
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(commonItem.ItemType.ToString(), commonItem));
    }

    /// <summary>
    /// Adds to the count of the stored entry with the same ItemId, or stores a copy when there is
    /// none. Example: a held item 7 with ItemNum 3 plus an incoming 2 becomes 5. Only ItemNum
    /// changes, so the stored Ext stays as it was first copied.
    /// </summary>
    private void updateItem(CommonItem commonItem)
    {
        if (commonItem == null)
        {
            return;
        }
        ITEM_TYPE itemType = commonItem.ItemType;
        if (!itemType2CommonItems.ContainsKey(itemType))
        {
            itemType2CommonItems.Add(itemType, new List<CommonItem>() { getCommonItem(commonItem) });
        }
        else
        {
            bool isInList = false;
            List<CommonItem> commonItems = itemType2CommonItems[itemType];
            CommonItem itemIter = null;
            foreach (CommonItem iter in commonItems)
            {
                itemIter = iter;
                if (itemIter.ItemId == commonItem.ItemId)
                {
                    itemIter.ItemNum += commonItem.ItemNum;
                    isInList = true; 
                    break;
                }
            }
            if (!isInList)
            {
                commonItems.Add(getCommonItem(commonItem));
            }
        }
    }

    /// <summary>
    /// A null list is ignored. Items apply in list order, so a later entry for the same type and id
    /// overwrites an earlier one.
    /// </summary>
    public void updateFinal(List<CommonItem> addCommonItems)
    {
        if (addCommonItems != null)
        {
            for (int i = 0; i < addCommonItems.Count; i++)
            {
                updateFinal(addCommonItems[i]);
            }
        }
    }

    /// <summary>
    /// Uses the same branches as update(CommonItem), but currency, score and grouped item counts
    /// are overwritten instead of added. The hero and skin branches are identical in both passes.
    /// Example: coin 100 with an item of 30 gives 30 here and 130 in update.
    /// </summary>
    public void updateFinal(CommonItem commonItem)
    {
        CommonHero commonHero = null;
        CommonSkin commonSkin = null;
        switch (commonItem.ItemType)
        {
            case ITEM_TYPE.COIN:
                commonUser.coin = commonItem.ItemNum;
                break;
            case ITEM_TYPE.GOLD:
                commonUser.gold = commonItem.ItemNum;
                break;
            case ITEM_TYPE.EXP:
                commonUser.exp = commonItem.ItemNum;
                break;
            case ITEM_TYPE.MEDAL_MONEY:
                commonUser.medalMoney = commonItem.ItemNum;
                break;
            case ITEM_TYPE.DIAM:
                commonUser.diam = commonItem.ItemNum;
                break;
            case ITEM_TYPE.RANK_SCORE:
                commonArenaUser.RankScore = commonItem.ItemNum;
                break;
            case ITEM_TYPE.MAX_RANK_SCORE:
                commonArenaUser.MaxRankScore = commonItem.ItemNum;
                break;
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                commonHero = getCommonHero(commonItem.ItemId);
                if (commonHero != null)
                {
                    commonHero.TestTimeUnix = commonItem.Ext;
                }
                else
                {
                    commonHero = new CommonHero();
                    commonHero.HeroId = commonItem.ItemId;
                    commonHero.Proficiency = 0;
                    commonHero.SkinId = getBaseSkinId(commonItem.ItemId);
                    commonHero.IsBuy = false;
                    commonHero.TestTimeUnix = commonItem.Ext;
                    commonHero.FreeTimeUnix = 1;
                    id2CommonHero.Add(commonHero.HeroId, commonHero);
                }
                break;
            case ITEM_TYPE.HERO:
                commonHero = getCommonHero(commonItem.ItemId);
                if (commonHero != null)
                {
                    commonHero.IsBuy = true;
                }
                else
                {
                    commonHero = new CommonHero();
                    commonHero.HeroId = commonItem.ItemId;
                    commonHero.Proficiency = 0;
                    commonHero.SkinId = getBaseSkinId(commonItem.ItemId);
                    commonHero.IsBuy = true;
                    commonHero.TestTimeUnix = 1;
                    commonHero.FreeTimeUnix = 1;
                    id2CommonHero.Add(commonHero.HeroId, commonHero);
                }
                break;
            case ITEM_TYPE.SKIN_TEST:
                commonSkin = getCommonSkin(commonItem.ItemId);
                if (commonSkin != null)
                {
                    commonSkin.UseNum = (int)commonItem.Ext;
                }
                else
                {
                    commonSkin = new CommonSkin();
                    commonSkin.SkinId = commonItem.ItemId;
                    commonSkin.IsBuy = false;
                    commonSkin.UseNum = (int)commonItem.Ext;
                    id2CommonSkin.Add(commonSkin.SkinId, commonSkin);
                }
                break;
            case ITEM_TYPE.SKIN:
                commonSkin = getCommonSkin(commonItem.ItemId);
                if (commonSkin != null)
                {
                    commonSkin.IsBuy = true;
                }
                else
                {
                    commonSkin = new CommonSkin();
                    commonSkin.SkinId = commonItem.ItemId;
                    commonSkin.IsBuy = true;
                    commonSkin.UseNum = 0;
                    id2CommonSkin.Add(commonSkin.SkinId, commonSkin);
                }
                break;
            case ITEM_TYPE.MEDAL_ID:
                Model.medalVo.updateFinal(commonItem);
                break;
            default:
                updateFinalItem(commonItem);
                break;
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(commonItem.ItemType.ToString(), commonItem));
    }

    /// <summary>
    /// Overwrites ItemNum of the entry with the same ItemId, or stores a copy when there is none.
    /// The stored Ext is left unchanged.
    /// </summary>
    private void updateFinalItem(CommonItem commonItem)
    {
        if (commonItem == null)
        {
            return;
        }
        ITEM_TYPE itemType = commonItem.ItemType;
        if (!itemType2CommonItems.ContainsKey(itemType))
        {
            itemType2CommonItems.Add(itemType, new List<CommonItem>() { getCommonItem(commonItem) });
        }
        else
        {
            bool isInList = false;
            List<CommonItem> commonItems = itemType2CommonItems[itemType];
            CommonItem itemIter = null;
            foreach (CommonItem iter in commonItems)
            {
                itemIter = iter;
                if (itemIter.ItemId == commonItem.ItemId)
                {
                    itemIter.ItemNum = commonItem.ItemNum;
                    isInList = true;
                    break;
                }
            }
            if (!isInList)
            {
                commonItems.Add(getCommonItem(commonItem));
            }
        }
    }


    /// <summary>
    /// Builds a new object with the four fields, so the stored entry is never the caller's item and
    /// later merges leave the caller's data untouched.
    /// </summary>
    private CommonItem getCommonItem(CommonItem commonItem)
    {
        return new CommonItem()
        {
            ItemType = commonItem.ItemType,
            ItemId = commonItem.ItemId,
            ItemNum = commonItem.ItemNum,
            Ext = commonItem.Ext,
        };
    }

    //得到基础皮肤id
    public int getBaseSkinId(int heroId)
    {
        // A hero with no base skin in the map returns 1.
        int skinId = 1;
        if (heroId2BaseSkinId.ContainsKey(heroId))
        {
            skinId = heroId2BaseSkinId[heroId];
        }
        return skinId;
    }
    
    public int getEquipSkin(int heroId)
    {
        CommonHero commonHero = getCommonHero(heroId);
        // The equipped skin, star level and awake level lookups each return 0 for a hero with no
        // record.
        return commonHero != null ? commonHero.SkinId : 0;
    }

    public int getStarLevel(int heroId)
    {
        CommonHero commonHero = getCommonHero(heroId);
        return commonHero != null ? commonHero.StarLevel : 0;
    }

    public int getAwakeLevel(int heroId)
    {
        CommonHero commonHero = getCommonHero(heroId);
        return commonHero != null ? commonHero.AwakeLevel : 0;
    }

    public void CalAwakeGradeAndLv(HERO_ID heroId, out int grade, out int lv)
    {
        // An unknown hero has awake level 0, and that is the value GameUtil receives.
        var awakeLevel = getAwakeLevel((int) heroId);
        GameUtil.CalAwakeGradeAndLv(awakeLevel, out grade, out lv);
    }

    public int getItemValue(CommonItem commonItem)
    {
        return getItemValue(commonItem.ItemType, commonItem.ItemId);
    }

    public int getItemValue(ITEM_TYPE itemType)
    {
        // A type-only lookup uses itemId 0, which matters only for medals and the grouped item
        // lists.
        return getItemValue(itemType, 0);
    }

    public int getItemValue(int itemType, int itemId)
    {
        return getItemValue((ITEM_TYPE)itemType, itemId);
    }

    /// <summary>
    /// Currencies are read from commonUser and medals from Model.medalVo. Any other type is looked
    /// up by itemId in its grouped list, and a type with no list or no matching id gives 0.
    /// </summary>
    public int getItemValue(ITEM_TYPE itemType, int itemId)
    {
        int value = 0;
        switch (itemType)
        {
            case ITEM_TYPE.COIN:
                value = commonUser.coin;
                break;
            case ITEM_TYPE.GOLD:
                value = commonUser.gold;
                break;
            case ITEM_TYPE.EXP:
                value = commonUser.exp;
                break;
            case ITEM_TYPE.MEDAL_MONEY:
                value = commonUser.medalMoney;
                break;
            case ITEM_TYPE.DIAM:
                value = commonUser.diam;
                break;
            case ITEM_TYPE.MEDAL_ID:
                value = Model.medalVo.getMedalCount(itemId);
                break;
            default:
                List<CommonItem> commonItems = itemType2CommonItems.ContainsKey(itemType) ? itemType2CommonItems[itemType] : new List<CommonItem>();
                foreach (CommonItem commonItem in commonItems)
                {
                    if (commonItem.ItemId == itemId)
                    {
                        value = commonItem.ItemNum;
                        break;
                    }
                }
                break;
        }
        return value;
    }

    public bool isHeroType(ITEM_TYPE itemType)
    {
        return heroTypes.Contains(itemType);
    }

    public bool isExperience(ITEM_TYPE itemType, int itemId)
    {
        // A battle bubble counts as a trial when its BaseData entry has an ExpireTime other than
        // -1. Otherwise it falls through to testTypes, which does not list it, and the result is
        // false.
        if (itemType == ITEM_TYPE.BATTLE_BUBBLE)
        {
            FightShowToolBaseVo fightShowToolBaseVo = BaseData.FightShowToolBaseMap[itemId]; 
            if (fightShowToolBaseVo.ExpireTime != -1)
            {
                return true;
            }
        }
        return testTypes.Contains(itemType);
    }

    public bool isHeroOrSkinType(ITEM_TYPE itemType)
    {
        return heroTypes.Contains(itemType) || skinTypes.Contains(itemType);
    }

    public bool checkIfItemExist(ITEM_TYPE itemType, int itemId)
    {
        // Only skins and heroes can be checked. A hero id is first turned into its base skin id,
        // and every other type returns false.
        if (itemType == ITEM_TYPE.SKIN || itemType == ITEM_TYPE.HERO)
        {
            int skinId = itemId;
            if (itemType == ITEM_TYPE.HERO)
            {
                skinId = getBaseSkinId(itemId);
            }
            return isSkinBuy(skinId);
        }
        return false;
    }
}
