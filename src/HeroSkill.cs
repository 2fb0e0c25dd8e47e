/*
 * Tracks a hero's skill cooldowns and decides whether each kind of skill may fire. One of the init
 * overloads or initBoss runs once to split skill records into passive skills and active skills.
 * Passive skills have their buffs attached at once; active skills are keyed 1, 2, 3 in load order.
 * The init overloads also load medal skills, awakening-chip buffs and the maximum cooldowns of the
 * two army-skill slots. mUpdate must be called every tick with the elapsed time to count the
 * timers down. The use methods and tryUseMedalSkill check a timer, restart it and report whether
 * the action happened. Almost every method reaches the hero through owner, so setOwner has to run
 * before initialization.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using UnityEngine;

public class HeroSkill : MonoBehaviour
{
	private HeroController owner;

	/// <summary>
	/// Active skills (SubType 1), keyed from 1 in load order. SkillCD, MaxSkillCD, getSkillId and
	/// the default of useSkill all read key 1, so they need at least one active skill.
	/// </summary>
	public Dictionary<int, SkillBase> skills = null;

	/// <summary>
	/// Passive skills (SubType 0), keyed from 1 in load order; their buffs are attached to the
	/// owner when they are loaded.
	/// </summary>
	public Dictionary<int, SkillBase> beSkills = null;

	private Dictionary<int, SkillBase> commonSkills = null;

	/// <summary>
	/// Keyed by medal skill id. initSkill creates it even when there is no battle data.
	/// </summary>
	private Dictionary<int, MedalSkillBase> medalSkills = null;

	/// <summary>
	/// Set from outside this class. When it is non-null, useSkill sends the next press of skills 25
	/// and 39 to this controller instead of recasting.
	/// </summary>
	public AttackController attackCtrl = null;

	/// <summary>
	/// When it is non-null, useSkill makes skills 65, 67 and 103 set its explodeFlag instead of
	/// recasting.
	/// </summary>
	public ObjectController attackObjCtrl = null;

	/// <summary>
	/// Counts presses of multi-stage skills; several useSkill branches put it back to 0 after the
	/// final stage.
	/// </summary>
	public int skillTimes = 0;

	public int HeroAwakeLevel = 0;

	/// <summary>
	/// These cooldowns use the anti-cheat library's obscured types, which keep values encoded in
	/// memory and convert implicitly to and from float and int.
	/// </summary>
	private ObscuredFloat sldCd = 0f;

	private ObscuredFloat daoCd = 0f;

	/// <summary>
	/// Press count for army skill 1000, shared by both slots; every fifth press gets the short
	/// cooldown.
	/// </summary>
	private ObscuredInt daoTimes = 0;

	private ObscuredFloat flashCd = 0f;

	private ObscuredInt armySkillId1 = 0;

	private ObscuredInt armySkillId2 = 0;

	private ObscuredFloat armySkill1CD = 0f;

	private ObscuredFloat armySkill2CD = 0f;

	private ObscuredFloat armySkill1MaxCD = 0f;

	private ObscuredFloat armySkill2MaxCD = 0f;

	private ObscuredFloat maxPassiveSkillCD = 0f;

	private ObscuredFloat passiveSkillCD = 0f;

	private ObscuredFloat doubleHitSkillCD = 0f;

	/// <summary>
	/// Holds the real maximum cooldown of an army-1000 slot while that slot shows the shortened 2
	/// seconds; 0 means nothing is held.
	/// </summary>
	private ObscuredFloat tempMaxCd = 0f;

	public ObscuredInt ArmySkillId1
	{
		get
		{
			return armySkillId1;
		}
	}

	public ObscuredInt ArmySkillId2
	{
		get
		{
			return armySkillId2;
		}
	}

	/// <summary>
	/// Remaining time of active skill 1. It can be negative, such as -100, while a staged skill
	/// waits for its next press.
	/// </summary>
	public ObscuredFloat SkillCD
	{
		get
		{
			return skills[1].CdTime;
		}
	}

	public ObscuredFloat SldCD
	{
		get
		{
			return sldCd;
		}
	}

	public ObscuredFloat DaoCD
	{
		get
		{
			return daoCd;
		}
	}

	public ObscuredFloat FlashCD
	{
		get
		{
			return flashCd;
		}
	}

	public ObscuredFloat ArmySkill1CD
	{
		get
		{
			return armySkill1CD;
		}
	}

	public ObscuredFloat ArmySkill2CD
	{
		get
		{
			return armySkill2CD;
		}
	}

	public ObscuredFloat ArmySkill1MaxCD
	{
		get
		{
			return armySkill1MaxCD;
		}
		set
		{
			armySkill1MaxCD = value;
		}
	}

	public ObscuredFloat ArmySkill2MaxCD
	{
		get
		{
			return armySkill2MaxCD;
		}
		set
		{
			armySkill2MaxCD = value;
		}
	}

	public ObscuredFloat MaxPassiveSkillCd
	{
		get
		{
			return maxPassiveSkillCD;
		}
		set
		{
			maxPassiveSkillCD = value;
		}
	}

	public ObscuredFloat PassiveSkillCd
	{
		get
		{
			return passiveSkillCD;
		}
		set
		{
			passiveSkillCD = value;
		}
	}

	public ObscuredFloat DoubleHitSkillCd
	{
		get
		{
			return doubleHitSkillCD;
		}
		set
		{
			doubleHitSkillCD = value;
		}
	}

	public ObscuredFloat MaxSkillCD
	{
		get
		{
			return skills[1].RCdTime;
		}
	}

	/// <summary>
	/// Last full cooldown applied by resetSkillTime or setSkillCD, including a shortened one, so a
	/// display can scale against it.
	/// </summary>
	public ObscuredFloat MaxSkillCDForShow = 0f;

	/// <summary>
	/// Matches the normal 10 seconds set by useFlashSkill; the 1-second value used under buff 30001
	/// is not reflected here.
	/// </summary>
	public ObscuredFloat MaxFlashCD
	{
		get
		{
			return 10f;
		}
	}

	public void mUpdate(float deltaTime)
	{
		if (skills != null)
		{
			foreach (SkillBase value in skills.Values)
			{
				// Only positive timers count down, so the negative markers that useSkill writes
				// (-100, -110) stay as they are until the skill is reset.
				if (value.CdTime > 0f)
				{
					value.CdTime -= deltaTime;
					// For hero 50, buffs 112601 and 112602 end on the tick a timer reaches zero.
					// This happens once per cooldown, because the timer then stops counting.
					if (owner.HeroId == 50 && value.CdTime <= 0f)
					{
						owner.buffManager.endBuffByType(112601);
						owner.buffManager.endBuffByType(112602);
					}
				}
			}
		}
		if (passiveSkillCD > 0f)
		{
			passiveSkillCD -= deltaTime;
		}
		if (doubleHitSkillCD > 0f)
		{
			doubleHitSkillCD -= deltaTime;
		}
		if (medalSkills != null)
		{
			foreach (MedalSkillBase value2 in medalSkills.Values)
			{
				if (value2.CdTime > 0f)
				{
					value2.CdTime -= deltaTime;
				}
			}
		}
		// These timers have no floor and keep falling below zero; their use methods only test <=
		// 0, and every use overwrites them.
		armySkill1CD -= deltaTime;
		armySkill2CD -= deltaTime;
		flashCd -= deltaTime;
	}

	public void setOwner(HeroController hc)
	{
		// owner is read from the HeroController component on this same GameObject.
		owner = base.gameObject.GetComponent<HeroController>();
	}

	private void initSkill(List<SkillBaseVo> skillDatas, BattleData bData)
	{
		foreach (SkillBaseVo skillData in skillDatas)
		{
			SkillBase skillBase = new SkillBase(skillData);
			// Passive skill: it is stored, and the buffs SkillFactory builds for it are attached
			// to the owner right away.
			if (skillBase.SubType == 0)
			{
				if (beSkills == null)
				{
					beSkills = new Dictionary<int, SkillBase>();
				}
				beSkills.Add(beSkills.Count + 1, skillBase);
				List<BuffBase> list = SkillFactory.createSkill(skillBase, owner);
				using (List<BuffBase>.Enumerator enumerator2 = list.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						BuffBase current2 = enumerator2.Current;
						owner.buffManager.addBeBuff(current2);
					}
				}
				// A few passive skill ids add flat max HP in one battle type, then refill current
				// HP to the new maximum.
				if (skillBase.Id == 22 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
				{
					HeroAttr attrManager = owner.getAttrManager();
					attrManager.MaxHp += 10000f;
					owner.getAttrManager().CurHp = owner.getAttrManager().MaxHp;
					continue;
				}
				if (skillBase.Id == 26 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
				{
					HeroAttr attrManager2 = owner.getAttrManager();
					attrManager2.MaxHp += BaseData.SubBuffBaseMap[51][105104].Effect;
					owner.getAttrManager().CurHp = owner.getAttrManager().MaxHp;
					continue;
				}
				if (skillBase.Id == 28 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
				{
					HeroAttr attrManager3 = owner.getAttrManager();
					attrManager3.MaxHp += 8000f;
					owner.getAttrManager().CurHp = owner.getAttrManager().MaxHp;
					continue;
				}
				if (skillBase.Id == 4 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.DESTROY)
				{
					HeroAttr attrManager4 = owner.getAttrManager();
					attrManager4.MaxHp += 5000f;
					owner.getAttrManager().CurHp = owner.getAttrManager().MaxHp;
					continue;
				}
			}
			else if (skillBase.SubType == 1)
			{
				if (skills == null)
				{
					skills = new Dictionary<int, SkillBase>();
				}
				// Active skills are only stored here; their buffs are created each time useSkill
				// fires them.
				skills.Add(skills.Count + 1, skillBase);
			}
		}
		if (medalSkills == null)
		{
			medalSkills = new Dictionary<int, MedalSkillBase>();
		}
		if (bData != null && bData.medalInfo != null)
		{
			foreach (int medalSkillId in bData.medalInfo.medalSkillIdList)
			{
				// Dictionary.Add throws if medalSkillIdList repeats an id.
				MedalSkillBase value = new MedalSkillBase(BaseData.MedalProBaseMap[medalSkillId]);
				medalSkills.Add(medalSkillId, value);
			}
		}
		if (bData == null)
		{
			return;
		}
		// Battle data without an awake level stops here, so no chip buffs are added.
		HeroAwakeLevel = bData.awakeLevel;
		if (bData.awakeLevel <= 0)
		{
			return;
		}
		int lv = 0;
		int icchipNum = 0;
		GameUtil.CalAwakeGradeAndLv(bData.awakeLevel, out lv, out icchipNum);
		Dictionary<int, float> dictionary = new Dictionary<int, float>();
		// Chip rows for this hero are gathered for every awake level from 1 up to lv.
		for (int i = 1; i <= lv; i++)
		{
			foreach (KeyValuePair<int, ICChipBaseVo> item in BaseData.ICChipBaseMap)
			{
				if (item.Value.HeroId == bData.heroId && item.Value.ICLv == i)
				{
					string[] array = item.Value.Attr.Split(',');
					// Attr is a comma-separated list. Levels below lv take the tenth entry, and
					// the final level takes entry icchipNum. For example, with lv 3 and icchipNum
					// 4, level-1 and level-2 chips read array[9] and level-3 chips read array[3].
					int num = 10;
					if (i == lv)
					{
						num = icchipNum;
					}
					float num2 = Utils.ConvertStrToFloat(array[num - 1]);
					// Only the first value found for each chip id is kept.
					if (!dictionary.ContainsKey(item.Value.Id))
					{
						dictionary.Add(item.Value.Id, num2);
					}
				}
			}
		}
		foreach (KeyValuePair<int, float> item2 in dictionary)
		{
			ICChipBaseVo iCChipBaseVo = BaseData.ICChipBaseMap[item2.Key];
			if (iCChipBaseVo == null)
			{
				continue;
			}
			// The buff id combines the start id with the chip's attribute and parameter; AttrType
			// 2 with TypeParam 3 gives HeroAwakeBuffStartId + 2030.
			int id = CommonSkillFactory.HeroAwakeBuffStartId + iCChipBaseVo.AttrType * 1000 + iCChipBaseVo.TypeParam * 10;
			// AttrType values without a case here add no buff.
			switch (iCChipBaseVo.AttrType)
			{
			case 1:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonVoidBadBuffProbabilityBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam));
				break;
			case 2:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddDamageTakeBadBuffBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 3:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddDamageToSexBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 4:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddDamageOnBattleTypeBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 5:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddDamageToHeroTypeBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 6:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonSubDamageTakeBadBuffBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 7:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonSubDamageToSexBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 8:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonSubDamageToHeroTypeBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 10:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonSubDamageOnBattleTypeBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 11:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonVoidDeadProbabilityBuff(new BuffParam(id, item2.Value), owner, owner));
				break;
			case 12:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddBuffToBadByAtk(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.TypeParam, iCChipBaseVo.AttrPercent));
				break;
			case 14:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonCounteractEnemySubDamageBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.AttrPercent));
				break;
			case 16:
				owner.buffManager.addBeBuff(CommonSkillFactory.createCommonAddRecoveryEffectBuff(new BuffParam(id, item2.Value), owner, owner, iCChipBaseVo.AttrPercent));
				break;
			}
		}
	}

	/// <summary>
	/// Loads the skills, then fills both army-skill slots from the hero's base data.
	/// </summary>
	public void init(List<SkillBaseVo> skillDatas, HeroBaseVo hdata, BattleData bData)
	{
		initSkill(skillDatas, bData);
		// True when the owner is the local player or runs in AI mode; otherwise both army ids and
		// max cooldowns stay 0.
		if (!(owner.Uid != AppDelegate.UID) || owner.aiModel)
		{
			// Pass 0 fills slot 1 from owner.ArmySkill1, and pass 1 fills slot 2 from
			// owner.ArmySkill2.
			for (int i = 0; i < 2; i++)
			{
				int num = (int)owner.ArmySkill1;
				float num2 = 0f;
				if (i == 1)
				{
					num = (int)owner.ArmySkill2;
					armySkillId2 = num;
				}
				else
				{
					armySkillId1 = num;
				}
				// Each army skill id selects one cooldown column of hdata; an id without a case
				// leaves a maximum of 0, so that slot never waits.
				switch (num)
				{
				case 1000:
					num2 = hdata.JinCd;
					break;
				case 1001:
					num2 = hdata.SldCd;
					break;
				case 1002:
					num2 = hdata.DlCd;
					break;
				case 1003:
					num2 = hdata.DunCd;
					break;
				case 1004:
					num2 = hdata.Resurgence;
					break;
				case 1005:
					num2 = hdata.Gridding;
					break;
				case 1006:
					num2 = hdata.jump;
					break;
				case 1007:
					num2 = hdata.Radar;
					break;
				case 1008:
					num2 = hdata.Engineer;
					break;
				case 1009:
					num2 = hdata.Changeover;
					break;
				case 1010:
					num2 = hdata.NBody;
					break;
				}
				if (i == 0)
				{
					ArmySkill1MaxCD = num2;
				}
				else
				{
					ArmySkill2MaxCD = num2;
				}
			}
		}
	}

	/// <summary>
	/// Same as the other init, but it reads the cooldown columns from challenge-mode hero data.
	/// </summary>
	public void init(List<SkillBaseVo> skillDatas, HeroChallengeBaseVo hdata, BattleData bData)
	{
		initSkill(skillDatas, bData);
		if (!(owner.Uid != AppDelegate.UID) || owner.aiModel)
		{
			for (int i = 0; i < 2; i++)
			{
				int num = (int)owner.ArmySkill1;
				float num2 = 0f;
				if (i == 1)
				{
					num = (int)owner.ArmySkill2;
					armySkillId2 = num;
				}
				else
				{
					armySkillId1 = num;
				}
				switch (num)
				{
				case 1000:
					num2 = hdata.JinCd;
					break;
				case 1001:
					num2 = hdata.SldCd;
					break;
				case 1002:
					num2 = hdata.DlCd;
					break;
				case 1003:
					num2 = hdata.DunCd;
					break;
				case 1004:
					num2 = hdata.Resurgence;
					break;
				case 1005:
					num2 = hdata.Gridding;
					break;
				case 1006:
					num2 = hdata.jump;
					break;
				case 1007:
					num2 = hdata.Radar;
					break;
				case 1008:
					num2 = hdata.Engineer;
					break;
				case 1009:
					num2 = hdata.Changeover;
					break;
				case 1010:
					num2 = hdata.NBody;
					break;
				}
				if (i == 0)
				{
					ArmySkill1MaxCD = num2;
				}
				else
				{
					ArmySkill2MaxCD = num2;
				}
			}
		}
	}

	/// <summary>
	/// Boss variant: it splits skills the same way, but adds no HP bonuses, medal skills or
	/// awakening chips, and it logs each active skill.
	/// </summary>
	public void initBoss(List<SkillBaseVo> skillDatas, ArmyBossBaseVo hdata, BattleData bData)
	{
		foreach (SkillBaseVo skillData in skillDatas)
		{
			SkillBase skillBase = new SkillBase(skillData);
			if (skillBase.SubType == 0)
			{
				if (beSkills == null)
				{
					beSkills = new Dictionary<int, SkillBase>();
				}
				beSkills.Add(beSkills.Count + 1, skillBase);
				List<BuffBase> list = SkillFactory.createSkill(skillBase, owner);
				using (List<BuffBase>.Enumerator enumerator2 = list.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						BuffBase current2 = enumerator2.Current;
						owner.buffManager.addBeBuff(current2);
					}
				}
			}
			else if (skillBase.SubType == 1)
			{
				if (skills == null)
				{
					skills = new Dictionary<int, SkillBase>();
				}
				skills.Add(skills.Count + 1, skillBase);
				Debug.LogWarning("addSkill  " + skillBase.Id);
			}
		}
	}

	/// <summary>
	/// Returns -1 when the medal is unknown, still cooling down, or its roll fails. Otherwise it
	/// applies the medal's effect, restarts its cooldown, shows effect_medal and returns the
	/// multiplier: 1 by default, 200 to 290 for medal 3, and 1000 for medal 4.
	/// </summary>
	public int tryUseMedalSkill(int id, HeroBase hitHc = null)
	{
		if (medalSkills != null && medalSkills.ContainsKey(id) && !(medalSkills[id].CdTime > 0f))
		{
			// Seeding with the current frame makes every roll in the same frame give the same
			// result.
			UnityEngine.Random.seed = AppDelegate.curFrame;
			int num = UnityEngine.Random.Range(0, 100);
			int num2 = 1;
			// Range(0, 100) yields 0 to 99, so with Pro 30 the 31 values 0 to 30 pass.
			if (num <= (int)medalSkills[id].Pro)
			{
				switch ((int)medalSkills[id].Id)
				{
				case 1:
					owner.attrManager.addHpPer(30f);
					break;
				case 2:
					owner.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10006, 30f, 2f), owner, owner));
					break;
				case 3:
				{
					UnityEngine.Random.seed = AppDelegate.curFrame;
					// Range(20, 30) yields 20 to 29, so num2 ends up between 200 and 290 in steps
					// of 10.
					int num3 = UnityEngine.Random.Range(20, 30);
					num2 = num3 * 10;
					break;
				}
				case 4:
					num2 = 1000;
					break;
				case 5:
					// Medals 5 and 6 act on hitHc, so callers must pass the hit hero for them.
					hitHc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10007, 1f, 0.5f), hitHc));
					break;
				case 6:
					hitHc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 50f, 2f), hitHc));
					break;
				case 7:
				{
					GameObject gameObject = SingtonMgr.effectFactory.createEffect("effect_dun_bz");
					gameObject.transform.parent = owner.rotateNode;
					gameObject.name = "effect_dun_bz";
					gameObject.transform.localPosition = new Vector3(0f, 0.2f, 0f);
					break;
				}
				}
				medalSkills[id].CdTime = medalSkills[id].RCdTime;
				GameObject gameObject2 = SingtonMgr.effectFactory.createEffect("effect_medal");
				gameObject2.transform.parent = owner.rotateNode;
				gameObject2.name = "effect_medal";
				gameObject2.transform.localPosition = new Vector3(0f, 1f, 0f);
				return num2;
			}
			return -1;
		}
		return -1;
	}

	public void PlayHeroAwakeChipEffect()
	{
		int lv = 0;
		int icchipNum = 0;
		GameUtil.CalAwakeGradeAndLv(HeroAwakeLevel, out lv, out icchipNum);
		if (lv > 0)
		{
			GameObject gameObject = SingtonMgr.effectFactory.createEffect("baozha_heroChip" + lv);
			gameObject.transform.parent = owner.rotateNode;
			gameObject.transform.localPosition = new Vector3(0f, 1f, 0f);
		}
	}

	/// <summary>
	/// Returns true only when the skill fires and its buffs are added. The early returns in the
	/// branches below mean a press was handled, such as a detonation or a final stage, or that the
	/// skill's condition failed, and no buffs are created then.
	/// </summary>
	public bool useSkill(int id = 1)
	{
		// A skill whose CdTime is zero or negative counts as ready, which includes the -100 and
		// -110 stage markers.
		if (skills.ContainsKey(id) && !(skills[id].CdTime > 0f))
		{
			if (skills[id].Id == 25)
			{
				// Skill 25: the first press fires and marks the timer as waiting; while attackCtrl
				// exists, the next press calls onComeBack instead.
				skills[id].CdTime = -100f;
				if (null != attackCtrl)
				{
					HlbController hlbController = attackCtrl as HlbController;
					hlbController.onComeBack();
					return false;
				}
			}
			else if (skills[id].Id == 27)
			{
				// Skill 27: the first press only marks the timer, and the second press starts the
				// full cooldown.
				skills[id].CdTime = -100f;
				skillTimes++;
				if (skillTimes >= 2)
				{
					resetSkillTime(true, id);
					skillTimes = 0;
				}
			}
			else if (skills[id].Id == 91)
			{
				// Skill 91: while jumping and not under LXSUnderUseSkill it takes the full
				// cooldown at once; otherwise it is two-stage, and the second stage ends buff
				// 111700 without recasting.
				if (!owner.LXSUnderUseSkill && owner.Jumping)
				{
					resetSkillTime(true, id);
				}
				else
				{
					skills[id].CdTime = -110f;
					skillTimes++;
					if (skillTimes >= 2)
					{
						resetSkillTime(true, id);
						resetSkillTime(true, id);
						skillTimes = 0;
						owner.buffManager.endBuffByType(111700);
						return false;
					}
				}
			}
			else if (skills[id].Id == 23)
			{
				// Skill 23 allows four presses before its full cooldown.
				skills[id].CdTime = -100f;
				skillTimes++;
				if (skillTimes >= 4)
				{
					resetSkillTime(true, id);
					skillTimes = 0;
				}
			}
			else if (skills[id].Id == 39)
			{
				skills[id].CdTime = -100f;
				if (null != attackCtrl)
				{
					MaichongController maichongController = attackCtrl as MaichongController;
					maichongController.explode();
					return false;
				}
			}
			else if (skills[id].Id == 55)
			{
				// Skills 55 and 87 read skillTimes without changing it, and refuse once it reaches
				// 2.
				skills[id].CdTime = -100f;
				if (skillTimes >= 2)
				{
					return false;
				}
			}
			else if (skills[id].Id == 61)
			{
				skills[id].CdTime = -100f;
				skillTimes++;
				if (skillTimes >= 2)
				{
					resetSkillTime(true, id);
					skillTimes = 0;
				}
			}
			else if (skills[id].Id == 63)
			{
				// Skill 63 marks the timer only on the first press; later presses leave it as it
				// is.
				skillTimes++;
				if (skillTimes <= 1)
				{
					skills[id].CdTime = -100f;
				}
			}
			else if (skills[id].Id == 65)
			{
				skills[id].CdTime = -100f;
				if (attackObjCtrl != null)
				{
					attackObjCtrl.explodeFlag = true;
					return false;
				}
			}
			else if (skills[id].Id == 67)
			{
				skills[id].CdTime = -100f;
				if (attackObjCtrl != null)
				{
					attackObjCtrl.explodeFlag = true;
					return false;
				}
			}
			else if (skills[id].Id == 69)
			{
				skillTimes++;
				skills[id].CdTime = -100f;
			}
			else if (skills[id].Id == 87)
			{
				skills[id].CdTime = -100f;
				if (skillTimes >= 2)
				{
					return false;
				}
			}
			else if (skills[id].Id == 103)
			{
				skillTimes++;
				if (attackObjCtrl != null && attackObjCtrl.flag == 1)
				{
					attackObjCtrl.explodeFlag = true;
					return false;
				}
			}
			else if (skills[id].Id == 2361 || skills[id].Id == 2362)
			{
				// Skills 2361 and 2362 fire only if an attackable enemy is within 6 units.
				// Distance is measured on x and y only; otherwise they return false without
				// starting the cooldown.
				bool flag = false;
				Vector3 position = owner.getRPosition();
				foreach (HeroController current in HeroManger.Instance.heroMaps.Values)
				{
					if ((int)current.TeamId != (int)owner.TeamId && current.ifCanBeAttack())
					{
						Vector3 position2 = current.getRPosition();
						float num = Mathf.Sqrt(Mathf.Pow(position.x - position2.x, 2f) + Mathf.Pow(position.y - position2.y, 2f));
						if (num <= 6f)
						{
							flag = true;
							break;
						}
					}
				}
				if (!flag)
				{
					return false;
				}
				resetSkillTime(true, id);
			}
			else if (skills[id].Id >= 2511 && skills[id].Id <= 2515)
			{
				// Skills 2511 to 2515 fire only at 10% HP or less.
				if (owner.getAttrManager().getHpPercent() > 10f)
				{
					return false;
				}
				resetSkillTime(true, id);
			}
			else if (skills[id].Id >= 2531 && skills[id].Id <= 2534)
			{
				// Skills 2531 to 2534 fire only when no copy boss is alive.
				foreach (HeroController current2 in HeroManger.Instance.heroMaps.Values)
				{
					if (current2.isCopyBoss && current2.Alive)
					{
						return false;
					}
				}
				resetSkillTime(true, id);
			}
			else if (skills[id].Id == 81)
			{
				// Skill 81 needs a target position within 10 units; a zero vector means none was
				// found.
				if (SkillFactory.getTargetPos(owner, 10f) == Vector2.zero)
				{
					return false;
				}
				resetSkillTime(true, id);
			}
			else
			{
				// Default: full cooldown, shortened by buff 2230's percent effect; for example,
				// RCdTime 20 with effect 25 gives 15.
				resetSkillTime(true, id);
				if (owner.getBuffManager().getBuffEffect(2230) != 0f)
				{
					setSkillCD(id, (float)skills[id].RCdTime * (1f - owner.getBuffManager().getBuffEffect(2230) / 100f));
				}
			}
			List<BuffBase> list = SkillFactory.createSkill(skills[id], owner);
			for (int i = 0; i < list.Count; i++)
			{
				owner.buffManager.addBuff(list[i]);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// With flag set, it starts the full cooldown and records it for display; without it, the skill
	/// becomes ready at once.
	/// </summary>
	public void resetSkillTime(bool flag = false, int id = 1)
	{
		if (flag)
		{
			skills[id].CdTime = skills[id].RCdTime;
			MaxSkillCDForShow = skills[id].RCdTime;
		}
		else
		{
			skills[id].CdTime = 0f;
		}
	}

	public bool subSkillCD(int id, float per)
	{
		// The >= 0 gate leaves negative stage markers untouched. For example, CdTime 10 with per
		// 0.3 becomes 7.
		if (skills.ContainsKey(id) && skills[id].CdTime >= 0f)
		{
			skills[id].CdTime *= 1f - per;
			return true;
		}
		return false;
	}

	public bool subSkillMaxCD(int id, float per)
	{
		// Subtracts a share of the full cooldown; RCdTime 20 with per 0.1 removes 2 seconds, and
		// the result may go below zero.
		if (skills.ContainsKey(id) && skills[id].CdTime >= 0f)
		{
			skills[id].CdTime -= (float)skills[id].RCdTime * per;
			return true;
		}
		return false;
	}

	public bool clearSkillCD(int id)
	{
		if (skills.ContainsKey(id) && skills[id].CdTime >= 0f)
		{
			skills[id].CdTime = 0f;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Also updates MaxSkillCDForShow, so a display scales against the new value.
	/// </summary>
	public void setSkillCD(int id, float cd)
	{
		if (skills.ContainsKey(id))
		{
			skills[id].CdTime = cd;
			MaxSkillCDForShow = cd;
		}
	}

	/// <summary>
	/// An unknown id reports 0, which is the same as ready.
	/// </summary>
	public ObscuredFloat GetSkillCD(int id)
	{
		if (skills.ContainsKey(id))
		{
			return skills[id].CdTime;
		}
		return 0f;
	}

	/// <summary>
	/// For army skill 1000, presses one to four use the normal maximum, and the fifth gets 2
	/// seconds and shows a 2-second maximum. The next press restores the saved maximum; for
	/// example, 8, 8, 8, 8, 2, then 8 again.
	/// </summary>
	public bool useArmySkill1()
	{
		if (armySkill1CD <= 0f)
		{
			if (armySkillId1 == 1000)
			{
				daoTimes++;
				if (daoTimes >= 5)
				{
					armySkill1CD = 2f;
					daoTimes = 0;
					tempMaxCd = ArmySkill1MaxCD;
					ArmySkill1MaxCD = 2f;
				}
				else
				{
					if (tempMaxCd != 0f)
					{
						ArmySkill1MaxCD = tempMaxCd;
						tempMaxCd = 0f;
					}
					armySkill1CD = ArmySkill1MaxCD;
				}
			}
			else
			{
				armySkill1CD = ArmySkill1MaxCD;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same rules as useArmySkill1, applied to slot 2; daoTimes and tempMaxCd are shared between
	/// the slots.
	/// </summary>
	public bool useArmySkill2()
	{
		if (armySkill2CD <= 0f)
		{
			armySkill2CD = ArmySkill2MaxCD;
			if (armySkillId2 == 1000)
			{
				daoTimes++;
				if (daoTimes >= 5)
				{
					armySkill2CD = 2f;
					daoTimes = 0;
					tempMaxCd = ArmySkill2MaxCD;
					ArmySkill2MaxCD = 2f;
				}
				else
				{
					if (tempMaxCd != 0f)
					{
						ArmySkill2MaxCD = tempMaxCd;
						tempMaxCd = 0f;
					}
					armySkill2CD = ArmySkill2MaxCD;
				}
			}
			else
			{
				armySkill2CD = ArmySkill2MaxCD;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Buff 30001 shortens the flash cooldown from 10 seconds to 1.
	/// </summary>
	public bool useFlashSkill()
	{
		if (flashCd <= 0f)
		{
			if (owner.buffManager.getBuffEffect(30001) != 0f)
			{
				flashCd = 1f;
			}
			else
			{
				flashCd = 10f;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Removes a share of the remaining time; 8 seconds with subPer 0.25 leaves 6.
	/// </summary>
	public void subFlashCDPer(float subPer)
	{
		flashCd -= (float)flashCd * subPer;
	}

	public int getSkillId()
	{
		return skills[1].Id;
	}

	/// <summary>
	/// Reloads both army slots from the hero's base table, using the same id-to-column mapping as
	/// init.
	/// </summary>
	public void updateArmySkillId()
	{
		if (owner.Uid == AppDelegate.UID || owner.aiModel)
		{
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[owner.HeroId];
			if (heroBaseVo != null)
			{
				for (int i = 0; i < 2; i++)
				{
					int num = (int)owner.ArmySkill1;
					float num2 = 0f;
					if (i == 1)
					{
						num = (int)owner.ArmySkill2;
						armySkillId2 = num;
					}
					else
					{
						armySkillId1 = num;
					}
					switch (num)
					{
					case 1000:
						num2 = heroBaseVo.JinCd;
						break;
					case 1001:
						num2 = heroBaseVo.SldCd;
						break;
					case 1002:
						num2 = heroBaseVo.DlCd;
						break;
					case 1003:
						num2 = heroBaseVo.DunCd;
						break;
					case 1004:
						num2 = heroBaseVo.Resurgence;
						break;
					case 1005:
						num2 = heroBaseVo.Gridding;
						break;
					case 1006:
						num2 = heroBaseVo.jump;
						break;
					case 1007:
						num2 = heroBaseVo.Radar;
						break;
					case 1008:
						num2 = heroBaseVo.Engineer;
						break;
					case 1009:
						num2 = heroBaseVo.Changeover;
						break;
					case 1010:
						num2 = heroBaseVo.NBody;
						break;
					}
					if (i == 0)
					{
						ArmySkill1MaxCD = num2;
					}
					else
					{
						ArmySkill2MaxCD = num2;
					}
				}
			}
		}
	}
}
