/*
 * Builds this hero skill's projectiles and turns a skill's buff id into the buff objects that
 * carry it out. The three createDPJian2 overloads each spawn one projectile that is rotated around
 * the caster and then steered toward a hero, a tower or an ore; only the target type differs
 * between them. createDPJian3 spawns a short straight shot at a given angle, with a fixed
 * multiplier and no homing. Both projectile paths use the same order: pick a prefab name by skin,
 * create the object, place and rotate it, and set the owner before damage, velocity, time and
 * crit. createSkill looks up the skill's first buff id in BaseData.BuffBaseMap and hands it to a
 * builder in this class or in a per-hero factory. It then may trigger the gold medal skill, logs
 * the cast to the battle report, and returns the collected buffs.
 */
using UnityEngine;
using System.Collections.Generic;

internal partial class SkillFactory {

	/// <summary>
	/// Spawns the homing projectile aimed at a hero. The projectile starts at pos, rotated about
	/// the caster's body centre by the caster's AttackDeg, and flies at speed 25 along that angle.
	/// From then on updateFunc re-aims it at targetHero at speed 15. If targetHero is null,
	/// destroyed or not Alive, the callback changes nothing, so the bullet keeps whatever velocity
	/// it last had.
	/// </summary>
	public static void createDPJian2(HeroBase hc_, Vector2 pos, HeroBase targetHero) {
		// Skins 133 and 216 get their own prefabs; any other SkinId falls back to the 130 prefab.
		// The chosen string is also used as the GameObject's name.
		string name = "bullet_skill2_jcdp_130";
		if (hc_.SkinId == 133) {
			name = "bullet_skill2_jcdp_133";
		} else if (hc_.SkinId == 216) {
			name = "bullet_skill2_jcdp_216";
		}
		// AttackDeg is in degrees, but Mathf.Cos and Mathf.Sin need radians. For example, 90
		// degrees becomes about 1.5708.
		float SM_ChangeAngle = Mathf.PI / 180 * hc_.AttackDeg;
		// The rotation centre is the caster's physics body position, not its transform.
		Vector2 vecCenter = new Vector2(hc_.MBody.Pos.x, hc_.MBody.Pos.y); // 旋转中心
		Vector2 relativePos = new Vector2(0, 0);
		Vector2 vecT = pos;
		// This is a standard 2D rotation of pos about vecCenter: subtract the centre, rotate, then
		// add the centre back. pos is treated as a point laid out as if the hero faced 0 degrees.
		// Example: centre (0,0), pos (1,0) and AttackDeg 90 give x = 1·0 − 0·1 + 0 = 0 and y = 1·1
		// + 0·0 + 0 = 1, so the bullet spawns at (0,1).
		relativePos.x = (vecT.x - vecCenter.x) * Mathf.Cos(SM_ChangeAngle)
			- (vecT.y - vecCenter.y) * Mathf.Sin(SM_ChangeAngle) + vecCenter.x;
		relativePos.y = (vecT.x - vecCenter.x) * Mathf.Sin(SM_ChangeAngle)
			+ (vecT.y - vecCenter.y) * Mathf.Cos(SM_ChangeAngle) + vecCenter.y;
		
		GameObject gameBullet = SingtonMgr.bulletFactory.createBullet(name);
		gameBullet.name = name;
		gameBullet.transform.position = new Vector3(relativePos.x, relativePos.y, 0);
		// Quaternion.Euler takes degrees, so the raw AttackDeg is used here. The velocity and
		// updateDeg use the radian value instead.
		gameBullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
		AttackController ac = gameBullet.GetComponent<AttackController>();
		// The prefab must carry a BulletController, because the result of this as-cast is used
		// below without a null check.
		BulletController bulletCtrl1 = ac as BulletController;
		bulletCtrl1.setOwner (hc_, true);
		// A multiplier of 5 is the fallback for casters that are not a HeroController. A
		// HeroController replaces it with its own JCDPSkillAttackNum.
		bulletCtrl1.DamageMult = 5;
		HeroController hctrl = hc_ as HeroController;
		// Unity's bool conversion on a UnityEngine.Object is false when the reference is null or
		// the object was destroyed, so the as-cast result can be tested directly.
		if (hctrl) {
			bulletCtrl1.DamageMult = hctrl.JCDPSkillAttackNum;
		}
		// Scales the multiplier by the percentage Effect of sub-buff 111902 under SID119. Casting
		// to float before dividing by 100 keeps the fraction. An Effect of 120 turns 5 into 6, and
		// 150 turns 5 into 7.5.
		bulletCtrl1.DamageMult *= (float)BaseData.SubBuffBaseMap[(int)BuffConstants.BuffId.SID119][111902].Effect / 100;
		// Launch speed is 25 along the attack direction. Once the homing callback runs, the speed
		// drops to 15.
		bulletCtrl1.setVelocity(25 * Mathf.Cos(SM_ChangeAngle), 25 * Mathf.Sin(SM_ChangeAngle));
		// updateDeg is given radians here, matching the value the homing callback passes.
		bulletCtrl1.updateDeg(SM_ChangeAngle);
		// StartPos records the unrotated pos argument, not the rotated spawn point written to the
		// transform.
		bulletCtrl1.StartPos = new Vector2(pos.x, pos.y);
		float time = 2.5f;
		
		bulletCtrl1.Time = time;
		// Crit is computed once, at spawn, from the caster's attribute manager, so the value stays
		// fixed for the whole flight.
		bulletCtrl1.CritVal = BattleCal.calCritVal (hc_.getAttrManager ()); // 取得暴击值
		
		// Both intervals are 0.01. The tower and ore overloads set the same two values in the
		// opposite order.
		bulletCtrl1.updateRTime = 0.01f;
		bulletCtrl1.updateTime = 0.01f;
		// The lambda captures targetHero and bulletCtrl1. deltTime is not used, so each call
		// recomputes the heading from scratch with no turn limit: the bullet snaps straight toward
		// the target.
		bulletCtrl1.updateFunc = (float deltTime) => {
			// Checking the Unity object first guards against a destroyed target before Alive is
			// read.
			if (targetHero && targetHero.Alive) {
				Vector2 vec = targetHero.getRPosition();
				Vector2 vecPos = bulletCtrl1.MBody.Pos;
				Vector2 vecNew = vec - vecPos;
				// Vector2.Angle is unsigned (0 to 180), so the sign is restored from whether the
				// target is below the bullet. Example: bullet at (0,0) and target at (1,−1) give
				// 45, which becomes −45 degrees. That is about −0.785 radians, so the velocity is
				// about (10.6, −10.6).
				float incAngle = Vector2.Angle(vecNew, Vector2.right);
				if (vec.y < bulletCtrl1.MBody.Pos.y) {
					incAngle = -incAngle;
				}
				float curAngel = incAngle;
				// Converts the signed degrees to radians for updateDeg and the trig calls.
				float tmpAngle = Mathf.PI / 180 * curAngel;		
				bulletCtrl1.updateDeg(tmpAngle);
				// The homing speed of 15 is lower than the launch speed of 25.
				float RealSpeed = 15;
				bulletCtrl1.setVelocity(RealSpeed * Mathf.Cos(tmpAngle), RealSpeed * Mathf.Sin(tmpAngle));
			}
		};
	}
	/// <summary>
	/// Tower-targeting version of the hero overload above. Spawn, rotation, damage and crit are
	/// computed the same way. Only the target type read by the homing callback differs.
	/// </summary>
	public static void createDPJian2(HeroBase hc_, Vector2 pos, Tower tower) {
		string name = "bullet_skill2_jcdp_130";
		if (hc_.SkinId == 133) {
			name = "bullet_skill2_jcdp_133";
		} else if (hc_.SkinId == 216) {
			name = "bullet_skill2_jcdp_216";
		}
		// Same degree-to-radian conversion as in the hero overload; AttackDeg 180 gives π, so the
		// launch velocity is (−25, 0).
		float SM_ChangeAngle = Mathf.PI / 180 * hc_.AttackDeg;
		Vector2 vecCenter = new Vector2(hc_.MBody.Pos.x, hc_.MBody.Pos.y); // 旋转中心
		Vector2 relativePos = new Vector2(0, 0);
		Vector2 vecT = pos;
		relativePos.x = (vecT.x - vecCenter.x) * Mathf.Cos(SM_ChangeAngle)
			- (vecT.y - vecCenter.y) * Mathf.Sin(SM_ChangeAngle) + vecCenter.x;
		relativePos.y = (vecT.x - vecCenter.x) * Mathf.Sin(SM_ChangeAngle)
			+ (vecT.y - vecCenter.y) * Mathf.Cos(SM_ChangeAngle) + vecCenter.y;
		
		GameObject gameBullet = SingtonMgr.bulletFactory.createBullet(name);
		gameBullet.name = name;
		gameBullet.transform.position = new Vector3(relativePos.x, relativePos.y, 0);
		gameBullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
		AttackController ac = gameBullet.GetComponent<AttackController>();
		BulletController bulletCtrl1 = ac as BulletController;
		bulletCtrl1.setOwner (hc_, true);
		bulletCtrl1.DamageMult = 5;
		HeroController hctrl = hc_ as HeroController;
		if (hctrl) {
			bulletCtrl1.DamageMult = hctrl.JCDPSkillAttackNum;
		}
		// Same SID119 sub-buff percentage scaling of the multiplier as in the hero overload.
		bulletCtrl1.DamageMult *= (float)BaseData.SubBuffBaseMap[(int)BuffConstants.BuffId.SID119][111902].Effect / 100;
		bulletCtrl1.setVelocity(25 * Mathf.Cos(SM_ChangeAngle), 25 * Mathf.Sin(SM_ChangeAngle));
		bulletCtrl1.updateDeg(SM_ChangeAngle);
		bulletCtrl1.StartPos = new Vector2(pos.x, pos.y);
		float time = 2.5f;
		
		bulletCtrl1.Time = time;
		bulletCtrl1.CritVal = BattleCal.calCritVal (hc_.getAttrManager ()); // 取得暴击值
		bulletCtrl1.updateTime = 0.01f;
		bulletCtrl1.updateRTime = 0.01f;
		// Re-aims at the tower each call while it exists and is Alive. Otherwise the last velocity
		// is kept.
		bulletCtrl1.updateFunc = (float deltTime) => {
			if (tower && tower.Alive) {
				Vector2 vec = tower.getRPosition();
				Vector2 vecPos = bulletCtrl1.MBody.Pos;
				Vector2 vecNew = vec - vecPos;
				// Unsigned angle made signed by the y comparison below. A tower straight above the
				// bullet gives 90, which stays positive.
				float incAngle = Vector2.Angle(vecNew, Vector2.right);
				if (vec.y < bulletCtrl1.MBody.Pos.y) {
					incAngle = -incAngle;
				}
				float curAngel = incAngle;
				float tmpAngle = Mathf.PI / 180 * curAngel;		
				bulletCtrl1.updateDeg(tmpAngle);
				float RealSpeed = 15;
				bulletCtrl1.setVelocity(RealSpeed * Mathf.Cos(tmpAngle), RealSpeed * Mathf.Sin(tmpAngle));
			}
		};
	}
	/// <summary>
	/// Ore-targeting version of the same projectile. It differs from the hero and tower overloads
	/// only in the object the homing callback tracks.
	/// </summary>
	public static void createDPJian2(HeroBase hc_, Vector2 pos, Ore ore) {
		string name = "bullet_skill2_jcdp_130";
		if (hc_.SkinId == 133) {
			name = "bullet_skill2_jcdp_133";
		} else if (hc_.SkinId == 216) {
			name = "bullet_skill2_jcdp_216";
		}
		float SM_ChangeAngle = Mathf.PI / 180 * hc_.AttackDeg;
		
		Vector2 vecCenter = new Vector2(hc_.MBody.Pos.x, hc_.MBody.Pos.y); // 旋转中心
		Vector2 relativePos = new Vector2(0, 0);
		Vector2 vecT = pos;
		relativePos.x = (vecT.x - vecCenter.x) * Mathf.Cos(SM_ChangeAngle)
			- (vecT.y - vecCenter.y) * Mathf.Sin(SM_ChangeAngle) + vecCenter.x;
		relativePos.y = (vecT.x - vecCenter.x) * Mathf.Sin(SM_ChangeAngle)
			+ (vecT.y - vecCenter.y) * Mathf.Cos(SM_ChangeAngle) + vecCenter.y;
		
		GameObject gameBullet = SingtonMgr.bulletFactory.createBullet(name);
		gameBullet.name = name;
		gameBullet.transform.position = new Vector3(relativePos.x, relativePos.y, 0);
		gameBullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, hc_.AttackDeg));
		AttackController ac = gameBullet.GetComponent<AttackController>();
		BulletController bulletCtrl1 = ac as BulletController;
		bulletCtrl1.setOwner (hc_, true);
		bulletCtrl1.DamageMult = 5;
		HeroController hctrl = hc_ as HeroController;
		if (hctrl) {
			bulletCtrl1.DamageMult = hctrl.JCDPSkillAttackNum;
		}
		// Same percentage scaling from the SID119 sub-buff 111902 entry.
		bulletCtrl1.DamageMult *= (float)BaseData.SubBuffBaseMap[(int)BuffConstants.BuffId.SID119][111902].Effect / 100;
		bulletCtrl1.setVelocity(25 * Mathf.Cos(SM_ChangeAngle), 25 * Mathf.Sin(SM_ChangeAngle));
		bulletCtrl1.updateDeg(SM_ChangeAngle);
		bulletCtrl1.StartPos = new Vector2(pos.x, pos.y);
		float time = 2.5f;
		
		bulletCtrl1.Time = time;
		bulletCtrl1.CritVal = BattleCal.calCritVal (hc_.getAttrManager ()); // 取得暴击值
		bulletCtrl1.updateTime = 0.01f;
		bulletCtrl1.updateRTime = 0.01f;
		// Steers toward the ore while it exists and is Alive. Once it is gone, the bullet keeps
		// its last velocity.
		bulletCtrl1.updateFunc = (float deltTime) => {
			if (ore && ore.Alive) {
				Vector2 vec = ore.getRPosition();
				Vector2 vecPos = bulletCtrl1.MBody.Pos;
				Vector2 vecNew = vec - vecPos;
				// Same sign recovery as the other overloads. A target at equal height and to the
				// left gives 180 degrees.
				float incAngle = Vector2.Angle(vecNew, Vector2.right);
				if (vec.y < bulletCtrl1.MBody.Pos.y) {
					incAngle = -incAngle;
				}
				float curAngel = incAngle;
				float tmpAngle = Mathf.PI / 180 * curAngel;		
				bulletCtrl1.updateDeg(tmpAngle);
				float RealSpeed = 15;
				bulletCtrl1.setVelocity(RealSpeed * Mathf.Cos(tmpAngle), RealSpeed * Mathf.Sin(tmpAngle));
			}
		};
	}
	
	/// <summary>
	/// Spawns a straight, non-homing projectile at pos, facing ang degrees, without rotating it
	/// around the caster. It uses the bullet_skill prefab family rather than bullet_skill2, a
	/// multiplier of 1.8, speed 25 and a Time of 0.5.
	/// </summary>
	public static void createDPJian3(HeroBase hc_, Vector2 pos, float ang) {
		// Skin selection mirrors createDPJian2: 133 and 216 have their own prefabs, and anything
		// else uses 130.
		string name = "bullet_skill_jcdp_130";
		if (hc_.SkinId == 133) {
			name = "bullet_skill_jcdp_133";
		} else if (hc_.SkinId == 216) {
			name = "bullet_skill_jcdp_216";
		}
		float SM_ChangeAngle = Mathf.PI / 180 * ang;
		
		GameObject gameBullet = SingtonMgr.bulletFactory.createBullet(name);
		gameBullet.name = name;
		gameBullet.transform.position = new Vector3(pos.x, pos.y, 0);
		// Dividing by π/180 converts back to degrees, giving ang again up to float rounding.
		gameBullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, SM_ChangeAngle / (Mathf.PI / 180)));
		AttackController ac = gameBullet.GetComponent<AttackController>();
		BulletController bulletCtrl1 = ac as BulletController;
		bulletCtrl1.setOwner (hc_, true);
		// isSkill is set to false here, whereas createDPJian2 never sets it.
		bulletCtrl1.isSkill = false;
		// The fixed 1.8 gets none of the HeroController or SID119 scaling that createDPJian2
		// applies.
		bulletCtrl1.DamageMult = 1.8f;
		bulletCtrl1.setVelocity(25 * Mathf.Cos(SM_ChangeAngle), 25 * Mathf.Sin(SM_ChangeAngle));
		bulletCtrl1.updateDeg(SM_ChangeAngle);
		bulletCtrl1.StartPos = new Vector2(pos.x, pos.y);
		// This Time of 0.5 is a fifth of the 2.5 used by the homing shots.
		float time = 0.5f;
		
		bulletCtrl1.Time = time;
		// Written through ac, which is the same object as bulletCtrl1.
		ac.CritVal = BattleCal.calCritVal (hc_.getAttrManager ()); // 取得暴击值
	}
	/// <summary>
	/// Builds the buffs for a cast of skill_ by hc_, routing on skill_.Buff1. Most cases add one
	/// buff; SID5 adds two. Any id without a case goes to createCommon. Afterwards it may fire the
	/// gold medal skill and always adds a battle report entry before returning the list.
	/// </summary>
	public static List<BuffBase> createSkill(SkillBase skill_, HeroBase hc_) {
		List<BuffBase> buffList = new List<BuffBase>();
		buffList.Clear();
		// The table lookup runs before the switch, so it happens for every id. That includes ids
		// whose builder ignores buffBaseVo and takes a fresh BuffParam instead.
		BuffBaseVo buffBaseVo = BaseData.BuffBaseMap[skill_.Buff1];
		BuffBase buff;
		// Ids are compared as ints cast from BuffConstants.BuffId. Ids grouped by fall-through
		// (for example SID2131 to SID2134) share one builder. Each still passes its own buffBaseVo
		// row, so differences between tiers come from the table.
		switch (skill_.Buff1) {
		case (int)BuffConstants.BuffId.SID4: // 国王技能
			buff = createBuff4(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID5: // 鼠标技能
			// Some ids build here in SkillFactory and others in a per-hero factory class. The only
			// link between an id and its factory is this case.
			buff = SniperGunSkillFactory.createBuff5(hc_, buffBaseVo);
			buffList.Add(buff);
			// SID5 is the only case that adds a second buff. A crit buff built from a fixed
			// BuffParam is appended after the main buff, so callers can get two entries.
			BuffBase buff5Crit = SniperGunSkillFactory.createCritBuff(new BuffParam(10001, -1, -1, 0), hc_);
			buffList.Add(buff5Crit);
			break;
		case  (int)BuffConstants.BuffId.SID6: // 步枪技能
			buff = RifleGunSkillFactory.createBuff6(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID8: // 霰弹枪技能
			buff = ShotGunSkillFactory.createBuff8(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID7: // 梵志技能
			buff = createBuff7(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID9: // 孙悦技能
			buff = HHZSSkillFactory.createBuff9(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID11: // 飞天技能
			buff = createBuff11(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID13: // 赤兔技能
			buff = createBuff13(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID15: // 将尉技能
			buff = JiangWeiSkillFactory.createBuff15(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID17: // 蜘蛛技能
			buff = createBuff17(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID19: // 扔掷技能
			buff = NinjaYuanSkillFactory.createBuff19(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID21: // 威猛战神技能
			buff = WeiLaiZSSkillFactory.createBuff21(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID23: // 暗营刺客技能
			buff = AnYingCKSkillFactory.createBuff23(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID25: // 灰狸镖技能
			buff = HuiLiBiaoSkillFactory.createBuff25(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID27: // 武圣技能
			buff = createBuff27(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID29: // 倚天技能
			buff = createBuff29(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID31: // 蛮牛技能
			buff = createBuff31(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID33: // 虬扶技能
			// The original comment says this passive needs no extra buff, yet its result is still
			// added to the list like every other case.
			buff = createBuff33(hc_, buffBaseVo); // 虬扶技能是被动技能，不需要另外加buff
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID34: // 兽化技能
			buff = createBuff34(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID35: // 四方技能
			buff = createBuff35(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID36: // 恶鬼技能
			// This builder takes a default BuffParam, hc_ as both the caster and the target
			// arguments, and 0 as the last argument. buffBaseVo is not passed, and the later cases
			// of this form follow the same pattern.
			buff = createEZBeSkill(new BuffParam(), hc_, hc_, 0.0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID37: // 天狗技能
			buff = TGSkillFactory.createBuff37(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID39: // 麦芒技能
			buff = MaiChongSkillFactory.createBuff39(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID41: // 红莲技能
			buff = createBuff41(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID43: // 黄忠技能
			buff = FeiJiSkillFactory.createBuff43(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID44: // 庸斋技能
			buff = FeiJiSkillFactory.createBuff44(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID45: // 玲珑技能
			buff = createBuff45(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID47: // 金血技能
			buff = createBuff47(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID49:
			buff = createBuff49(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID51: // 张飞技能
			buff = ZhangFeiSkillFactory.createBuff51(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID53: // 水妖技能
			buff = LongNvSkillFactory.createBuff53(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID55:
			buff = createBuff55(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID57: // 悟空技能
			// Same default-BuffParam call form as SID36, routed to the Wukong factory.
			buff = WukongSkillFactory.createWuKongSkillBuff(new BuffParam(), hc_, hc_, 0.0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID59: // 齐白石技能及judge
			// SID59 and SID60 are separate ids with separate builders in the same factory. One is
			// the skill and the other is its shield buff.
			buff = QBTSkillFactory.createBuff59(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID60: // 齐白石护盾buff
			buff = QBTSkillFactory.createBuff60(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID61: // 秦始皇技能
			buff = QPSSkillFactory.createBuff61(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID63: // 嫦娥技能
			buff = createBuff63(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID65: // 魇技能
			buff = JXSkillFactory.createBuff65(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID67: // 强袭技能
			buff = createBuff67(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID69: // 精灵技能
			buff = createBuff69(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID71: // 钢蛋技能
			buff = createBuff71(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID73: // 刀魂技能
			buff = createDLSkillBuff(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID75: // 关羽大招
			buff = GZZSkillFactory.createBuff75(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID77: // 吕布技能
			buff = createBuff77(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID79: // 刺客 技能
			buff = createDCZJSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		// Active and passive ids for a hero come in adjacent pairs, such as SID79 and SID80. Each
		// is routed on its own, so a cast returns only the buff for the id it was given.
		case (int)BuffConstants.BuffId.SID80: // 刺客 被动技能
			buff = createDCZJBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID81: // 逼舍
			buff = BQSNSkillFactory.createBuff81(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID83: // 南蛮
			buff = createBuff83(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID84: // 太史慈技能
			buff = createBuff84(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID85: // 计都
			buff = JTBSkillFactory.createBuff85(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID86: // 计都技能的召唤的怪物
			buff = JTBSkillFactory.createBuff86(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		// The existing label here is the builder's name itself.
		case (int)BuffConstants.BuffId.SID87: // createLvBuSkillBuff
			buff = LvBuSkillFactory.createLvBuSkillBuff(new BuffParam(), hc_, hc_, 0.0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID89:
			buff = createBuff89(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID91: // 夏侯玄森技能
			buff = LXSSkillFactory.createLXSSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID92: // 夏侯玄森技能被动
			buff = LXSSkillFactory.createLXSSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID93: // 渡劫
			// SID93 builds the skill buff for the same hero family whose projectiles are the
			// createDPJian methods above.
			buff = createJCDPSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID94:
			buff = createBuff94(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID95: // 特斯拉
			buff = TSSkillFactory.createTSSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
		case (int)BuffConstants.BuffId.SID97: // 憨憨
			buff = XHDDJSkillFactory.createXHDDJBeforeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
        case (int)BuffConstants.BuffId.SID98: // 冰箱
			buff = XHDDJSkillFactory.createXHDDJBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
        case (int)BuffConstants.BuffId.SID99: // 逍遥
            buff = BPLLSkillFactory.createBPLLSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
		case (int)BuffConstants.BuffId.SID101: // 蔺蔻珊
			buff = LQSSkillFactory.createLQSSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
		case (int)BuffConstants.BuffId.SID103: // 吐泡泡
			buff = TPYSSkillFactory.createBuff103(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID105: // 赵子龙
			buff = QSSkillFactory.createQSSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID107: // 卞夫人
			buff = SHDSSkillFactory.createSHDSSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
		case (int)BuffConstants.BuffId.SID108: // 卞夫人被动
			buff = SHDSSkillFactory.createSHDSBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
	        break;
		case (int)BuffConstants.BuffId.SID111: // 天使
			buff = AngelSkillFactory.createAngelSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID112: // 天使 被动
			buff = AngelSkillFactory.createAngelSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID122: // 萨满 技能
			buff = SailmasterSkillFactory.createSailmasterSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID123: // 萨满被动技能
			buff = SailmasterSkillFactory.createSailmasterBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID124: // 南椿六 技能
			buff = MonkSkillFactory.createMonkSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID125: // 南椿六被动技能
			buff = MonkSkillFactory.createMonkBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID130: // 孤月 技能
			buff = ZhaoYunSkillFactory.createZhaoYunSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID131: // 孤月 被动技能
			buff = ZhaoYunSkillFactory.createZhaoYunBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID136: // 冰猎 技能
			buff = IceHunterSkillFactory.createIceHunterSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID137: // 冰猎 被动技能
			buff = IceHunterSkillFactory.createIceHunterSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID138: //  海上猎人——矶田成政 技能
			buff = SeaSoldierSkillFactory.creataSeasoldierSkillBuff(new BuffParam(), hc_, hc_, 0.0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID140: // 野狗  技能
			buff = WolvesDockillFactory.createWolvesDocSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID141: // 野狗 被动技能
			buff = WolvesDockillFactory.createWolvesDocBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID150: // 诸葛和墨子 技能
			// SID150 and SID152 are routed to createGuanYuSkillBuff and createGuanYuSkillBeBuff
			// respectively; that mapping is held only here.
			buff = createGuanYuSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID152: // 诸葛和墨子 被动
			buff = createGuanYuSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID153: // 韩梅梅 技能
			buff = HMZQSkillFactory.createHMZQSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID154: // 韩梅梅 被动
			buff = HMZQSkillFactory.createHMZQSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID155: // 姜子牙 技能
			buff = JiangZiyaSkillFactory.createJiangZiyaSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID156: // 姜子牙  被动
			buff = JiangZiyaSkillFactory.createJiangZiyaBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID157: // 花木兰 技能
			buff = HuaMulanSkillFactory.createHuaMulanSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID158: // 花木兰 被动
			buff = HuaMulanSkillFactory.createHuaMulanBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID159: // 三太子技能
			buff = ThirdDragonPrinceSkillFactory.createThirdDragonPrinceSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID160: // 三太子被动
			buff = ThirdDragonPrinceSkillFactory.createThirdDragonPrinceSkillBeBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID161: // 周瑜技能
			buff = ZhouYuSkillFactory.createZhouYuSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID162: // 周瑜被动
			buff = ZhouYuSkillFactory.createZhouYuBeSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID163: // 吉吉 技能
			buff = DaJikillFactory.createDajiSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID165: // 诗仙 技能
			buff = LiBaiSkillFactory.createLiBaiSkillBuff(new BuffParam(), hc_, hc_, 0f);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID166: // 诗仙被动
			buff = LiBaiSkillFactory.createLiBaiBeSkillBuff(new BuffParam(), hc_, hc_, 0.0f);
			buffList.Add(buff);
			break;
		// Tiered skills: all four cherry-blossom tier ids run the same builder with their own
		// table row.
		case (int)BuffConstants.BuffId.SID2131: // 樱花-1阶技能
		case (int)BuffConstants.BuffId.SID2132: // 樱花-2阶技能
		case (int)BuffConstants.BuffId.SID2133: // 樱花-3阶技能
		case (int)BuffConstants.BuffId.SID2134: // 樱花-4阶技能
			buff = createBuff2130(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2141: // 凤凰-1阶技能
		case (int)BuffConstants.BuffId.SID2142: // 凤凰-2阶技能
		case (int)BuffConstants.BuffId.SID2143: // 凤凰-3阶技能
			buff = createBuff2140(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2151: // 戹阳-1阶技能
		case (int)BuffConstants.BuffId.SID2152: // 戹阳-2阶技能
		case (int)BuffConstants.BuffId.SID2153: // 戹阳-3阶技能
			buff = createBuff2150(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2161: // 雷神-1阶技能
		case (int)BuffConstants.BuffId.SID2162: // 雷神-2阶技能
			buff = createBuff2160(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		// For these five-tier groups the numbering starts at tier 0, so the ids end in 1 to 5 but
		// map to tiers 0 to 4.
		case (int)BuffConstants.BuffId.SID2211: // 络新妇-0阶技能
		case (int)BuffConstants.BuffId.SID2212: // 络新妇-1阶技能
		case (int)BuffConstants.BuffId.SID2213: // 络新妇-2阶技能
		case (int)BuffConstants.BuffId.SID2214: // 络新妇-3阶技能
		case (int)BuffConstants.BuffId.SID2215: // 络新妇-4阶技能
			buff = createBuff2210(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2221: // 五月雨-0阶技能
		case (int)BuffConstants.BuffId.SID2222: // 五月雨-1阶技能
		case (int)BuffConstants.BuffId.SID2223: // 五月雨-2阶技能
		case (int)BuffConstants.BuffId.SID2224: // 五月雨-3阶技能
		case (int)BuffConstants.BuffId.SID2225: // 五月雨-4阶技能
			buff = createBuff2220(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2241: // 贝尔塔卡-1阶技能
		case (int)BuffConstants.BuffId.SID2242: // 贝尔塔卡-2阶技能
		case (int)BuffConstants.BuffId.SID2243: // 贝尔塔卡-3阶技能
			buff = createBuff2240(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2251: // 喜儿-1阶技能
		case (int)BuffConstants.BuffId.SID2252: // 喜儿-2阶技能
		case (int)BuffConstants.BuffId.SID2253: // 喜儿-3阶技能
			buff = createBuff2250(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2261: // 艾伯特-1阶技能
		case (int)BuffConstants.BuffId.SID2262: // 艾伯特-2阶技能
			buff = createBuff2260(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2311: // 秦良玉-0阶技能
		case (int)BuffConstants.BuffId.SID2312: // 秦良玉-1阶技能
		case (int)BuffConstants.BuffId.SID2313: // 秦良玉-2阶技能
		case (int)BuffConstants.BuffId.SID2314: // 秦良玉-3阶技能
		case (int)BuffConstants.BuffId.SID2315: // 秦良玉-4阶技能
			buff = createBuff2310(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2331: // 毕方-1阶技能
		case (int)BuffConstants.BuffId.SID2332: // 毕方-2阶技能
		case (int)BuffConstants.BuffId.SID2333: // 毕方-3阶技能
		case (int)BuffConstants.BuffId.SID2334: // 毕方-4阶技能
			buff = createBuff2330(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2341: // 尼尔斯-1阶技能
		case (int)BuffConstants.BuffId.SID2342: // 尼尔斯-2阶技能
		case (int)BuffConstants.BuffId.SID2343: // 尼尔斯-3阶技能
			buff = createBuff2340(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2351: // 巫-1阶技能
		case (int)BuffConstants.BuffId.SID2352: // 巫-2阶技能
		case (int)BuffConstants.BuffId.SID2353: // 巫-3阶技能
			buff = createBuff2350(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2361: // 刘北魏-1阶技能
		case (int)BuffConstants.BuffId.SID2362: // 刘北魏-2阶技能
			buff = createBuff2360(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2411: // 猴潮-0阶技能
		case (int)BuffConstants.BuffId.SID2412: // 猴潮-1阶技能
		case (int)BuffConstants.BuffId.SID2413: // 猴潮-2阶技能
		case (int)BuffConstants.BuffId.SID2414: // 猴潮-3阶技能
		case (int)BuffConstants.BuffId.SID2415: // 猴潮-4阶技能
			buff = createBuff2410(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2421: // 巴风特-0阶技能
		case (int)BuffConstants.BuffId.SID2422: // 巴风特-1阶技能
		case (int)BuffConstants.BuffId.SID2423: // 巴风特-2阶技能
		case (int)BuffConstants.BuffId.SID2424: // 巴风特-3阶技能
		case (int)BuffConstants.BuffId.SID2425: // 巴风特-4阶技能
			buff = createBuff2420(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2431: // 希尔德-1阶技能
		case (int)BuffConstants.BuffId.SID2432: // 希尔德-2阶技能
		case (int)BuffConstants.BuffId.SID2433: // 希尔德-3阶技能
		case (int)BuffConstants.BuffId.SID2434: // 希尔德-4阶技能
			buff = createBuff2430(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2441: // 赫提亚-1阶技能
		case (int)BuffConstants.BuffId.SID2442: // 赫提亚-2阶技能
		case (int)BuffConstants.BuffId.SID2443: // 赫提亚-3阶技能
			buff = createBuff2440(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2451: // 哈尔彭-1阶技能
		case (int)BuffConstants.BuffId.SID2452: // 哈尔彭-2阶技能
		case (int)BuffConstants.BuffId.SID2453: // 哈尔彭-3阶技能
			buff = createBuff2450(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2461: // 何塞曼-1阶技能
		case (int)BuffConstants.BuffId.SID2462: // 何塞曼-2阶技能
			buff = createBuff2460(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2511: // 宙斯-0阶技能
		case (int)BuffConstants.BuffId.SID2512: // 宙斯-1阶技能
		case (int)BuffConstants.BuffId.SID2513: // 宙斯-2阶技能
		case (int)BuffConstants.BuffId.SID2514: // 宙斯-3阶技能
		case (int)BuffConstants.BuffId.SID2515: // 宙斯-4阶技能
			buff = createBuff2510(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2521: // 马尔斯-0阶技能
		case (int)BuffConstants.BuffId.SID2522: // 马尔斯-1阶技能
		case (int)BuffConstants.BuffId.SID2523: // 马尔斯-2阶技能
		case (int)BuffConstants.BuffId.SID2524: // 马尔斯-3阶技能
		case (int)BuffConstants.BuffId.SID2525: // 马尔斯-4阶技能
			buff = createBuff2520(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2531: // 啼魇-1阶技能
		case (int)BuffConstants.BuffId.SID2532: // 啼魇-2阶技能
		case (int)BuffConstants.BuffId.SID2533: // 啼魇-3阶技能
		case (int)BuffConstants.BuffId.SID2534: // 啼魇-4阶技能
			buff = createBuff2530(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2541: // 查尔斯-1阶技能
		case (int)BuffConstants.BuffId.SID2542: // 查尔斯-2阶技能
		case (int)BuffConstants.BuffId.SID2543: // 查尔斯-3阶技能
			buff = createBuff2540(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2551: // 墨斗-1阶技能
		case (int)BuffConstants.BuffId.SID2552: // 墨斗-2阶技能
		case (int)BuffConstants.BuffId.SID2553: // 墨斗-3阶技能
			buff = createBuff2550(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		case (int)BuffConstants.BuffId.SID2561: // 迪厄斯-1阶技能
		case (int)BuffConstants.BuffId.SID2562: // 迪厄斯-2阶技能
			buff = createBuff2560(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		// Any id not matched above, including unlisted ones, gets a generic buff from createCommon
		// instead of throwing.
		default:
			buff = createCommon(hc_, buffBaseVo);
			buffList.Add(buff);
			break;
		}
		// The medal step runs after the switch, whichever case ran, and only for skills whose
		// SubType is MedalSkill. It passes the GOLD medal value and a null second argument.
		if (skill_.SubType == (int)BuffConstants.AttType.MedalSkill) { // 是勋章技能的话，则取得2技能青铜，黄金的勋章加成buff
			// Heroes without a skill manager skip the medal step.
			if (hc_.getSkillManager() != null) {
				hc_.getSkillManager().tryUseMedalSkill((int)BuffConstants.StarMedal.GOLD, null);
			}
		}
		// Every cast is logged under the caster's Uid, with the text "Skill :" followed by the
		// skill id; id 1001 gives "Skill :1001". The entry is written only after every buff has
		// been built.
		SingtonMgr.gameManager.battleReport.addReport(hc_.Uid, "Skill :" + skill_.Id);
		// The list is handed back to the caller.
		return buffList;
	}
}
