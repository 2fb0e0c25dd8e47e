/*
 * Builds one hero's skill buff. After a 0.3 delay, if the hero is alive, it fires a skin-specific
 * bullet from the hero's position along AttackDeg. Speed, lifetime and damage come from
 * BaseData.SubBuffBaseMap group 50.
 */
using UnityEngine;

public class HuiLiBiaoSkillFactory
{
	public static BuffBase createBuff25 (HeroBase hc_, BuffBaseVo buffData)
	{
		return new BuffBase (buffData) {
			Time = -1,
			DelayTime = 0.3f,
			startFunc = () => {
				if (hc_.Alive) {
 					float startX = hc_.MBody.Pos.x;
					float startY = hc_.MBody.Pos.y;
					float angle = Mathf.Deg2Rad * hc_.AttackDeg;
					string result = "bullet_hlb_skill";
					// Skins 29, 53 and 208 have their own bullet prefabs, and all others use the
					// default.
					if (hc_.SkinId == 29) {
						result = "bullet_hlb_skill_29";
					} else if (hc_.SkinId == 53) {
						result = "bullet_hlb_skill_53";
					} else if (hc_.SkinId == 208) {
						result = "bullet_hlb_skill_208";
					}
					GameObject obj = SingtonMgr.bulletFactory.createBullet (result);
					obj.name = result;
					obj.transform.position = new Vector3 (startX, startY, 0);
					
					//子弹对象
					AttackController atkCtrl = obj.GetComponent<AttackController> ();
					HlbController attackCtrl = atkCtrl as HlbController;
					attackCtrl.setOwner (hc_, true);
					attackCtrl.setVelocity ((float)BaseData.SubBuffBaseMap[50][105002].Effect/100 * Mathf.Cos (angle), (float)BaseData.SubBuffBaseMap[50][105002].Effect/100 * Mathf.Sin (angle));
					attackCtrl.updateDeg (angle);
					attackCtrl.StartPos = new Vector2 (startX, startY);
					attackCtrl.Time = BaseData.SubBuffBaseMap[50][105002].Time;
					attackCtrl.canCrossWall = true;
					// Computed from the hero's attributes at firing time.
					attackCtrl.CritVal = BattleCal.calCritVal (hc_.getAttrManager ());
					attackCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[50][105001].Effect/100;
					// Stores the bullet on the skill manager, when the hero has one.
					if (null != hc_.getSkillManager ()) {
						hc_.getSkillManager ().attackCtrl = attackCtrl;
					}
				}
				return true;
			}
		};
	}
}
