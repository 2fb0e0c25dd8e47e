/*
 * Client model of one medal page: its name, two equipped skill IDs, the active skill list, and two
 * maps keyed by slot (adorn) ID. adornId2CommonMedalAdorn holds the server slot records.
 * adornID2Medal holds the resolved MedalBaseVo per slot, where null means the key exists but has
 * no known medal. Records merged by updateCommonMedalAdorn(CommonMedalAdorn) reach adornID2Medal
 * only when initMedalAdorn rebuilds it, while the (int, int) overload and allUnload edit
 * adornID2Medal directly. Slot queries read adornID2Medal, except getEquipCount, which counts raw
 * records.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalPageVo
{
    public int index;

    public string name;

    /// <summary>
    /// 技能1ID
    /// </summary>
    public int skill;

    /// <summary>
    /// 技能2ID
    /// </summary>
    public int skill2;

    /// <summary>
    /// 激活技能列表
    /// </summary>
    public List<int> skillActiveList;

    /// <summary>
    /// 镶嵌ID, 勋章镶嵌
    /// </summary>
    public Dictionary<int, CommonMedalAdorn> adornId2CommonMedalAdorn;

    /// <summary>
    /// 镶嵌ID, 勋章
    /// </summary>
    public Dictionary<int, MedalBaseVo> adornID2Medal;

    public MedalPageVo(int index)
    {
        this.index = index;
        adornId2CommonMedalAdorn = new Dictionary<int, CommonMedalAdorn>();
        adornID2Medal = new Dictionary<int, MedalBaseVo>();
    }

    //--------------------------------    初始化      ------------------------------------
    /// <summary>
    /// 初始化勋章镶嵌
    /// </summary>
    public void initMedalAdorn()
    {
        // Rebuilt from scratch, with one entry per raw record under its adornId; an equipMedal ID
        // absent from MedalBaseMap gives null. Keys cannot collide, because updateCommonMedalAdorn
        // files each record under that same adornId.
        adornID2Medal.Clear();
        foreach (CommonMedalAdorn commonMedalAdorn in adornId2CommonMedalAdorn.Values)
        {
            adornID2Medal.Add(commonMedalAdorn.adornId, BaseData.MedalBaseMap.ContainsKey(commonMedalAdorn.equipMedal) ? BaseData.MedalBaseMap[commonMedalAdorn.equipMedal] : null);
        }
    }

    /// <summary>
    /// 更新勋章镶嵌信息
    /// </summary>
    public void updateCommonMedalAdorn(CommonMedalAdorn commonMedalAdorn)
    {
        int adornID = commonMedalAdorn.adornId;
        // Adds or replaces the record for its slot; adornID2Medal stays as it was until
        // initMedalAdorn runs.
        if (!adornId2CommonMedalAdorn.ContainsKey(adornID))
        {
            adornId2CommonMedalAdorn.Add(adornID, commonMedalAdorn);
        }
        else
        {
            adornId2CommonMedalAdorn[adornID] = commonMedalAdorn;
        }
    }

    /// <summary>
    /// 更新勋章页
    /// </summary>
    /// <param name="commonMedalPage"></param>
    public void updateMedalPage(CommonMedalPage commonMedalPage)
    {
        // An empty or null server name falls back to a numbered default; for example, index 2
        // gives "勋章页2".
        name = string.IsNullOrEmpty(commonMedalPage.name) ? string.Format("勋章页{0}", index) : commonMedalPage.name;
        skill = commonMedalPage.skill;
        skill2 = commonMedalPage.skill2;
        // This keeps the response's own list object, and the field stays null until this method
        // runs.
        skillActiveList = commonMedalPage.skillActiveList;
    }

    /// <summary>
    /// 更新勋章镶嵌
    /// </summary>
    /// <param name="adornID"></param>
    /// <param name="medalID"></param>
    public void updateCommonMedalAdorn(int adornID, int medalID)
    {
        // Makes sure the key exists, then sets it; a medalID not in MedalBaseMap, such as 0,
        // leaves the slot present with a null medal. The raw record map is not changed, so
        // getEquipCount does not see this edit.
        if (!adornID2Medal.ContainsKey(adornID))
        {
            adornID2Medal.Add(adornID, null);
        }
        adornID2Medal[adornID] = BaseData.MedalBaseMap.ContainsKey(medalID) ? BaseData.MedalBaseMap[medalID] : null;
    }

    /// <summary>
    /// 卸下所有勋章
    /// </summary>
    public void allUnload()
    {
        // Enumerates a copy so that adornID2Medal is not modified while its own Keys are being
        // enumerated; afterwards every slot key remains, each with a null medal.
        Dictionary<int, MedalBaseVo> tempAdornID2Medal = new Dictionary<int, MedalBaseVo>(adornID2Medal);
        adornID2Medal.Clear();
        foreach (int adornID in tempAdornID2Medal.Keys)
        {
            adornID2Medal.Add(adornID, null);
        }
    }

    //--------------------------------    获取属性      ------------------------------------

    /// <summary>
    /// 判断是否已镶嵌
    /// </summary>
    /// <param name="adornID"></param>
    /// <returns></returns>
    public bool hasAdorn(int adornID)
    {
        // Returns true for any slot key present, including one whose medal is null after allUnload
        // or after an unknown medal ID.
        return adornID2Medal.ContainsKey(adornID);
    }

    /// <summary>
    /// 获取镶嵌的勋章
    /// </summary>
    /// <param name="adornID"></param>
    /// <returns></returns>
    public MedalBaseVo getAdornMedal(int adornID)
    {
        return adornID2Medal.ContainsKey(adornID) ? adornID2Medal[adornID] : null;
    }

    /// <summary>
    /// 判断adornID空位是否是可解锁的空位
    /// </summary>
    /// <param name="adornID"></param>
    /// <returns></returns>
    public bool isUnlockLevelAdornID(int adornID)
    {
        // Scans MedalAdornBaseMap in its enumeration order for the first slot that has the same
        // Type, an MType of -1 and no key in adornID2Medal, then answers whether adornID is that
        // slot. If no slot qualifies, unlockAdornID stays 0, so the result is true only for an
        // adornID of 0.
        MedalAdornBaseVo baseVo = BaseData.MedalAdornBaseMap[adornID];
        int unlockAdornID = 0;
        foreach (KeyValuePair<int, MedalAdornBaseVo> item in BaseData.MedalAdornBaseMap)
        {
            MedalAdornBaseVo itemBaseVo = item.Value;
            if (itemBaseVo.Type != baseVo.Type)
            {
                continue;
            }

            if (itemBaseVo.MType != -1)
            {
                continue;
            }

            if (!adornID2Medal.ContainsKey(itemBaseVo.Id))
            {
                unlockAdornID = itemBaseVo.Id;
                break;
            }
        }

        return adornID == unlockAdornID;
    }

    /// <summary>
    /// 获取adorn镶嵌的勋章ID
    /// </summary>
    /// <param name="adornID"></param>
    /// <returns></returns>
    public int getAdornMedalID(int adornID)
    {
        MedalBaseVo medalBaseVo = getAdornMedal(adornID);
        // Returns 0 both for a missing slot key and for a slot holding a null medal.
        return medalBaseVo == null ? 0 : medalBaseVo.Id;
    }

    /// <summary>
    /// 获取勋章页等阶
    /// </summary>
    /// <returns></returns>
    public int getAllAdornLevel()
    {
        // Sums Lv over filled slots only: slots with Lv 2 and Lv 3 plus one empty slot give 5.
        int allAdornLevel = 0;
        foreach (MedalBaseVo medalBaseVo in adornID2Medal.Values)
        {
            if (medalBaseVo == null)
            {
                continue;
            }

            allAdornLevel += medalBaseVo == null ? 0 : medalBaseVo.Lv;
        }
        return allAdornLevel;
    }

    public float[] getAllAdornAttrs()
    {
        // Index 0 is never written and stays 0; indices 1 to 11 follow getMedalAttrValue's
        // attribute codes. Each addition goes through decimal and is cast back to float, so two
        // medals with Live 100 and 50 give allAttrs[1] = 150.
        float[] allAttrs = new float[12];

        foreach (MedalBaseVo medalBaseVo in adornID2Medal.Values)
        {
            if (medalBaseVo == null)
            {
                continue;
            }

            for (int attr = 1; attr <= 11; attr++)
            {
                allAttrs[attr] = (float)((decimal)allAttrs[attr] + (decimal)Proxy.medalProxy.getMedalAttrValue(medalBaseVo, attr));
            }
        }

        return allAttrs;
    }

    /// <summary>
    /// 获取技能ID
    /// </summary>
    /// <param name="skillIndex"></param>
    /// <returns></returns>
    public int getSkill(int skillIndex)
    {
        // Any index other than 1, such as 0 or 3, returns skill2.
        return skillIndex == 1 ? skill : skill2;
    }

    /// <summary>
    /// 技能ID是否激活
    /// </summary>
    /// <param name="skillID"></param>
    /// <returns></returns>
    public bool isSkillActive(int skillID)
    {
        // Needs updateMedalPage to have run first; until then skillActiveList is null and this
        // call throws.
        return skillActiveList.Contains(skillID);
    }

    /// <summary>
    /// 技能ID是否已装配
    /// </summary>
    /// <param name="skillID"></param>
    /// <returns></returns>
    public bool isSkillAdorn(int skillID)
    {
        return skillID == skill || skillID == skill2;
    }

    /// <summary>
    /// 勋章已装备个数
    /// </summary>
    /// <returns></returns>
    public int getEquipCount(int id)
    {
        // Counts raw slot records whose equipMedal equals id, so a medal set in three slots gives
        // 3. Edits made only through the (int, int) overload or allUnload are not counted.
        int equipCount = 0;
        foreach (CommonMedalAdorn commonMedalAdorn in adornId2CommonMedalAdorn.Values)
        {
            if (commonMedalAdorn.equipMedal == id)
            {
                equipCount++;
            }
        }
        return equipCount;
    }
}
