/*
 * Computes the damage of one hit for each pairing of attacker and defender attributes: monster or
 * hero against hero, hero against tower, tower against hero, hero against ore. It also rolls
 * crits. Each overload follows the same pipeline. It lowers or raises the defender's physical and
 * strategic defense from buffs, passes each with the attacker's penetration into Formula, and sums
 * the two parts. It then applies crit through Formula.calCtitDamage and chains many buff-driven
 * multipliers, most rounded up to an int. Hero-attacker overloads end with distance bonuses and a
 * random spread seeded from AppDelegate.curFrame, so repeat calls in one frame roll the same
 * value. Calls also write atkCtrl.CritVal, and one branch sets the attacker's HuDunHp and spawns
 * an effect object.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public static class BattleCal
{
	/// <summary>
	/// Monster attacking hero: casts the monster attributes to HeroAttr and reuses the
	/// hero-versus-hero pipeline, so monsters get every hero modifier.
	/// </summary>
	public static float calDamage(MonsterAttr atcAttr, HeroAttr defAttr, AttackController atkCtrl)
	{
		return BattleCal.calDamage((HeroAttr)atcAttr, defAttr, atkCtrl);
	}
	
	/// <summary>
	/// Hero attacking monster: casts the defender to HeroAttr so the same full pipeline applies to
	/// both sides.
	/// </summary>
	public static float calDamage(HeroAttr atcAttr, MonsterAttr defAttr, AttackController atkCtrl)
	{
		return BattleCal.calDamage(atcAttr, (HeroAttr)defAttr, atkCtrl);
	}

	/// <summary>
	/// Hero-versus-hero pipeline. Damage is built as an int through defense, crit, battle-type,
	/// buff and distance stages, then a random spread. Every stage multiplies the running value, so
	/// the order of stages sets how roundings compound.
	/// </summary>
	public static float calDamage(HeroAttr atcAttr, HeroAttr defAttr, AttackController atkCtrl)
	{
		int damage = 0;
		HeroBase atkHero = atcAttr.Owner;
		// Percent (0 to 100) by which the attacker's buff cuts the target's defense. It stays 0
		// when the attribute has no owner hero, which skips both cuts below.
		float atkHeroTargetDefDown = 0;
		if(null != atkHero){
			atkHeroTargetDefDown = atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.CUT_TARGET_DEF_PER);
		}
		//物攻
		if(atcAttr.AdDamage > 0)
		{
			int targetAd = (int)defAttr.getAdDef();
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				// Defense 200 with a 30 percent cut gives ceil(200*70/100) = 140.
				targetAd = Mathf.CeilToInt(targetAd*(100-atkHeroTargetDefDown)/100);
			}
			// Buff 10026 halves defense, rounding up, whatever its effect value: 141 becomes 71.
			if(defAttr.Owner.buffManager.getBuffEffect(10026) != 0) // 减防
			{
				targetAd = Mathf.CeilToInt(targetAd*0.5f);
			}
			
			if(defAttr.Owner.buffManager.getBuffEffect(10036) != 0) // 武力强化
			{
				// These defender buffs read their effect as a percent. An effect of 20 scales
				// defense by 1.2; 10038 and 10039 subtract instead.
				targetAd = Mathf.CeilToInt(targetAd*(1+defAttr.Owner.buffManager.getBuffEffect(10036)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10038) != 0) // 武力弱化
			{
				targetAd = Mathf.CeilToInt(targetAd*(1-defAttr.Owner.buffManager.getBuffEffect(10038)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10042) != 0) // 全防强化
			{
				targetAd = Mathf.CeilToInt(targetAd*(1+defAttr.Owner.buffManager.getBuffEffect(10042)/100f));
			}

			// Unlike the numbered buffs above, this buff's Effect is used as a fraction (0.2 means
			// +20%), not a percent.
			BuffBase practiseDefUpBase = defAttr.Owner.buffManager.getBuffBase(Constant.SUB_BUFF_TYPE.PRACTISE_HERO_DEF_UP);
			if(practiseDefUpBase != null){
				targetAd = Mathf.CeilToInt(targetAd*(1+practiseDefUpBase.Effect));
			}
			
			//武将特殊
			if(defAttr.HeroType >= protocol.TYPE.CAVALRY)
			{
				// The order matters when several apply: 100 doubles to 200, halves back to 100,
				// then gains a flat 50 to give 150.
				if(defAttr.Owner.buffManager.getBuffEffect(10047) != 0) // 双倍减免
				{
					targetAd*=2;
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10048) != 0) // 减半减免
				{
					targetAd = Mathf.CeilToInt(targetAd*0.5f);
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10049) != 0) // 增加减免
				{
					targetAd+=50;
				}


			}
			// Zeroing comes after every defender adjustment, so this attacker state overrides all
			// physical defense. The strategic branch has no such step.
			if(null != atkHero && atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.SKILL_YANSHENG_EFFECT) !=0 && atkHero.skillVal==2 ){
				targetAd = 0;
			}
				
			int atkPen = (int)atcAttr.getAdPen();
			// AddAdPenPer is a fraction: penetration 40 with 0.25 gives floor(50) = 50.
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddAdPenPer));
			// Physical and strategic results are added into one total, so a hero with both damage
			// kinds gets both contributions before crit.
			damage+=Formula.calAdDamage((int)atcAttr.Damage,(int)atcAttr.AdDamage,atkPen,targetAd);
		}
		
		//谋攻
		if(atcAttr.ApDamage > 0)
		{
			// Mirrors the physical branch with the strategic buffs 10037/10039. It has neither the
			// practise defense buff nor the zeroing step.
			int targetAp = (int)defAttr.getApDef();
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				targetAp = Mathf.CeilToInt(targetAp*(100-atkHeroTargetDefDown)/100);
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10026) != 0) // 减防
			{
				targetAp = Mathf.CeilToInt(targetAp*0.5f);
			}
			
			if(defAttr.Owner.buffManager.getBuffEffect(10037) != 0) // 谋略强化
			{
				targetAp = Mathf.CeilToInt(targetAp*(1+defAttr.Owner.buffManager.getBuffEffect(10037)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10039) != 0) // 谋略减弱
			{
				targetAp = Mathf.CeilToInt(targetAp*(1-defAttr.Owner.buffManager.getBuffEffect(10039)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10042) != 0) // 全防强化
			{
				targetAp = Mathf.CeilToInt(targetAp*(1+defAttr.Owner.buffManager.getBuffEffect(10042)/100f));
			}
			
			//武将特殊
			if(defAttr.HeroType >= protocol.TYPE.CAVALRY)
			{
				if(defAttr.Owner.buffManager.getBuffEffect(10047) != 0) // 双倍减免
				{
					targetAp*=2;
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10048) != 0) // 减半减免
				{
					targetAp = Mathf.CeilToInt(targetAp*0.5f);
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10049) != 0) // 增加减免
				{
					targetAp+=50;
				}
			}
			
			int atkPen = (int)atcAttr.getApPen();
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddApPenPer));
			damage+=Formula.calApDamage((int)atcAttr.Damage,(int)atcAttr.ApDamage,atkPen,targetAp);
		}
		
		//暴击
		if(atkCtrl.CritVal > 0)
		{
			// The medal crit skill is tried only for normal attacks. Its result replaces CritVal
			// only when it is higher, and the write persists on atkCtrl after this call.
			if(null!=atkHero && null != atkHero.getSkillManager() && !atkCtrl.isSkill){
				int skillCritVal = atkHero.getSkillManager().tryUseMedalSkill((int)Constant.SKILL_TRIGGER_TYPE.ATK_CRIT,null);
				if(skillCritVal>0 && atkCtrl.CritVal<skillCritVal){
					atkCtrl.CritVal = skillCritVal;
				}
			}

			// Each present defender buff in the table scales CritVal by (1 - Effect), truncated to
			// int, so they compound: 150 with 0.2 then 0.1 gives 120 and then 108.
			for(int i=0;i<CommonSkillFactory.SubCritDamagePerBuffTypeTb.Count;i++){
				BuffBase critSubBuffBase = defAttr.Owner.buffManager.getBuffBase((int)CommonSkillFactory.SubCritDamagePerBuffTypeTb[i]);
				if(critSubBuffBase !=null){
					atkCtrl.CritVal = (int)(atkCtrl.CritVal*(1-critSubBuffBase.Effect));
				}
			}

			// Crit applies to the summed base damage before every later multiplier, so all later
			// bonuses also scale the crit portion.
			damage = Formula.calCtitDamage(damage,defAttr.getCritDef(),atkCtrl.CritVal);
		}
		
		//降低官职战斗伤害
		if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK 
		   || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PROTECT
		   || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PLUNDER){
			
			// Only in these three battle types. The attacker's official DamageToMonster is a
			// percent bonus: 1000 with 10 gives 1100. The defender's InjuryReduce is a percent
			// cut: 1100 with 20 gives 880.
			if(atkCtrl.Owner.officialId > 0){
				damage = Mathf.CeilToInt(damage*(BaseData.OfficialBaseMap[atkCtrl.Owner.officialId].DamageToMonster/100f+1));
			}
			if(defAttr.Owner.officialId > 0){
				damage = Mathf.CeilToInt(damage*(1-BaseData.OfficialBaseMap[defAttr.Owner.officialId].InjuryReduce/100f));
			}
		}
		
		//增加伤害 经验书和一骑当千技能
		if(null != atkHero && atkHero.buffManager.getBuffEffect(5) != 0)
		{
			// Buff 5's effect is the whole factor as a percent, not an increment: an effect of 150
			// gives 1.5 times damage, and 80 would lower it.
			damage = Mathf.CeilToInt((atkHero.buffManager.getBuffEffect(5)/100f*damage));
		}
			
		//承受伤害增加
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10005) != 0)
		{
			// The factor is fixed at 0.35 whenever buff 10005 is present; the buff's own value
			// only gates it.
			damage = Mathf.CeilToInt(0.35f*damage);
		}
		//如果攻击者有勇猛操练
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10015) != 0)
		{
			// This overload reads junbeiBuff index 2 for the attacker and index 3 for the
			// defender. The tower and ore overloads use indices 0 and 1 for the same buff.
			damage = Mathf.CeilToInt(Constant.junbeiBuff[2]*damage);
		}
		//如果攻击者有武魂buff且战斗对象有减防buff则*2.25
		if( null != atkHero && atkHero.buffManager.getBuffEffect(76)!= 0 && null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10026) != 0 ){
			// Needs both the attacker's buff 76 and the defender's buff 10026. The defender was
			// already halved in defense by 10026 above.
			damage = Mathf.CeilToInt(2.25f * damage);
		}
		//万军操练
		if(null != atkHero && atkHero.getAttrManager().HeroType == 1)
		{
			// On the attacker side, buffs 10047/10048 scale output instead of defense, and only
			// when the attacker's HeroType equals 1.
			if(atkHero.buffManager.getBuffEffect(10047) != 0) // 双倍攻击
			{
				damage*=2;
			}
			if(atkHero.buffManager.getBuffEffect(10048) != 0) // 折半输出
			{
				damage = Mathf.CeilToInt(damage*0.5f);
			}
		}
		//如果被攻击者有勇猛操练
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10015) != 0)
		{
			damage = Mathf.CeilToInt(Constant.junbeiBuff[3]*damage);
		}
		//伤害降低
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10019) != 0)
		{
			damage = Mathf.CeilToInt(damage*(1-Constant.towerDefBuff));
		}
		//攻击力增幅
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10031) != 0)
		{
			// Effect 10031 is a fraction here: 0.3 gives 1.3 times.
			damage = Mathf.CeilToInt(damage*(1+atkHero.buffManager.getBuffEffect(10031)));
		}
		
		//全伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(30004) != 0)
		{
			damage =  Mathf.CeilToInt(damage*2.25f);
		}

		//伤害从p1降低
		if(atkHero != null){
			// Each present buff compounds: two 0.1 cuts give 0.9 * 0.9 = 0.81 of damage, rounding
			// up after each.
			for(int i=0;i<CommonSkillFactory.AttackComedownPerBuffTypeTb.Count;i++){
				BuffBase attackComedownBase = atkHero.buffManager.getBuffBase((int)CommonSkillFactory.AttackComedownPerBuffTypeTb[i]);
				if(attackComedownBase != null){
					damage =  Mathf.CeilToInt((1-attackComedownBase.Effect)*damage);
				}
			}
		}

		//伤害从p1增加
		if(atkHero != null){
			for(int i=0;i<CommonSkillFactory.AttackComeupPerBuffTypeTb.Count;i++){
				BuffBase attackComeupBase = atkHero.buffManager.getBuffBase((int)CommonSkillFactory.AttackComeupPerBuffTypeTb[i]);
				if(attackComeupBase != null){
					damage =  Mathf.CeilToInt((1+attackComeupBase.Effect)*damage);
				}
			}
		}



		// A copied hero deals double when the hero that owns it has skillVal 2.
		if(null != atkHero && atkHero.isCopy && null != atkHero.myOwnerHero && atkHero.myOwnerHero.skillVal==2){
			damage =  Mathf.CeilToInt(damage*2);
		}
		
		//指定目标被询唤减伤
		if(null!= defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10022) != 0 && null != atkHero && atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.TARGET_DAMAGE_ORDER) != 0)
		{
			// The size comes from the configured sub-buff Effect in BaseData, as a percent (50
			// gives 1.5 times), not from the live buff value. It needs buff 10022 on the defender
			// and the order buff on the attacker.
			damage = Mathf.CeilToInt((1+(float)BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.TARGET_DAMAGE_ORDER][(int)Constant.SUB_BUFF_TYPE.TARGET_DAMAGE_ORDER].Effect/100)*damage);
		}
		
		//自己处于混乱状态
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10016)!= 0)
		{
			// An attacker in this state deals double; the target in the same state takes half
			// below.
			damage = 2*damage;
		}
		
		//目标处于混乱状态
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10016) != 0)
		{
			damage = Mathf.CeilToInt(0.5f*damage);
		}
		

		// Halved only when buff 78 is present and the defender's weaponState is 2.
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(78) != 0 && defAttr.Owner.weaponState == 2){
			damage = Mathf.CeilToInt(damage*0.5f);
		}
		//如果攻击者处于中毒状态则计算出每颗毒丸对伤害的贡献对应一定的伤害
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10024) != 0)
		{
			// Like buff 5, effect 10024 is the full factor as a percent.
			damage = Mathf.CeilToInt(atkHero.buffManager.getBuffEffect(10024)/100f*damage);
		}

		//如果被攻击者有响马影buff，则伤害减少
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_FROM_OTHER_PER) != 0){
			// This effect is a fraction: 0.25 keeps 75 percent.
			damage =  Mathf.CeilToInt((1-defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_FROM_OTHER_PER))*damage);
		}

		//如果被攻击者在分身buff中，伤害降低
		if(null!=defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(129)!=0 && defAttr.Owner.getSkillManager().attackObjCtrl!=null && defAttr.Owner.getSkillManager().attackObjCtrl.flag==0){
			damage = Mathf.CeilToInt(0.65f*(float)damage);
		}
		
		//如果被攻击者有冻结或者眩晕，其他全控制状态则伤害增强
		if(null != defAttr.Owner){
			//根据敌方全控制状态加伤害
			if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.FLOAT_BUFF) != 0 ||
			   defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.REEL_BUFF) != 0){
				// Needs float or reel and, in addition, isExistAllControlBuff. Float wins with a
				// doubling. Reel multiplies by the configured REEL_BUFF_DAMAGE Effect used
				// directly as the factor.
				if(defAttr.Owner.buffManager.isExistAllControlBuff()){
					if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.FLOAT_BUFF) != 0){
						damage =  Mathf.CeilToInt(2*damage);
					}else if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.REEL_BUFF) != 0){
						damage =  Mathf.CeilToInt(damage*BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.REEL_BUFF][(int)Constant.SUB_BUFF_TYPE.REEL_BUFF_DAMAGE].Effect);
					}
				}
			}
		}

		// Normal attacks only. It applies when the defender's HP percent is below the CurVal of
		// the be-buff, and cuts by the effect read as a percent.
		if(!atkCtrl.isSkill && null!=defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.HP_LOW_PER) != 0 && defAttr.getHpPercent()<defAttr.Owner.buffManager.getBeBuffBase(Constant.BUFF_TYPE.HP_LOW_PER).CurVal){
			damage = Mathf.CeilToInt((1-defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.HP_LOW_PER)/100) * damage);
		}
		//伤害倍率
		if(atkCtrl.DamageMult != 0)
		{
			// A DamageMult of 0 means no multiplier, so the stage is skipped rather than zeroing
			// damage.
			damage = Mathf.CeilToInt(damage*atkCtrl.DamageMult);
		}
		
		
		//穿透全距离加成
		if(null != atkHero)
		{
			// Each full 0.5 units between the skill's start and the defender adds
			// throughFullDistance percent, capped at +200%. Distance 2.3 with effect 10 gives
			// floor(4.6) = 4 steps, so 1.4 times. Unlike most stages, this one floors.
			float throughFullDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_SKILL_RANGE);
			if(throughFullDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float value = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				// Distances below 0.01 are treated as no distance and get no bonus.
				if(value >= 0.01f)
				{
					float pef = Mathf.Min(Mathf.FloorToInt(value/0.5f)*throughFullDistance/100,2);
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}
		
		//穿透近距离加成
		if(null != atkHero)
		{
			float throughNearDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_NEAR_RANGE);
			if(throughNearDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float distance = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				if(distance <= 6.6f){
					// Within 6.6 units, the gap (6.6 - distance) is split into steps of
					// PER_DISTANCE/100 units, rounded up. Each step adds PER_DISTANCE_VAL percent,
					// capped at +200%. The buff's own value only gates this. Distance 3.6, step
					// 100 and value 10 give 3 steps, so 1.3 times.
					float pef = Mathf.Min(Mathf.CeilToInt((6.6f-distance)/(BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE].Effect/100))*BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE_VAL].Effect/100,2);
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}

		//伤害转护盾
		if(!atkCtrl.isSkill && null !=atkHero && atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.SKILL_YANSHENG_EFFECT) != 0){
			// For normal attacks by a hero with this buff: skillVal 3 adds a flat configured
			// amount to damage, and skillVal 4 turns damage into a shield.
			if(atkHero.skillVal == 3){
				damage +=  (int)(float)BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.SKILL_YANSHENG_EFFECT][(int)Constant.SUB_BUFF_TYPE.SKILL_YANSHENG_DAMAGE_ADD_HUDUN].Effect;
			}else if(atkHero.skillVal == 4){
				//添加特效
				string effServerSideName = "effect_lxb_bd";
				if(atkHero.SkinId==125){
					effServerSideName = "effect_lxb_bd125";
				}else if(atkHero.SkinId==180){
					effServerSideName = "effect_lxb_bd180";
				}
				// The effect is spawned only if no child with that name exists under rotateNode,
				// so repeated hits reuse one object. The name depends on SkinId.
				if(null == atkHero.rotateNode.Find(effServerSideName)){
					GameObject effObject = SingtonMgr.effectFactory.createEffect(effServerSideName);
					effObject.transform.parent = atkHero.rotateNode;
					effObject.transform.localPosition = new Vector3(0,0,0);
				}
				// The shield is set, not added, to ceil(damage * Effect / 100): 1000 with 20 gives
				// 200. It uses damage before the zeroing and random spread below.
				atkHero.getAttrManager().HuDunHp = (float)Mathf.CeilToInt(damage*((float)BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.SKILL_YANSHENG_EFFECT][(int)Constant.SUB_BUFF_TYPE.SKILL_YANSHENG_PER_DMG_ADD_DEATH].Effect)/100);
			}
		}
		
		//免伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.FREE_DAMAGE) != 0)
		{
			// The attacker's FREE_DAMAGE zeroes output after the shield was computed, so a shield
			// can still be granted from a hit that deals nothing.
			damage = 0;
		}
		
		//伤害浮动系数
		UnityEngine.Random.seed=(int)(AppDelegate.curFrame+1);
		// Integer Range excludes its upper bound: Min 0.9 and Max 1.1 give 90..110, so a factor
		// from 0.90 to 1.10.
		float rangeRand = UnityEngine.Random.Range(System.Convert.ToInt32((float)atcAttr.Min * 100), System.Convert.ToInt32((float)atcAttr.Max * 100) + 1) /(float)100;
		damage = Mathf.CeilToInt(damage * rangeRand);
		
		return damage;
	}
	
	/// <summary>
	/// Hero attacking tower: the defense values come straight from tower fields with no defender
	/// buffs. Only attacker-side modifiers, an AI scale and the distance stages apply.
	/// </summary>
	public static float calDamage(HeroAttr atcAttr, TowerAttr defAttr, AttackController atkCtrl)
	{
		int damage = 0;
		HeroBase atkHero = atcAttr.Owner;
		float atkHeroTargetDefDown = 0;
		if(null != atkHero){
			atkHeroTargetDefDown = atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.CUT_TARGET_DEF_PER);
		}

		//物攻
		if(atcAttr.AdDamage > 0)
		{
			int targetAd = (int)defAttr.AdDef;
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				// Same attacker cut as in the hero pipeline: defense 200 with 30 gives 140.
				targetAd = Mathf.CeilToInt(targetAd*(100-atkHeroTargetDefDown)/100);
			}

			//武力强化 暂时没有
			
			if(null != atkHero && atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.SKILL_YANSHENG_EFFECT) !=0 && atkHero.skillVal==2 ){
				targetAd = 0;
			}
			
			int atkPen = (int)atcAttr.getAdPen();
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddAdPenPer));
			// Tower physical defense can also be zeroed by the attacker's skillVal 2 state just
			// above.
			damage+=Formula.calAdDamage((int)atcAttr.Damage,(int)atcAttr.AdDamage,atkPen,targetAd);
		}
		
		//谋攻
		if(atcAttr.ApDamage > 0)
		{
			int targetAp = (int)defAttr.ApDef;
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				targetAp = Mathf.CeilToInt(targetAp*(100-atkHeroTargetDefDown)/100);
			}
			
			int atkPen = (int)atcAttr.getApPen();
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddApPenPer));
			damage+=Formula.calApDamage((int)atcAttr.Damage,(int)atcAttr.ApDamage,atkPen,targetAp);
		}
		
		// For AI-controlled attackers, damage is scaled by aiParam.AtkTower before crit, so crit
		// multiplies the scaled value.
		if(atkCtrl.Owner.aiModel){
			damage = Mathf.CeilToInt(damage * atkCtrl.Owner.aiParam.AtkTower );
		}

		//暴击
		if(atkCtrl.CritVal > 0)
		{
			if(null!=atkHero && null != atkHero.getSkillManager() && !atkCtrl.isSkill){
				int skillCritVal = atkHero.getSkillManager().tryUseMedalSkill((int)Constant.SKILL_TRIGGER_TYPE.ATK_CRIT,null);
				if(skillCritVal>0 && atkCtrl.CritVal<skillCritVal){
					atkCtrl.CritVal = skillCritVal;
				}
			}

			// No defender crit-reduction loop here; only the medal skill can change CritVal.
			damage = Formula.calCtitDamage(damage,defAttr.CritDef,atkCtrl.CritVal);
		}


		
		//增加伤害 经验书和一骑当千技能
		if(null != atkHero && atkHero.buffManager.getBuffEffect(5) != 0)
		{
			damage = Mathf.CeilToInt(atkHero.buffManager.getBuffEffect(5)/100f*damage);
		}
		
		//如果攻击者有勇猛操练
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10015) != 0)
		{
			// Attacker junbeiBuff factor for structures is index 0, shared with the ore overload.
			damage = Mathf.CeilToInt(Constant.junbeiBuff[0]*damage);
		}
		//如果攻击者攻击力增幅
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10032) != 0)
		{
			// Tower hits read buff 10032 as the fraction, not 10031.
			damage = Mathf.CeilToInt(damage*(1+atkHero.buffManager.getBuffEffect(10032)));
		}
		
		//全伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(30004) != 0)
		{
			damage =  Mathf.CeilToInt(damage*2.25f);
		}
		
		//自己处于混乱状态
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10016)!= 0)
		{
			damage = 2*damage;
		}
		
		//如果攻击者处于中毒状态则计算出每颗毒丸对伤害的贡献对应一定的伤害
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10024) != 0)
		{
			damage = Mathf.CeilToInt(atkHero.buffManager.getBuffEffect(10024)/100f*damage);
		}
		
		//如果攻击者处于单挑状态则给2倍伤害
		if(null != atkHero && atkHero.buffManager.getBuffEffect(54) != 0)
		{
			// Buff 54 doubles damage; only this overload checks it.
			damage = Mathf.CeilToInt(2*damage);
		}

		if(null != atkHero && atkHero.isCopy && null != atkHero.myOwnerHero && atkHero.myOwnerHero.skillVal==2){
			damage =  Mathf.CeilToInt(damage*2);
		}

		//万军操练
		if(atkHero.getAttrManager().HeroType == 1)
		{
			if(atkHero.buffManager.getBuffEffect(10047) != 0) // 双倍攻击
			{
				damage*=2;
			}
			if(atkHero.buffManager.getBuffEffect(10048) != 0) // 折半输出
			{
				damage = Mathf.CeilToInt(damage*0.5f);
			}
		}

		//伤害倍率
		if(atkCtrl.DamageMult != 0)
		{
			// Same rule: a DamageMult of 0 is skipped.
			damage = Mathf.CeilToInt(damage*atkCtrl.DamageMult);
		}
		
		//穿透全距离加成
		if(null != atkHero)
		{
			float throughFullDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_SKILL_RANGE);
			if(throughFullDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float value = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				if(value >= 0.01f)
				{
					// Same 0.5-unit stepping and +200% cap as the hero pipeline, measured to the
					// tower owner's position.
					float pef = Mathf.Min(Mathf.FloorToInt(value/0.5f)*throughFullDistance/100,2);
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}
		
		//穿透近距离加成
		if(null != atkHero)
		{
			float throughNearDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_NEAR_RANGE);
			if(throughNearDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float distance = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				if(distance <= 6.6f){
					// Same configured near-range steps, measured to the tower owner's position.
					float pef = Mathf.Min(Mathf.CeilToInt((6.6f-distance)/(BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE].Effect/100))*BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE_VAL].Effect/100,2);
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}
		
		//免伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.FREE_DAMAGE) != 0)
		{
			damage = 0;
		}
		
		//伤害浮动系数
		UnityEngine.Random.seed=(int)(AppDelegate.curFrame+1);
		// The upper bound here is Max*100 + 2, so Min 0.9 and Max 1.1 give 90..111, a factor from
		// 0.90 to 1.11.
		float rangeRand = UnityEngine.Random.Range(System.Convert.ToInt32((float)atcAttr.Min * 100), System.Convert.ToInt32((float)atcAttr.Max * 100) + 2) /(float)100;
		damage = Mathf.CeilToInt(damage * rangeRand);
		
		return damage;
	}
	
	/// <summary>
	/// Tower attacking hero: defender-side buffs only, with the tower's own AdPen/ApPen and no
	/// attacker hero. It has no distance bonus and no random spread.
	/// </summary>
	public static float calDamage(TowerAttr atcAttr, HeroAttr defAttr, AttackController atkCtrl)
	{
		int damage = 0;
		//物攻
		if(atcAttr.AdDamage > 0)
		{
			// Defender buff order matches the hero pipeline: halve on 10026, then the percent
			// buffs, then the cavalry-and-later special adjustments.
			int targetAd = defAttr.getAdDef();
			if(defAttr.Owner.buffManager.getBuffEffect(10026) != 0) // 减防
			{
				targetAd = Mathf.CeilToInt(targetAd*0.5f);
			}
			
			if(defAttr.Owner.buffManager.getBuffEffect(10036) != 0) // 武力强化
			{
				targetAd = Mathf.CeilToInt(targetAd*(1+defAttr.Owner.buffManager.getBuffEffect(10036)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10038) != 0) // 武力弱化
			{
				targetAd = Mathf.CeilToInt(targetAd*(1-defAttr.Owner.buffManager.getBuffEffect(10038)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10042) != 0) // 全防强化
			{
				targetAd = Mathf.CeilToInt(targetAd*(1+defAttr.Owner.buffManager.getBuffEffect(10042)/100f));
			}
			
			//武将特殊
			if(defAttr.HeroType >= protocol.TYPE.CAVALRY)
			{
				if(defAttr.Owner.buffManager.getBuffEffect(10047) != 0) // 双倍减免
				{
					targetAd*=2;
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10048) != 0) // 减半减免
				{
					targetAd = Mathf.CeilToInt(targetAd*0.5f);
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10049) != 0) // 增加减免
				{
					targetAd+=50;
				}
			}
				
			// The tower's penetration is used as stored, with no AddAdPenPer scaling.
			damage+=Formula.calAdDamage((int)atcAttr.Damage,(int)atcAttr.AdDamage,(int)atcAttr.AdPen,targetAd);
		}
		
		//谋攻
		if(atcAttr.ApDamage > 0)
		{
			int targetAp = defAttr.getApDef();
			if(defAttr.Owner.buffManager.getBuffEffect(10026) != 0) // 减防
			{
				targetAp = Mathf.CeilToInt(targetAp*0.5f);
			}
			
			if(defAttr.Owner.buffManager.getBuffEffect(10037) != 0) // 谋略强化
			{
				targetAp = Mathf.CeilToInt(targetAp*(1+defAttr.Owner.buffManager.getBuffEffect(10037)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10039) != 0) // 谋略减弱
			{
				targetAp = Mathf.CeilToInt(targetAp*(1-defAttr.Owner.buffManager.getBuffEffect(10039)/100f));
			}
			if(defAttr.Owner.buffManager.getBuffEffect(10042) != 0) // 全防强化
			{
				targetAp = Mathf.CeilToInt(targetAp*(1+defAttr.Owner.buffManager.getBuffEffect(10042)/100f));
			}
			
			//武将特殊
			if(defAttr.HeroType >= protocol.TYPE.CAVALRY)
			{
				if(defAttr.Owner.buffManager.getBuffEffect(10047) != 0) // 双倍减免
				{
					targetAp*=2;
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10048) != 0) // 减半减免
				{
					targetAp = Mathf.CeilToInt(targetAp*0.5f);
				}
				if(defAttr.Owner.buffManager.getBuffEffect(10049) != 0) // 增加减免
				{
					targetAp+=50;
				}
			}
			damage+=Formula.calApDamage((int)atcAttr.Damage,(int)atcAttr.ApDamage,(int)atcAttr.ApPen,targetAp);
		}
		
		// For AI-controlled defenders, tower damage is scaled by aiParam.DefTower before crit.
		if(defAttr.Owner.aiModel){
			damage = Mathf.CeilToInt(damage * defAttr.Owner.aiParam.DefTower );
		}

		//暴击
		if(atkCtrl.CritVal > 0)
		{
			// Crit uses atkCtrl.CritVal as given, with no medal skill and no reduction buffs.
			damage = Formula.calCtitDamage(damage,defAttr.getCritDef(),atkCtrl.CritVal);
		}
		
		//伤害倍率
		if(atkCtrl.DamageMult != 0)
		{
			// DamageMult applies here before all defender multipliers, unlike the hero pipeline
			// where it comes near the end.
			damage = Mathf.CeilToInt(damage*atkCtrl.DamageMult);
		}
		
		//承受伤害增加
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10005) != 0)
		{
			damage = Mathf.CeilToInt(0.35f*damage);
		}
		//如果被攻击者有勇猛操练
		if(defAttr.Owner.buffManager.getBuffEffect(10015) != 0)
		{
			// The defender's junbeiBuff factor against towers is index 1.
			damage = Mathf.CeilToInt(Constant.junbeiBuff[1]*damage);
		}
		
		//攻击力增幅
		if(defAttr.Owner.buffManager.getBuffEffect(10033) != 0)
		{
			// 10033 is a fraction cut: 0.2 keeps 80 percent.
			damage = Mathf.CeilToInt(damage*(1-defAttr.Owner.buffManager.getBuffEffect(10033)));
		}
		
		//自己处于混乱状态
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10016) != 0)
		{
			// A defender in this state takes half.
			damage = Mathf.CeilToInt(0.5f*damage);
		}
		
		//伤害降低
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(10019) != 0)
		{
			damage = Mathf.CeilToInt(damage*(1-Constant.towerDefBuff));
		}
		
		
		//如果被攻击者有冻结或者眩晕，其他全控制状态则伤害增强
		if(null != defAttr.Owner){
			//根据敌方全控制状态加伤害
			if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.FLOAT_BUFF) != 0 ||
			   defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.REEL_BUFF) != 0){
				if(defAttr.Owner.buffManager.isExistAllControlBuff()){
					if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.FLOAT_BUFF) != 0){
						damage =  Mathf.CeilToInt(2*damage);
					}else if(defAttr.Owner.buffManager.getBuffEffect(Constant.BUFF_TYPE.REEL_BUFF) != 0){
						damage =  Mathf.CeilToInt(damage*BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.REEL_BUFF][(int)Constant.SUB_BUFF_TYPE.REEL_BUFF_DAMAGE].Effect);
					}
				}
			}
		}
		
		//如果被攻击者处于中毒状态则伤害减少
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(78) != 0 && defAttr.Owner.weaponState == 2)
		{
			damage = Mathf.CeilToInt(damage*0.5f);
		}
		
		//如果被攻击处于燃烧状态则伤害减少
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(79) != 0)
		{
			// Buff 79 halves damage on top of any other halving, so 78 with weaponState 2 plus 79
			// gives a quarter.
			damage = Mathf.CeilToInt(damage*0.5f);
		}
		
		//伤害减少
		if(defAttr.Owner != null && defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_PER) != 0){
			// CUT_DAMAGE_PER and CUT_DAMAGE_FROM_OTHER_PER compound as fractions: 0.2 then 0.1
			// keep 0.8 * 0.9 = 72 percent.
			damage = Mathf.CeilToInt((1-defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_PER))*damage);
		}
		
	
		//如果被攻击者有响马影buff，则伤害减少
		if(defAttr.Owner != null && defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_FROM_OTHER_PER) != 0){
			damage =  Mathf.CeilToInt((1-defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.CUT_DAMAGE_FROM_OTHER_PER))*damage);
		}

		//如果被攻击者buff效果：侧面攻击伤害降低，并且其前方有敌人挡住，则伤害降低排在武将bufferManager判断前面
		if(null != defAttr.Owner && defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.LATERAL_ATK_DAMAGE_CUT) != 0){
			// Halves when the attack starts on the side the defender faces away from. With FaceDir
			// 1 the start x is greater than the body's x; with FaceDir -1 it is smaller.
			if((defAttr.Owner.FaceDir == 1 && atkCtrl.StartPos.x > defAttr.Owner.MBody.Pos.x) || (defAttr.Owner.FaceDir == -1 && atkCtrl.StartPos.x < defAttr.Owner.MBody.Pos.x)  ){
				damage =  Mathf.CeilToInt(0.5f * damage);
			}
		}

		//如果被攻击者有责反甲且血量低于60%,每低于10%会使受到伤害降低，木有叠加机制
		if(defAttr.Owner != null && defAttr.Owner.buffManager.getBuffEffect(ConstValue.BUFF_TYPE.BLOOD_LOST_TO_DAMAGE_CUT) != 0){
			// Applies only at 50 percent HP or below and when noBuffTime is 0. Every full 10
			// points under 60 cuts 18 percent: HP 45 gives 1 step (keeps 82 percent), HP 25 gives
			// 3 steps (keeps 46 percent).
			float hpPercent = defAttr.Owner.getAttrManager().getHpPercent();

			if(hpPercent <= 50){// 攻击方有负面效果3 伤害降低
				if(defAttr.Owner.buffManager.noBuffTime == 0){
					float decPercent = Mathf.FloorToInt((60-hpPercent)/10)*0.18f;
					damage =  Mathf.CeilToInt((1-decPercent) * damage);
				}
			}
		}


		//敌方处于认栽状态时,敌方输出降低
		if((float)atcAttr.Owner.attackDownTime>0f){
			damage =  Mathf.CeilToInt((1-(float)atcAttr.Owner.attackDownPer) * damage);
		}


		// Returned without a random spread, so tower hits on heroes are deterministic for given
		// buffs.
		return damage;
	}

	/// <summary>
	/// Hero attacking ore follows the hero-versus-tower path without the AI scale, buff 54 or the
	/// 10032 boost. The ore's fixed defense gets only the attacker's cut and zeroing.
	/// </summary>
	public static float calDamage(HeroAttr atcAttr, OreAttr defAttr, AttackController atkCtrl)
	{
		int damage = 0;
		HeroBase atkHero = atcAttr.Owner;
		float atkHeroTargetDefDown = 0;
		if(null != atkHero){
			atkHeroTargetDefDown = atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.CUT_TARGET_DEF_PER);
		}
		//物攻
		if(atcAttr.AdDamage > 0)
		{
			int targetAd = (int)defAttr.AdDef;
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				targetAd = Mathf.CeilToInt(targetAd*(100-atkHeroTargetDefDown)/100);
			}
			//武力强化 暂时没有没有减防BUFF
			
			//武将特殊 矿只是建筑，这里不涉及 武将兵种类型
			
			if(null != atkHero && atkHero.buffManager.getBuffEffect((int)BUFF_EFFECT_TYPE.SKILL_YANSHENG_EFFECT) !=0 && atkHero.skillVal==2 ){
				targetAd = 0;
			}
				
			int atkPen = (int)atcAttr.getAdPen();
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddAdPenPer));
			// The ore's physical defense is affected only by the attacker's percent cut and the
			// skillVal 2 zeroing.
			damage+=Formula.calAdDamage((int)atcAttr.Damage,(int)atcAttr.AdDamage,atkPen,targetAd);
		}
		
		//谋攻
		if(atcAttr.ApDamage > 0)
		{
			int targetAp = (int)defAttr.ApDef;
			//和护盾处理
			if(atkHeroTargetDefDown>0){
				targetAp = Mathf.CeilToInt(targetAp*(100-atkHeroTargetDefDown)/100);
			}
			//谋略强化 暂时没有
			
			//武将特殊 矿只是建筑，这里不涉及 武将兵种类型
			
			int atkPen = (int)atcAttr.getApPen();
			atkPen = Mathf.FloorToInt(atkPen*(1+atkCtrl.AddApPenPer));
			damage+=Formula.calApDamage((int)atcAttr.Damage,(int)atcAttr.ApDamage,atkPen,targetAp);
		}
		
		//暴击
		if(atkCtrl.CritVal > 0)
		{
			if(null!=atkHero && null != atkHero.getSkillManager() && !atkCtrl.isSkill){
				int skillCritVal = atkHero.getSkillManager().tryUseMedalSkill((int)Constant.SKILL_TRIGGER_TYPE.ATK_CRIT,null);
				if(skillCritVal>0 && atkCtrl.CritVal<skillCritVal){
					atkCtrl.CritVal = skillCritVal;
				}
			}
			// Crit against ore can only be raised by the medal skill; nothing on the ore lowers
			// it.
			damage = Formula.calCtitDamage(damage,defAttr.CritDef,atkCtrl.CritVal);
		}
		
		//增加伤害 经验书和一骑当千技能
		if(null != atkHero && atkHero.buffManager.getBuffEffect(5) != 0)
		{
			damage = Mathf.CeilToInt((atkHero.buffManager.getBuffEffect(5)/100f*damage));
		}
		
		//如果攻击者有勇猛操练
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10015) != 0)
		{
			// Same index 0 junbeiBuff factor as the tower overload.
			damage = Mathf.CeilToInt(Constant.junbeiBuff[0]*damage);
		}
		//如果攻击者处于混乱状态
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10016)!= 0)
		{
			damage = 2*damage;
		}
		
		//全伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(30004) != 0)
		{
			damage =  Mathf.CeilToInt(damage*2.25f);
		}
		
		//如果攻击者处于中毒状态则计算出每颗毒丸对伤害的贡献对应一定的伤害
		if(null != atkHero && atkHero.buffManager.getBuffEffect(10024) != 0)
		{
			damage = Mathf.CeilToInt(atkHero.buffManager.getBuffEffect(10024)/100f*damage);
		}
		
		if(null != atkHero && atkHero.isCopy && null != atkHero.myOwnerHero && atkHero.myOwnerHero.skillVal==2){
			damage =  Mathf.CeilToInt(damage*2);
		}
		
		//万军操练
		if(atkHero.getAttrManager().HeroType == 1)
		{
			// Attacker output buffs for HeroType 1, as in the other hero-attacker overloads.
			if(atkHero.buffManager.getBuffEffect(10047) != 0) // 双倍攻击
			{
				damage*=2;
			}
			if(atkHero.buffManager.getBuffEffect(10048) != 0) // 折半输出
			{
				damage = Mathf.CeilToInt(damage*0.5f);
			}
		}
		
		//伤害倍率
		if(atkCtrl.DamageMult != 0)
		{
			// A DamageMult of 0 is skipped.
			damage = Mathf.CeilToInt(damage*atkCtrl.DamageMult);
		}
		
		
		//穿透全距离加成
		if(null != atkHero)
		{
			float throughFullDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_SKILL_RANGE);
			if(throughFullDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float value = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				if(value >= 0.01f)
				{
					float pef = Mathf.Min(Mathf.FloorToInt(value/0.5f)*throughFullDistance/100,2);
					// Distance steps measured to the ore owner's position, capped at +200%.
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}
		
		//穿透近距离加成
		if(null != atkHero)
		{
			float throughNearDistance = atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.RELEATE_NEAR_RANGE);
			if(throughNearDistance != 0)
			{
				Vector2 skillPos = atkCtrl.StartPos;
				Vector2 posTar = defAttr.Owner.getRPosition();
				float distance = Mathf.Sqrt(Mathf.Pow(posTar.y-skillPos.y,2)+Mathf.Pow(posTar.x-skillPos.x,2));
				if(distance <= 6.6f){
					float pef = Mathf.Min(Mathf.CeilToInt((6.6f-distance)/(BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE].Effect/100))*BaseData.SubBuffBaseMap[(int)Constant.BUFF_TYPE.RELEATE_NEAR_RANGE][(int)Constant.SUB_BUFF_TYPE.NEAR_RANGE_RELEATE_PER_DISTANCE_VAL].Effect/100,2);
					// Near-range steps come from the same configured sub-buffs as the other
					// overloads.
					damage = Mathf.FloorToInt(damage*(1+pef));
				}
			}
		}
		
		//免伤
		if(null != atkHero && atkHero.buffManager.getBuffEffect(Constant.BUFF_TYPE.FREE_DAMAGE) != 0)
		{
			// FREE_DAMAGE on the attacker zeroes output before the spread, so the result stays 0.
			damage = 0;
		}
		
		//伤害浮动系数
		UnityEngine.Random.seed=(int)(AppDelegate.curFrame+1);
		// Same +2 upper bound as the tower overload: the factor runs from Min up to Max + 0.01.
		float rangeRand = UnityEngine.Random.Range(System.Convert.ToInt32((float)atcAttr.Min * 100), System.Convert.ToInt32((float)atcAttr.Max * 100) + 2) /(float)100;
		damage = Mathf.CeilToInt(damage * rangeRand);
		
		return damage;
	}

	/// <summary>
	/// Rolls a crit for one attack and returns 150 on success, otherwise 0. The result is fed as
	/// CritVal into the damage overloads.
	/// </summary>
	public static int calCritVal(HeroAttr attr)
	{
		int critVal = 0;
		int critValTmp = (int)attr.Crit;
		if(attr.Owner.getBuffManager().getBuffEffect(ConstValue.BUFF_TYPE.SPEC_BUFF)!=0){//具有特殊效果BUFF 当前版本是清零自身暴击率，济阴太守buff 魔儿碉橙色魔儿碉特性无敌BUFF
			// SPEC_BUFF's effect is subtracted from the crit rate before the percentage buffs
			// scale it.
			critValTmp -= System.Convert.ToInt32(attr.Owner.getBuffManager().getBuffEffect(ConstValue.BUFF_TYPE.SPEC_BUFF));
		}
		float subBuffEffect = 0f;
		// Fractions from every crit-rate buff in the table are summed, not compounded: crit 20
		// with buffs 0.3 and 0.2 gives floor(20 * 1.5) = 30.
		for(int i=0;i<CommonSkillFactory.AddCritRateBuffTypeTb.Count;i++){
			subBuffEffect += attr.Owner.getBuffManager().getBuffEffect(CommonSkillFactory.AddCritRateBuffTypeTb[i]);
		}
		critValTmp = Mathf.FloorToInt(critValTmp*(1+subBuffEffect));

		// Seeded with curFrame, one less than the seed used for the damage spread, so both rolls
		// are fixed per frame.
		UnityEngine.Random.seed=(int)AppDelegate.curFrame;
		int rand_value = UnityEngine.Random.Range(0,100);
		// The roll is 0..99 and succeeds when it is at or below the rate. A rate of 30 succeeds on
		// 31 of 100 values, a rate of 0 only on a roll of 0, and 99 or more always succeeds.
		if(rand_value <= critValTmp)
		{
			critVal = 150;
		}
		return critVal;
	}
}
