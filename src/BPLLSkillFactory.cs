/*
 * Builds the BPLL hero's three-step skill as buff objects, driven by toHero.UseSkillStep. The
 * first two calls each produce a forward dash that hits and drags enemies. The third grants attack
 * speed and lifesteal-style buffs, then roots the hero while timed blasts fire at nearby enemies.
 * Both kinds of buff lock the hero in place with zero gravity until their endFunc restores
 * movement. Tuning values come from BaseData.SubBuffBaseMap[125] and [126].
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class BPLLSkillFactory {

	public BPLLSkillFactory () {

	}
	public static BuffBase createBPLLSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		// Steps 0 and 1 both dash. The step is incremented before the builder is called, so the
		// builder sees 1 or 2 and picks table entry 112507 or 112508.
		if (toHero.UseSkillStep == 0 || toHero.UseSkillStep == 1) {
			toHero.getSkillManager().resetSkillTime(false,1);
			toHero.UseSkillStep++;
			return createBPLLSkillStage1Or2Buff(buffParam,toHero,fromHero);
		} else {
			// Effect is halved before the percent conversion, so an Effect of 30 becomes 0.15, for
			// 10 seconds.
			toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddAttackSpeedBuff(new BuffParam(112601,(float)BaseData.SubBuffBaseMap [126] [112601].Effect/2/100f,10f),toHero,toHero));
			toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerByNormalAtkBuff(new BuffParam(112602,(float)BaseData.SubBuffBaseMap [126] [112602].Effect/100f,10f),toHero,toHero));
			toHero.UseSkillStep = 0;
			return createBPLLSkillStage3Buff(buffParam,toHero,fromHero);
		}
	}


	public static BuffBase createBPLLSkillStage1Or2Buff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		buffBase.Type = (int)BuffType.OnBPLLSkillBuff1Or2;
		buffBase.Time = toHero.UseSkillStep == 1?BaseData.SubBuffBaseMap [125] [112507].Time:BaseData.SubBuffBaseMap [125] [112508].Time;
		float speed = (float)(toHero.UseSkillStep == 1?BaseData.SubBuffBaseMap [125] [112507].Effect:BaseData.SubBuffBaseMap [125] [112508].Effect);
		toHero.Stop=true;
		toHero.setGravitySacel(0);
		toHero.SetAnimation("rifleshoot2_1",false,3);
		// Damage and control immunity lasts the whole dash.
		toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(112596,1f,(float)buffBase.Time),fromHero,fromHero));
		buffBase.startFunc = delegate() {
			// The tiny upward velocity sits alongside the zeroed gravity for the dash.
			toHero.setVelocity(new UnityEngine.Vector2(toHero.FaceDir*speed,0.001f));
			UnityEngine.GameObject atkObj = new UnityEngine.GameObject();
			// The hitbox sits 1 unit in front of the hero along FaceDir.
			atkObj.transform.position=new UnityEngine.Vector2(toHero.getRPositionX()+toHero.FaceDir*1f,toHero.getRPositionY());
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject(atkObj,false);
			// Its lifetime is 0.017 shorter than the buff, so it expires just before the buff
			// ends.
			objCtrl.Time = (float)buffBase.Time-0.017f;
			// Each update follows the hero's x only; y stays where the dash began.
			objCtrl.updateFunc=delegate(float deltime) {
				UnityEngine.Vector2 tmpPos = objCtrl.MBody.Pos;
				tmpPos.x=toHero.getRPositionX()+toHero.FaceDir*1f;
				objCtrl.MBody.Pos=tmpPos;
			};
			PhysicsBody mBody = PhysicsWorld.Instance.createBody();
			mBody.MGameObject=atkObj;
			mBody.EventDispter=objCtrl;
			mBody.GravitySacel=0;
			mBody.IsStatic=false;
			mBody.Pos=new UnityEngine.Vector2(atkObj.transform.position.x,atkObj.transform.position.y);
			ShapeInfo newSInfo = new ShapeInfo();
			newSInfo.type=ShapeType.Rect;
			newSInfo.isTrigger=true;
			newSInfo.width=2f;newSInfo.height=2.5f;
			newSInfo.categoryBit=Constant.SensorBit;
			newSInfo.maskBit=Constant.HeroBit;
			mBody.createShape(newSInfo);
			objCtrl.MBody=mBody;
			objCtrl.contactBeginFunc=delegate(ConcactInfo info) {
				PhysicsBody other = (info.Body1.Id==mBody.Id)?info.Body2:info.Body1;
				if(other.MGameObject&&other.MGameObject.CompareTag("Hero")){
					HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
					// Only enemy heroes are affected, once per contact begin.
					if(null!=otherHero&&otherHero.TeamId!=toHero.TeamId){
						UnityEngine.GameObject tempAtkObj = new UnityEngine.GameObject();
						AttackController atkCtrl = tempAtkObj.AddComponent<AttackController>();
						atkCtrl.setOwner(toHero,false);
						atkCtrl.PerDamage= (float)BaseData.SubBuffBaseMap [125] [112501].Effect/100f;
						otherHero.getHurt(atkCtrl,1);
						// The temporary AttackController exists only to carry owner and PerDamage
						// into getHurt and is destroyed right after.
						UnityEngine.Object.Destroy(tempAtkObj);
						otherHero.buffManager.addBuff(CommonSkillFactory.createCommonRestrictionBuff(new BuffParam(112502,1f,(float)BaseData.SubBuffBaseMap [125] [112502].Time),otherHero,toHero));
						// The enemy is pushed with the hero's current x velocity for the buff's
						// duration, so it is carried along the dash.
						otherHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXMovementBuff(new BuffParam(112597,toHero.getVelocity().x,(float)buffBase.Time),otherHero,toHero));
					}
				}
			};

			return true;
		};

		buffBase.endFunc = delegate() {
			toHero.Stop=false;
			toHero.setGravitySacel(1);
			toHero.setVelocity(new UnityEngine.Vector2(0,0));
			toHero.setMoving(false,0);
			// Re-enables input keys 1 and 2 only when the hero belongs to the local player.
			if(toHero.Uid==AppDelegate.UID){
				HeroManger.Instance.keyCanTouch[1]=true;
				HeroManger.Instance.keyCanTouch[2]=true;
			}
			toHero.keepAnimation=false;
			return true;
		};
		return buffBase;
	}

	public static BuffBase createBPLLSkillStage3Buff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		buffBase.Type = (int)BuffType.OnBPLLSkillBuff3;
		buffBase.Time = 1.2f;
		buffBase.EffectTime=0.1f;
		// actTime is captured by the closure and accumulates across effectFunc ticks.
		double actTime=0;
		toHero.Stop=true;
		toHero.setGravitySacel(0);
		toHero.setVelocity(new UnityEngine.Vector2(0,0));
		toHero.setMoving(false,0);
		toHero.SetAnimation("rifleshoot2_2",false,3);
		toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(112509,1f,(float)BaseData.SubBuffBaseMap [125] [112509].Time),toHero,toHero));
		HeroController tmpHero = toHero as HeroController;
		buffBase.effectFunc=delegate() {
			actTime+=(float)buffBase.EffectTime;
			// Rounding removes float drift so the exact comparisons match; three 0.1 steps can sum
			// to 0.30000000000000004, which rounds to 0.3.
			actTime = System.Math.Round(actTime, 1); 
			// Blasts fire on three ticks: 0.1, 0.3 and 0.8.
			if(actTime==0.1||actTime==0.3||actTime==0.8){
				// The search radius is Effect/100 times 2.
				List<HeroBase> store = SingtonMgr.gameManager.getBadHeroArrInnerDis(toHero,(float)BaseData.SubBuffBaseMap [125] [112505].Effect/100f*2);
				for(int j=0;j<store.Count;j++){
					// If toHero is not a HeroController, the cast is null and no blasts are
					// created.
					if(tmpHero){
						tmpHero.createBPLLKickPerBomb(store[j].getRPosition(),toHero.getRPosition());
					}
				}
			}
			return true;
		};
		// Same restore as the dash buff: it undoes the lock applied when this buff was built.
		buffBase.endFunc = delegate() {
			toHero.Stop=false;
			toHero.setGravitySacel(1);
			toHero.setVelocity(new UnityEngine.Vector2(0,0));
			toHero.setMoving(false,0);
			if(toHero.Uid==AppDelegate.UID){
				HeroManger.Instance.keyCanTouch[1]=true;
				HeroManger.Instance.keyCanTouch[2]=true;
			}
			toHero.keepAnimation=false;
			return true;
		};
		return buffBase;
	}

}
