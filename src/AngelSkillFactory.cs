/*
 * Builds the Angel hero's three-step skill as buff objects, plus a passive-cooldown buff. Each
 * call to createAngelSkillBuff advances toHero.UseSkillStep and picks one of three builders. Step
 * one drops a healing and damaging zone. Step two links the hero to a nearby friendly hero or ore
 * and keeps a line effect stretched between them. Step three protects whichever partner step two
 * left linked. The steps share state through fields on toHero: AngelLinkWithFriend,
 * AngelLinkWithOre and AngelLinkWithFriendObj, and the partner's beAngelLinkWith. All tuning
 * values come from BaseData.SubBuffBaseMap[137].
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class AngelSkillFactory {

	public AngelSkillFactory () {
	}

	public static BuffBase createAngelSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		// Cycles through steps 0, 1 and 2. The step is bumped before the builder runs, and the
		// third call sets it back to 0 without calling resetSkillTime.
		if (toHero.UseSkillStep == 0) {
			toHero.UseSkillStep++;
			toHero.getSkillManager ().resetSkillTime (false, 1);
			buffBase = createAngelSkillBuff1 (buffParam, toHero, fromHero, val);
		} else if (toHero.UseSkillStep == 1) {
			toHero.UseSkillStep++;
			toHero.getSkillManager ().resetSkillTime (false, 1);
			buffBase = createAngelSkillBuff2 (buffParam, toHero, fromHero, val);
		} else {
			toHero.UseSkillStep = 0;
			buffBase = createAngelSkillBuff3 (buffParam, toHero, fromHero, val);
		}
		return buffBase;
	}

	public static BuffBase createAngelSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		// Time is padded by the same 0.3 used as DelayTime.
		buffBase.Time = BaseData.SubBuffBaseMap [137] [105601].Time + 0.3f;
		buffBase.Type = (int)BuffType.OnSkillAngelBuff1;
		buffBase.DelayTime = 0.3f;
		// The position is read once here, so the zone and effect stay where the hero stood at cast
		// time even if the hero moves.
		UnityEngine.Vector2 targetPos = toHero.getRPosition ();

		// Throwaway controller with a 0.15 lifetime, used only so its endFunc spawns the area
		// effect after that delay.
		UnityEngine.GameObject tmpObj = new UnityEngine.GameObject();
		ObjectController tmpObjCtrl = SingtonMgr.objectFactory.createObject (tmpObj, false);
		tmpObjCtrl.Time = 0.15f;
		tmpObjCtrl.Owner = toHero;
		tmpObjCtrl.endFunc = delegate() {
			string effectName = "Effect_areaEffect_Angel150";
			// Skin 152 swaps in its own effect names here and in startFunc.
			if(toHero.SkinId==152){
				effectName = "Effect_areaEffect_Angel152";
			}
			UnityEngine.GameObject areaEffectObj = SingtonMgr.effectFactory.createEffect(effectName);
			areaEffectObj.transform.position = targetPos;
		};

		buffBase.startFunc = delegate() {
			string effectName3 = "effect_areaEffect150";
			if(toHero.SkinId==152){
				effectName3 = "effect_areaEffect152";
			}

			UnityEngine.GameObject skillObj = SingtonMgr.effectFactory.createEffect(effectName3);
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject(skillObj, true);
			objCtrl.Time = BaseData.SubBuffBaseMap [137] [105601].Time;
			PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
			atkBody.MGameObject=skillObj;
			atkBody.EventDispter=objCtrl;
			atkBody.GravitySacel=0f;
			// The trigger rect is 6 by 4.5 and centred 1.5 above the cast position.
			atkBody.Pos=new UnityEngine.Vector2(targetPos.x,targetPos.y+1.5f);
			objCtrl.MBody=atkBody;
			ShapeInfo sInfo = new ShapeInfo();
			sInfo.type=ShapeType.Rect;
			sInfo.isTrigger=true;
			sInfo.width=6f;sInfo.height=4.5f;
			sInfo.categoryBit=Constant.BulletBit;
			sInfo.maskBit=Constant.HeroBit;
			atkBody.createShape(sInfo);
			objCtrl.contactBeginFunc=delegate(ConcactInfo info) {
				// A contact reports both bodies in either order, so this takes whichever one is
				// not the zone.
				PhysicsBody other = (info.Body1.Id==atkBody.Id)?info.Body2:info.Body1;
				if(other.MGameObject){
					if(other.MGameObject.CompareTag("Hero")){
						HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
						if(null!=otherHero){
							if(toHero.TeamId==otherHero.TeamId){
								// Allies get buff 105601 and enemies get 105602 and 105604. Table
								// Effect values are percentages, so an Effect of 20 becomes 0.2.
								// contactEndFunc removes these same buff ids when the hero leaves
								// the zone.
								otherHero.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBuff(new BuffParam(105601,(float)BaseData.SubBuffBaseMap [137] [105601].Effect/100f,(float)BaseData.SubBuffBaseMap [137] [105601].Time,0.5f),otherHero,toHero));
							}else{
								otherHero.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(105602,(float)BaseData.SubBuffBaseMap [137] [105602].Effect/100f,(float)BaseData.SubBuffBaseMap [137] [105602].Time,0.5f),otherHero,toHero));
								otherHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(105604,(float)BaseData.SubBuffBaseMap [137] [105604].Effect/100f,(float)BaseData.SubBuffBaseMap [137] [105604].Time,0f),otherHero,toHero));
							}
						}
					}else if(other.MGameObject.CompareTag("Ore")){
						Ore otherOre = other.MGameObject.GetComponent<Ore>();
						if(null!=otherOre){
							// Only ore types 3 and 4 react to the zone.
							if(otherOre.oreType==3||otherOre.oreType==4){
								if(otherOre.TeamId==toHero.TeamId){
									otherOre.addHpTime=0.5f;
									otherOre.curAddHpTime=0f;
									// A friendly ore regenerates MaxHp times Effect/100 per 0.5
									// interval; MaxHp 1000 with Effect 5 gives 50.
									otherOre.addHpNum=otherOre.oreAttr.MaxHp*(float)BaseData.SubBuffBaseMap [137] [105609].Effect/100f;
								}else{
									// getHurtNum counts overlapping hits. Only the first one
									// attaches a durative attack controller, so repeat contacts do
									// not stack controllers.
									if(otherOre.getHurtNum==0){
										UnityEngine.GameObject curAtkCtrlObj = new UnityEngine.GameObject();
										AttackController curAtkCtrl = curAtkCtrlObj.AddComponent<AttackController>();
										// Type 4 ores keep the controller's default
										// PerDamageTower.
										if(otherOre.oreType!=4){
											curAtkCtrl.PerDamageTower = (float)BaseData.SubBuffBaseMap [137] [105603].Effect/100f;
										}
										curAtkCtrl.setOwner(toHero, false);
										curAtkCtrl.isSkill=true;
										otherOre.SetDurativeAttackCtrl(curAtkCtrl,0.5f);
									}
									otherOre.getHurtNum+=1;
								}
							}
						}
					}
				}
			};
			// Reverses what contactBeginFunc applied: it ends the ally or enemy buffs, zeroes the
			// friendly ore's regeneration, and detaches the enemy ore's attack controller.
			objCtrl.contactEndFunc=delegate(ConcactInfo info) {
				PhysicsBody other = (info.Body1.Id==atkBody.Id)?info.Body2:info.Body1;
				if(other.MGameObject){
					if(other.MGameObject.CompareTag("Hero")){
						HeroBase otherHero = other.MGameObject.GetComponent<HeroBase>();
						if(null!=otherHero){
							if(toHero.TeamId==otherHero.TeamId){
								otherHero.buffManager.endBuffByType(105601);
							}else{
								otherHero.buffManager.endBuffByType(105602);
								otherHero.buffManager.endBuffByType(105604);
							}
						}
					}else if(other.MGameObject.CompareTag("Ore")){
						Ore otherOre = other.MGameObject.GetComponent<Ore>();
						if(null!=otherOre){
							if(otherOre.oreType==3||otherOre.oreType==4){
								if(otherOre.TeamId==toHero.TeamId){
									otherOre.addHpNum=0f;
									otherOre.addHpTime=0f;
									otherOre.curAddHpTime=0f;
								}else{
									otherOre.RemoveDurativeAttackCtrl();
								}
							}
						}
					}
				}
			};
			return true;
		};
		return buffBase;
	}

	static BuffBase createAngelSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		buffBase.Type = (int)BuffType.OnSkillAngelBuff2;
		// Fixed 10 second link. effectFunc runs every 0.01 to keep the line effect on its target.
		buffBase.Time = 10f;
		buffBase.EffectTime = 0.01f;

		// Clears any earlier link on both sides before choosing a new partner.
		if(toHero.AngelLinkWithFriend) toHero.AngelLinkWithFriend.beAngelLinkWith=null;
		toHero.AngelLinkWithFriend=null;
		if(toHero.AngelLinkWithOre) toHero.AngelLinkWithOre.beAngelLinkWith=null;
		toHero.AngelLinkWithOre=null;

		// No link forms at 10 percent HP or below. The buff is still returned, and its effectFunc
		// ends it on the first tick because both links are null.
		if(toHero.getAttrManager().getHpPercent()>10f){
			// The line effect is created once per hero and reused on later casts, hidden until a
			// partner is found.
			if(!toHero.AngelLinkWithFriendObj){
				toHero.AngelLinkWithFriendObj = SingtonMgr.effectFactory.createEffect("effect_angelLine_Angel150");
			}
			toHero.AngelLinkWithFriendObj.SetActive(false);

			List<Ore> OreList = SingtonMgr.gameManager.getFriendOreArrInnerDis(toHero,5);
			if(OreList.Count>0){
				toHero.AngelLinkWithOre=OreList[0];
			}
			// Both searches use a radius of 5, the same distance at which effectFunc breaks the
			// link.
			toHero.AngelLinkWithFriend = SingtonMgr.gameManager.getFriendHeroNearestInnerDis(toHero,toHero,5);
			if(null!=toHero.AngelLinkWithOre&&null!=toHero.AngelLinkWithFriend){
				// Compares squared distances and keeps only the closer partner. With the friend at
				// squared distance 4 and the ore at 9, the ore is dropped; on a tie the ore is
				// kept.
				if(UnityEngine.Mathf.Pow(toHero.AngelLinkWithFriend.getRPositionX()-toHero.getRPositionX(),2)+UnityEngine.Mathf.Pow(toHero.AngelLinkWithFriend.getRPositionY()-toHero.getRPositionY(),2)<UnityEngine.Mathf.Pow(toHero.AngelLinkWithOre.getRPositionX()-toHero.getRPositionX(),2)+UnityEngine.Mathf.Pow(toHero.AngelLinkWithOre.getRPositionY()-toHero.getRPositionY(),2)){
					toHero.AngelLinkWithOre=null;
				}else{
					toHero.AngelLinkWithFriend=null;
				}
			}
			if(null!=toHero.AngelLinkWithFriend||null!=toHero.AngelLinkWithOre){				
				toHero.AngelLinkWithFriendObj.SetActive(true);
				// The caster gets all three buffs for the buff's 10 seconds, but only a linked
				// friend shares the speed and attack buffs.
				toHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(105605,(float)BaseData.SubBuffBaseMap [137] [105605].Effect/100f,buffBase.Time,0f),toHero,toHero));
				toHero.buffManager.addBuff(CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(105606,(float)BaseData.SubBuffBaseMap [137] [105606].Effect/100f,buffBase.Time,0f),toHero,toHero));
				toHero.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(105607,(float)BaseData.SubBuffBaseMap [137] [105607].Effect/100f,buffBase.Time,1f),toHero,toHero));
				if(toHero.AngelLinkWithFriend){
					toHero.AngelLinkWithFriend.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(105605,(float)BaseData.SubBuffBaseMap [137] [105605].Effect/100f,buffBase.Time,0f),toHero.AngelLinkWithFriend,toHero));
					toHero.AngelLinkWithFriend.buffManager.addBuff(CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(105606,(float)BaseData.SubBuffBaseMap [137] [105606].Effect/100f,buffBase.Time,0f),toHero.AngelLinkWithFriend,toHero));
					toHero.AngelLinkWithFriend.beAngelLinkWith=toHero;
				}
				if(toHero.AngelLinkWithOre){
					// An ore gets the same speed bonus through its own fields instead of a buff.
					toHero.AngelLinkWithOre.addSpeed=(float)BaseData.SubBuffBaseMap [137] [105605].Effect/100f;
					toHero.AngelLinkWithOre.addSpeedTime=buffBase.Time;
					toHero.AngelLinkWithOre.updateSpeed();
					toHero.AngelLinkWithOre.beAngelLinkWith=toHero;
				}
			}
		}

		buffBase.effectFunc = delegate() {
			// Ends itself by type once the line object or both links are gone.
			if(null==toHero.AngelLinkWithFriendObj){
				toHero.buffManager.endBuffByType((int)BuffType.OnSkillAngelBuff2);
				return false;
			}
			if(null==toHero.AngelLinkWithFriend&&null==toHero.AngelLinkWithOre){
				toHero.buffManager.endBuffByType((int)BuffType.OnSkillAngelBuff2);
				return false;
			}
			UnityEngine.Vector2 targetPos1=toHero.getRPosition();
			UnityEngine.Vector2 targetPos2=new UnityEngine.Vector2();
			float deg=0f;
			if(toHero.AngelLinkWithFriend){
				targetPos2=toHero.AngelLinkWithFriend.getRPosition();
				deg=toHero.calDegWithOtherHero(toHero.AngelLinkWithFriend);
			}
			// If both links were set, the ore would win, but the selection above leaves at most
			// one.
			if(toHero.AngelLinkWithOre){
				// Ore targets are aimed 0.5 above their position.
				targetPos2=new UnityEngine.Vector2(toHero.AngelLinkWithOre.getRPositionX(),toHero.AngelLinkWithOre.getRPositionY()+0.5f);
				deg=toHero.calDegWithOtherOre(toHero.AngelLinkWithOre);
			}
			float dis = UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Pow(targetPos1.x-targetPos2.x,2)+UnityEngine.Mathf.Pow(targetPos1.y-targetPos2.y,2));
			// Centres the line between the two ends, rotates it toward the partner, and scales its
			// x by 0.7 of the distance. A hero at (0,0) and a friend at (3,4) give distance 5,
			// centre (1.5,2) and scale 3.5.
			toHero.AngelLinkWithFriendObj.transform.position=new UnityEngine.Vector3((targetPos1.x+targetPos2.x)/2,(targetPos1.y+targetPos2.y)/2,0f);
			toHero.AngelLinkWithFriendObj.transform.rotation=UnityEngine.Quaternion.Euler(0f,0f,deg);
			UnityEngine.Vector3 tmpVe3 = toHero.AngelLinkWithFriendObj.transform.localScale;
			tmpVe3.x = dis*0.7f;
			toHero.AngelLinkWithFriendObj.transform.localScale = tmpVe3;
			// Breaks the link on low HP, on distance over 5, or when the partner dies. endFunc
			// nulls both links, so the next tick reaches the null check above and ends the buff by
			// type.
			if(toHero.getAttrManager().getHpPercent()<=10||dis>5||(toHero.AngelLinkWithFriend!=null&&toHero.AngelLinkWithFriend.Alive==false)||(toHero.AngelLinkWithOre!=null&&toHero.AngelLinkWithOre.Alive==false)){
				buffBase.endFunc();
			}
			return true;
		};

		// Undoes every buff and ore speed change that step two applied, clears both link fields,
		// and hides the line without destroying it for reuse.
		buffBase.endFunc = delegate() {
			if(toHero.AngelLinkWithFriend){
				toHero.AngelLinkWithFriend.buffManager.endBuffByType(105605);
				toHero.AngelLinkWithFriend.buffManager.endBuffByType(105606);
				toHero.AngelLinkWithFriend.beAngelLinkWith=null;
			}
			if(toHero.AngelLinkWithOre){
				toHero.AngelLinkWithOre.addSpeed=0f;
				toHero.AngelLinkWithOre.addSpeedTime=0f;
				toHero.AngelLinkWithOre.updateSpeed();
				toHero.AngelLinkWithOre.beAngelLinkWith=null;

			}
			toHero.buffManager.endBuffByType(105605);
			toHero.buffManager.endBuffByType(105606);
			toHero.buffManager.endBuffByType(105607);
			toHero.AngelLinkWithFriend=null;
			toHero.AngelLinkWithOre=null;
			if(toHero.AngelLinkWithFriendObj){
				toHero.AngelLinkWithFriendObj.SetActive(false);
			}
			return true;
		};
		return buffBase;
	}

	static BuffBase createAngelSkillBuff3(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		buffBase.Type = (int)BuffType.OnSkillAngelBuff3;
		// Only the partner still linked from step two is protected. If that link already broke,
		// only the caster gets buff 105608.
		buffBase.Time = BaseData.SubBuffBaseMap [137] [105608].Time;
		toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(105608,1f,(float)BaseData.SubBuffBaseMap [137] [105608].Time),toHero,toHero));
		if(toHero.AngelLinkWithFriend){
			toHero.AngelLinkWithFriend.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(105608,1f,(float)BaseData.SubBuffBaseMap [137] [105608].Time),toHero.AngelLinkWithFriend,toHero));
		}else if(toHero.AngelLinkWithOre){
			toHero.AngelLinkWithOre.getHurtTime=0f;
			toHero.AngelLinkWithOre.curGetHurtTime=0f;
			// The ore's pending hurt controller object is destroyed and its hurt timers are reset
			// before mianshang is set for the table duration.
			if(null!=toHero.AngelLinkWithOre.getHurtCtrl){
				UnityEngine.Object.Destroy(toHero.AngelLinkWithOre.getHurtCtrl.gameObject);
			}
			toHero.AngelLinkWithOre.getHurtCtrl=null;
			toHero.AngelLinkWithOre.mianshangTime=BaseData.SubBuffBaseMap [137] [105608].Time;
			toHero.AngelLinkWithOre.mianshang=1f;
		}
		return buffBase;
	}

	public static BuffBase createAngelSkillBeBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val=0f){
		BuffBase buffBase = new BuffBase();
		buffBase.Type = (int)BuffType.OnBeAngelSkillBuff1;
		buffBase.Effect=1f;
		buffBase.startFunc= delegate() {
			// Sets the passive skill cap to 8 and zeroes the current passive cooldown.
			toHero.getSkillManager().MaxPassiveSkillCd=8;
			toHero.getSkillManager().PassiveSkillCd=0;
			return true;
		};
		return buffBase;
	}
}
