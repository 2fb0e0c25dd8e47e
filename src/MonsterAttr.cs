/*
 * Fills a monster's combat stats from its MonsterBaseVo row and converts rates into the units the
 * inherited HeroAttr fields use. It then adjusts them in a fixed order. Bosses outside
 * SPECIAL_TASK battles get their stats doubled through setAttrMult. Skin 4 then replaces the
 * shooting range, and SPECIAL_TASK battles finally scale movement speed. subHp and addHp keep
 * current HP between zero and the maximum.
 */
using UnityEngine;
using System;

public class MonsterAttr : HeroAttr {
	public MonsterBaseVo monsterBaseVo;
	
	public MonsterAttr() {}
	
	public void init(Monster hc, MonsterBaseVo data) {
		this.owner = hc;
		this.monsterBaseVo = data;
		
		this.Id = data.Id;
		this.Name = data.Name;
		this.AtcType = data.AttType;
		
		this.Damage = data.Att;
		this.AdDamage = data.AdAtt;
		this.ApDamage = data.MagAtt;
		this.AdPen = data.AdPen;
		this.ApPen = data.MagPen;
		this.AdDef = data.AdDef;
		this.ApDef = data.MagDef;
		this.Crit = data.Crit;
		this.CritDef = data.Res;
		this.Accuracy = data.Acc;
		
		// Shots per second become seconds between shots, so ShootSpeed 2 gives a 0.5 s delay;
		// speeds are stored in hundredths, so a speed of 250 becomes 2.5.
		this.ShootDelay = 1.0f / data.ShootSpeed;
		this.RealShootDelay = this.ShootDelay;
		this.BulletSpeed = data.BulletSpeed / 100.0f;
		this.BulletTime = data.BulletTime;
		this.RBulletTime = (float)this.BulletTime;
		
		this.MoveSpeed = data.Speed / 100.0f;
		this.RMoveSpeed = this.MoveSpeed;
		
		this.BulletBox = data.BulletBox;
		this.MaxBulletBox = this.BulletBox;
		this.KreloadTime = data.KreloadTime;
		
		this.Min = data.Min;
		this.Max = data.Max;
		
		this.CurHp = data.Live;
		this.MaxHp = this.CurHp;
		this.RMaxHp = this.MaxHp;
		this.RecoveryHp = data.ReLive;
		
		this.ShootDis = 1.5f;
		
	
		if (hc.isBoss && SingtonMgr.gameManager.BattleType != protocol.BATTLE_TYPE.SPECIAL_TASK) {
			setAttrMult(2.0f);
		}
		
		// This runs after the boss multiplier, so for skin 4 this range replaces the doubled one;
		// a bullet speed of 5 and a bullet time of 2 give a range of 9.
		if (hc.SkinId == 4) {
			ShootDis = (float)this.bulletSpeed * (float)this.bulletTime - 1.0f;
		}
		
		if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK) {
			if (hc.isBoss)
			{
				// RMoveSpeed is taken from the already multiplied MoveSpeed, so it ends at 5
				// times the base for a boss and 4 times for others.
				MoveSpeed = ((float)MoveSpeed) * 5;
				RMoveSpeed = (float)MoveSpeed; 
			}
			else
			{
				MoveSpeed = ((float)MoveSpeed) * 4;
				RMoveSpeed = (float)MoveSpeed;
			}
		}
		
		
	}
	
	/// <summary>
	/// Convert.ToInt32 rounds to the nearest integer with ties going to even, so 15 × 1.5 = 22.5
	/// gives 22. Maximum HP is reset from the rounded current HP, so calling this on a damaged
	/// monster lowers its maximum to what it has left.
	/// </summary>
	public void setAttrMult(float mult) {
		this.Damage = Convert.ToInt32(this.Damage * mult);
		this.AdDamage = Convert.ToInt32(this.AdDamage * mult);
		this.ApDamage = Convert.ToInt32(this.ApDamage * mult);
		this.AdPen = Convert.ToInt32(this.AdPen * mult);
		this.ApPen = Convert.ToInt32(this.ApPen * mult);
		this.AdDef = Convert.ToInt32(this.AdDef * mult);
		this.ApDef = Convert.ToInt32(this.ApDef * mult);
		this.Crit = Convert.ToInt32(this.Crit * mult);
		this.CritDef = Convert.ToInt32(this.CritDef * mult);
		this.Accuracy = Convert.ToInt32(this.Accuracy * mult);
		
		this.CurHp = (float)Convert.ToInt32((float)this.CurHp * mult);
		this.MaxHp = (float)this.CurHp;
		this.RMaxHp = this.MaxHp;
		this.RecoveryHp = Convert.ToInt32(this.RecoveryHp * mult);
		
		this.ShootDis = (float)this.ShootDis * mult;
	}
	
	public override float subHp(float sHp, string atkUid = "")
	{
		// Clamps at zero, so 30 HP hit for 50 ends at 0; the attacker uid is not used.
		CurHp = (float)Mathf.Max((float)curhp - sHp, 0);
		return curhp;
	}
	public override float addHp(float aHp)
	{
		// Clamps at the maximum, so 90 of 100 healed by 30 ends at 100.
		CurHp = (float)Mathf.Min((float)curhp + aHp, (float)maxhp);
		return curhp;
	}
}
