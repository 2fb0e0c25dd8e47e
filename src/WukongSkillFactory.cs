/*
 * Builds the buffs for a three-stage skill. Each call advances the casting hero's UseSkillStep, so
 * three casts in a row run stage one, two and three. Stage one creates a pair of rod bodies that
 * act as floor and strikes what lies between them. Stage two replaces those rods with moving rods
 * that hit enemies on contact, then stops and stretches them. Stage three spins one rod and hits
 * enemies in front after half its duration. The stages share state on the hero (skillObjCtrls,
 * WuKongSecondSkillObjControllerArr, wuKongThirdSkillObj, UseSkillStep), and each stage ends the
 * buff of the stage before it. All tuning values come from BaseData.SubBuffBaseMap[83].
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
//吴孔的技能工厂
public class WukongSkillFactory
{
	public WukongSkillFactory ()
	{
	}

	/// <summary>
	/// Entry point for every cast of the skill: picks the stage builder from toHero.UseSkillStep
	/// and advances the step before building, so the hero's state already points at the next stage
	/// when the buff is returned.
	/// </summary>
	public static BuffBase createWuKongSkillBuff(BuffParam buffParam,HeroBase toHero,HeroBase fromHero,float val = 0)
	{
		var buff = new BuffBase();

		// Step 0 leads to stage one and step 1 to stage two. Any other value, including 2 or a
		// negative number, leads to stage three and resets the step to 0. For example, steps 0, 1,
		// 2 give stages 1, 2, 3, and the next cast is stage one again.
		switch(toHero.UseSkillStep)
		{
		case 0:
			toHero.UseSkillStep++;
			buff = createWuKongSkillBuff1(buffParam,toHero,fromHero,val);
			break;
		case 1:
			toHero.UseSkillStep++;
			buff = createWuKongSkillBuff2(buffParam,toHero,fromHero,val);
			break;
		default:
			toHero.UseSkillStep = 0;
			buff = createWuKongSkillBuff3(buffParam,toHero,fromHero,val);
			break;
		}



		return buff;
	}


	//第一次释放技能
	public static BuffBase createWuKongSkillBuff1(BuffParam buffParam,HeroBase toHero,HeroBase fromHero,float val = 0)
	{

		// Stage one's duration is read once here and reused below for the step thresholds, the
		// immunity buff, the loading bar and the reset of Time.
		float firstSkillTime = BaseData.SubBuffBaseMap [83] [108307].Time;
		var buffBase = new BuffBase ();
		buffBase.Type = 108307;
		buffBase.Effect = 1;
		buffBase.Time = firstSkillTime;
		buffBase.Step = 0;
		buffBase.DelayTime = 0.1f;


		// The hero's skillObj is shown at the hero's position, and its x scale is multiplied by
		// FaceDir so it faces the hero's direction.
		if(null != toHero.skillObj)
		{
			toHero.skillObj.SetActive(true);
			var tmpScale = toHero.skillObj.transform.localScale;
			tmpScale.x *= toHero.FaceDir;
			toHero.skillObj.transform.localScale = tmpScale;
			toHero.skillObj.transform.position = toHero.getRPosition();
		}

		toHero.flash((float)BaseData.SubBuffBaseMap[83][108313].Effect/100,"effect_flash",true);
		//添加免控免伤buff
		toHero.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(108398,1,firstSkillTime,0),toHero,toHero,0));
		// tmpHero is null when the hero is not a HeroController; the loading-bar calls below are
		// skipped in that case.
		var tmpHero = toHero as HeroController;

		// On start, any rods left from an earlier cast are given Time 0 and dropped from the list,
		// or the list is created if it does not exist yet. The hero then plays the launch
		// animation, is stopped, gets an upward velocity of 15 with the speed limit off, and its
		// shape 1 gets mask bit 0 so it ignores collisions while rising.
		buffBase.startFunc = ()=>
		{
			if(toHero.skillObjCtrls != null)
			{
				for(int i = 0;i < toHero.skillObjCtrls.Count;i ++)
				{
					toHero.skillObjCtrls[i].Time = 0;
				}
				toHero.skillObjCtrls.Clear();
			}
			else
			{
				toHero.skillObjCtrls = new List<ObjectController>();
			}

			toHero.SetAnimation((toHero.weaponState == 1) ? "rifleshoot2_1" : "rifleshoot2_1_1",false,2);
			toHero.Stop = true;
			toHero.setVelocity(new Vector2(0, 15));
			toHero.MBody.LimitSpeed = false;
			toHero.MBody.Shapes[1].MaskBit = 0;

			return true;
		};

		// Stage one runs as a step machine on buffBase.Step, with thresholds measured from the
		// remaining Time. For example, if the duration is 2, step 0 moves on when Time reaches
		// 1.82 and step 1 acts from 1.7.
		buffBase.effectFunc = ()=>
		{

			switch(buffBase.Step)
			{
			case 0:
				// After 0.18 of the stage has passed, the second animation is queued and the
				// machine moves to step 1.
				if((float)buffBase.Time <= firstSkillTime - 0.18f)
				{
					toHero.AddAnimation((toHero.weaponState == 1) ? "rifleshoot2_2" : "rifleshoot2_2_1",false,2);
					buffBase.Step = 1;
				}
				break;
			case 1:

				if((float)buffBase.Time <= firstSkillTime - 0.3f)
				{
					// The Count check makes the two rods spawn only once, at negative and positive
					// offsets taken from the 108301 Effect. The hero is then pushed down at
					// velocity -30.
					if(toHero.skillObjCtrls.Count == 0)
					{
						//创建技能
						createJgb(toHero,buffBase,-BaseData.SubBuffBaseMap[83][108301].Effect/100);
						createJgb(toHero,buffBase,BaseData.SubBuffBaseMap[83][108301].Effect/100);
						toHero.setVelocity(new Vector2(0, -30));
					}
					// The floor mask on shape 1 is restored only once that shape no longer
					// overlaps any floor body. Until then the code stays in step 1 and checks
					// again on each tick.
					var rectShape = toHero.MBody.Shapes [1] as RectShape;
					var tmpObjs = PhysicsWorld.Instance.OverlapRectAndRectOne(rectShape.getBoundRect(),Constant.HeroBit,Constant.FloorBit,0);
					if(null == tmpObjs)
					{
						//设置归为访问墙壁
						toHero.MBody.Shapes[1].MaskBit = Constant.FloorBit;
						buffBase.Step = 2;
					}

				}
				break;

			// When Step is 3, the immunity buff 108398 is ended and each rod has its lifeTime
			// cleared and its Time set from the 108301 table entry. Ground, light and st effects
			// spawn at each rod, plus an extra effect for skin 73. The loop walks the list
			// backwards.
			case 3:
				toHero.buffManager.endBuffByType(108398);
				if(toHero.skillObjCtrls.Count > 0)
				{
					for(var i = toHero.skillObjCtrls.Count - 1; i >= 0; i --)
					{
						toHero.skillObjCtrls[i].lifeTime = 0;
						toHero.skillObjCtrls[i].Time = BaseData.SubBuffBaseMap[83][108301].Effect;
						createJgbDi(toHero,toHero.skillObjCtrls[i].MGameObject.transform);
						createJgbGuang(toHero,toHero.skillObjCtrls[i].MGameObject.transform);
						createJgbSt(toHero,toHero.skillObjCtrls[i].MGameObject.transform);
						if(toHero.SkinId == 73)
						{
							createJgbEffect1(toHero,toHero.skillObjCtrls[i].MGameObject.transform);
						}
					}
				}
				// The hero is released here: Time is reset to the full duration, the speed limit
				// and movement are restored, and the area attack runs against whatever lies
				// between the rods.
				createJgbSt(toHero,toHero.transform);
				buffBase.Time = firstSkillTime;
				toHero.MBody.LimitSpeed = true;
				toHero.Stop = false;
				toHero.setMoving(false);
				//首先判断是否有碰到人,有。那么就造成攻击

				createJgbAttack(toHero,buffBase);

				// The loading bar uses the full stage-one duration. Its callback sets UseSkillStep
				// back to 0, so letting the bar run out makes the next cast start at stage one
				// again.
				if(tmpHero)
				{
					tmpHero.setSecondSkillLoadingTime(firstSkillTime,()=>{
						toHero.UseSkillStep = 0;
						return;
					});

				}
				// Step 4 matches no case, so this branch runs once. It is also the value the rods'
				// updateFunc in createJgb checks to stop following the hero's height.
				buffBase.Step = 4;
				break;
			}






			return true;
		};

		// Stage two ends this buff with endBuffByType(108307), so this cleanup also runs when
		// stage two begins. It expires and clears the rods, hides skillObj and removes the loading
		// bar, then restores the hero's floor mask, Stop flag and speed limit.
		buffBase.endFunc = ()=>
		{
			//清除所有技能
			for(int i = 0;i < toHero.skillObjCtrls.Count;i ++)
			{
				toHero.skillObjCtrls[i].Time = 0;
			}
			toHero.skillObjCtrls.Clear();
			toHero.skillObj.SetActive(false);
			if(tmpHero ) {
				tmpHero.removeSecondSkillLoadingTime();
			}
			// UseSkillStep is reset only when the stage ran out of time. If the buff is ended
			// early, the step stays at 1 and the next cast goes to stage two.
			if((float)buffBase.Time <= 0)
			{
				toHero.UseSkillStep = 0;
			}
			toHero.MBody.Shapes [1].MaskBit = Constant.FloorBit;
			toHero.Stop = false;
			toHero.MBody.LimitSpeed = true;
			return true;
		};

		return buffBase;
	}
	//第二次释放技能
	public static BuffBase createWuKongSkillBuff2(BuffParam buffParam,HeroBase toHero,HeroBase fromHero,float val = 0)
	{
		// Stage two's duration comes from 108309, and its start delay comes from 108308. The delay
		// is the time the new rods spend moving before startFunc freezes them.
		float secondSkillTime = BaseData.SubBuffBaseMap [83] [108309].Time;
		var buffBase = new BuffBase ();
		buffBase.Effect = 1;
		buffBase.Type = 108309;
		buffBase.Time = secondSkillTime;
		buffBase.DelayTime = BaseData.SubBuffBaseMap [83] [108308].Time;


		// If stage one's skillObj is still active, the hero's body is moved to its position.
		if(null != toHero.skillObj && toHero.skillObj.activeInHierarchy) {
			toHero.MBody.Pos = toHero.skillObj.transform.position;
		}

		// The hero's stage-two rod list is cleared the same way stage one clears its own list:
		// each old controller gets Time 0 and is then dropped.
		var tmpHero = toHero as HeroController;
		if(tmpHero)
		{
			if(tmpHero.WuKongSecondSkillObjControllerArr != null)
			{
				for(int i = 0;i < tmpHero.WuKongSecondSkillObjControllerArr.Count;i ++)
				{
					tmpHero.WuKongSecondSkillObjControllerArr[i].Time = 0;
				}
				tmpHero.WuKongSecondSkillObjControllerArr.Clear();
			}
			else
			{
				tmpHero.WuKongSecondSkillObjControllerArr = new List<ObjectController>();
			}
		}


		// The speed is chosen so that each rod covers the 108301 distance within the delay. For
		// example, an Effect of 300 with a DelayTime of 0.5 gives 3 / 0.5 = 6.
		float jgbMoveSpeed = BaseData.SubBuffBaseMap [83] [108301].Effect / 100.0f / (float)buffBase.DelayTime;


		// bMoveEnd is captured by every contact callback below. startFunc sets it to true, and
		// after that the rods stop dealing hits and stop ending push buffs.
		bool bMoveEnd = false;

		//创建技能金箍棒v
		for(int i = 0;i < toHero.skillObjCtrls.Count;i ++)
		{
			// One new rod is made for each stage-one rod, at the same position. This loop must run
			// before stage one's buff is ended below, because that ending clears skillObjCtrls.
			var tmpName = "effect_wk_jgb";
			if(toHero.SkinId == 73)
			{
				tmpName = "effect_wk_jgb_73";
			}
			var tmpSkillObj = SingtonMgr.effectFactory.createEffect(tmpName);
			var tmpScale = tmpSkillObj.transform.localScale;
			tmpScale.x = 1.5f * BaseData.SubBuffBaseMap [83][108310].Effect;
			tmpScale.y = 1.5f * BaseData.SubBuffBaseMap [83][108310].Effect;
			tmpSkillObj.transform.localScale = tmpScale;
			tmpSkillObj.tag = "Ground";
			tmpSkillObj.transform.position = toHero.skillObjCtrls[i].MGameObject.transform.position;
			var tmpCtrl = SingtonMgr.objectFactory.createObject(tmpSkillObj,true);
			tmpCtrl.Time = secondSkillTime;
			//添加碰撞体
			var tmpBody = PhysicsWorld.Instance.createBody();
			tmpBody.MGameObject = tmpSkillObj;
			tmpBody.EventDispter = tmpCtrl;
			tmpBody.GravitySacel = 0;
			tmpBody.IsStatic = false;
			tmpBody.Pos = toHero.skillObjCtrls[i].MBody.Pos;
			tmpBody.offsetY = tmpSkillObj.GetComponent<SpriteRenderer>().bounds.size.y/2;
			var shape = new ShapeInfo();
			shape.type = ShapeType.Rect;
			shape.isTrigger = false;
			shape.width = tmpSkillObj.GetComponent<SpriteRenderer>().bounds.size.x - 1;
			shape.height = tmpSkillObj.GetComponent<SpriteRenderer>().bounds.size.y;
			// The floor category and the hero-plus-bullet mask match the rods from createJgb, so
			// these rods also block heroes and bullets. groudBit is set to the caster's flagId +
			// 1.
			shape.categoryBit = Constant.FloorBit;
			shape.maskBit = Constant.HeroBit + Constant.BulletBit;
			shape.groudBit = toHero.flagId + 1;
			tmpBody.createShape(shape);
			tmpCtrl.MBody = tmpBody;

			// The first rod moves in the positive x direction and every later rod moves in the
			// negative x direction. The same signed value is passed on as the push strength of
			// buff 108399.
			var tmp = i == 0?jgbMoveSpeed:-jgbMoveSpeed;
			tmpCtrl.setVelocity(tmp,0);

			// On contact, the other body is found by comparing body ids. An enemy hero hit by a
			// moving rod takes skill damage scaled by the 108304 Effect and receives the 108305
			// dizziness buff.
			tmpCtrl.contactBeginFunc = (info)=>
			{
				if(bMoveEnd) {
					return;
				}

				var tmpHitBody = (info.Body1.Id == tmpBody.Id)?info.Body2:info.Body1;
				if(null == tmpHitBody.MGameObject) {
					return;
				}
				if(tmpHitBody.MGameObject.CompareTag("Hero"))
				{
					var hitHero = tmpHitBody.MGameObject.GetComponent<HeroBase>();
					if(hitHero.TeamId != toHero.TeamId)
					{

						var tmpAttackObj = new GameObject();
						var tmpAttack = tmpAttackObj.AddComponent<AttackController>();
						tmpAttack.isSkill = true;
						tmpAttack.setOwner(toHero);
						tmpAttack.DamageMult = (float)BaseData.SubBuffBaseMap[83][108304].Effect/100;
						hitHero.getHurt(tmpAttack,1);
						Object.Destroy(tmpAttackObj);
						hitHero.buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(new BuffParam(108305,1,BaseData.SubBuffBaseMap[83][108305].Time,0),hitHero,toHero,0));
						var tmpBuffBase = hitHero.buffManager.getBuffBase(108399);
						if(tmpBuffBase == null)
						{
							// A push buff is added only if the target has none yet, so touching
							// two rods at once does not stack them. The push lasts for the
							// stage-two delay.
							hitHero.buffManager.addBuff(CommonSkillFactory.createCommonStrongXMovementBuff(new BuffParam(108399,tmp,BaseData.SubBuffBaseMap[83][108308].Time,0),hitHero,toHero,0));
						}
					}

				}
			};
			// When an enemy hero leaves a moving rod, its 108399 push buff is ended, so the push
			// lasts only as long as the contact.
			tmpCtrl.contactEndFunc = (info)=>
			{
				if(bMoveEnd) {
					return;
				}

				var tmpHitBody = (info.Body1.Id == tmpBody.Id)?info.Body2:info.Body1;
				if(null == tmpHitBody.MGameObject) {
					return;
				}
				if(tmpHitBody.MGameObject.CompareTag("Hero"))
				{
					var hitHero = tmpHitBody.MGameObject.GetComponent<HeroBase>();
					if(hitHero.TeamId != toHero.TeamId)
					{
						hitHero.buffManager.endBuffByType(108399);
					}

				}
			};

			if(tmpHero)
			{
				tmpHero.WuKongSecondSkillObjControllerArr.Add (tmpCtrl);
			}

		}

		// Just before the delay ends, a gunzi effect spawns between the first two rods at the top
		// of the first rod. It spawns only when at least two non-null rods exist.
		SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(buffBase.DelayTime - 0.1f,()=>{
			//创建棍子
			if(tmpHero.WuKongSecondSkillObjControllerArr.Count >= 2 && tmpHero.WuKongSecondSkillObjControllerArr[0] != null && tmpHero.WuKongSecondSkillObjControllerArr[1] != null)
			{
				var tmpGunzi = SingtonMgr.effectFactory.createEffect("effect_wukong_gunzi1");
				tmpGunzi.transform.localPosition = new Vector2((tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.transform.localPosition.x + tmpHero.WuKongSecondSkillObjControllerArr[1].MGameObject.transform.localPosition.x)/2,tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.transform.localPosition.y + tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.GetComponent<SpriteRenderer>().bounds.size.y/2);
			}


			return;
		},1);

		//结束第一段技能
		toHero.buffManager.endBuffByType(108307);
		// startFunc runs after the delay. It turns off contact handling, resets Time to the full
		// duration, and starts the loading bar 0.2 later. The loading bar's callback resets
		// UseSkillStep to 0.
		buffBase.startFunc = ()=>
		{
			bMoveEnd = true;
			buffBase.Time = secondSkillTime;
			//记录读条
			if(tmpHero)
			{
				SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.2f,()=>{
					tmpHero.setSecondSkillLoadingTime(secondSkillTime,()=>{
						toHero.UseSkillStep = 0;
						return;
					});
					return;
				},1);

				//再次计算触发时的长度
				var objScale = Vector3.one;
				var objPos = Vector3.zero;
				if(tmpHero.WuKongSecondSkillObjControllerArr.Count > 0 && tmpHero.WuKongSecondSkillObjControllerArr[0] != null)
				{
					objScale = tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.transform.localScale;
					// The y scale is chosen so that the sprite's height becomes the 108311 Effect
					// / 100, since sprite bounds grow in proportion to localScale. For example, a
					// height of 2 at scale 1.5 and a target of 6 give 6 × 1.5 / 2 = 4.5.
					var tmp = (BaseData.SubBuffBaseMap [83][108311].Effect) / 100f * objScale.y / tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.GetComponent<SpriteRenderer>().bounds.size.y;
					objScale.x = objScale.x;
					objScale.y = tmp;
					objPos = tmpHero.WuKongSecondSkillObjControllerArr[0].MBody.Pos;
					objPos.y -= 0.7f;
				}
				// Every rod is stopped and given the first rod's scale and position, with y
				// lowered by 0.7.
				for(int i = 0;i < tmpHero.WuKongSecondSkillObjControllerArr.Count;i ++)
				{
					tmpHero.WuKongSecondSkillObjControllerArr[i].setVelocity(0,0);
					tmpHero.WuKongSecondSkillObjControllerArr[i].MGameObject.transform.localScale = objScale;
					tmpHero.WuKongSecondSkillObjControllerArr[i].MBody.Pos = objPos;
				}
			}

			return true;
		};
		// Stage two's cleanup removes the loading bar, expires and clears its rods, and resets
		// UseSkillStep only when Time has run out.
		buffBase.endFunc = ()=>
		{
			if(tmpHero)
			{
				tmpHero.removeSecondSkillLoadingTime();
				for(int i = 0;i < tmpHero.WuKongSecondSkillObjControllerArr.Count;i ++)
				{
					tmpHero.WuKongSecondSkillObjControllerArr[i].Time = 0;
				}
				tmpHero.WuKongSecondSkillObjControllerArr.Clear();
			}
			if((float)buffBase.Time <= 0)
			{
				toHero.UseSkillStep = 0;
			}
			return true;
		};
		return buffBase;
	}

	//第三次释放技能
	public static BuffBase createWuKongSkillBuff3(BuffParam buffParam,HeroBase toHero,HeroBase fromHero,float val = 0)
	{
		// Stage three's duration comes from 108312.
		float thirdSkillTime = BaseData.SubBuffBaseMap [83] [108312].Time;
		var buffBase = new BuffBase ();
		buffBase.Effect = 1;
		buffBase.Time = thirdSkillTime;
		buffBase.Type = 108312;
		// The facing direction is captured when the buff is built, so later turning by the hero
		// does not change the rotation or the hit side.
		float faceDic = toHero.FaceDir;
		var tmpHero = toHero as HeroController;
		// callBackFunId holds the id of the delayed hit so that endFunc can cancel it if the buff
		// ends before half its duration.
		int callBackFunId = 0;
		buffBase.startFunc = ()=>
		{
			if(tmpHero)
			{
				// A stage-three rod left from a previous cast is returned to the pool before a new
				// one is made.
				if(tmpHero.wuKongThirdSkillObj != null)
				{
					PoolManager.Instance.RecoveryObj(tmpHero.wuKongThirdSkillObj);
					tmpHero.wuKongThirdSkillObj = null;
				}
				//创建特效
				if(tmpHero.WuKongSecondSkillObjControllerArr.Count > 0 && tmpHero.WuKongSecondSkillObjControllerArr[0] != null)
				{
					var tmpName = "effect_wk_jgb";
					if(toHero.SkinId == 73)
					{
						tmpName = "effect_wk_jgb_73";
					}
					tmpHero.wuKongThirdSkillObj = SingtonMgr.effectFactory.createEffect(tmpName);
					var tmpScale = tmpHero.wuKongThirdSkillObj.transform.localScale;
					// The new rod is given the same height as the stretched stage-two rods and is
					// placed at the first stage-two rod, so it is only created while that rod
					// still exists.
					var tmp = (BaseData.SubBuffBaseMap [83][108311].Effect) / 100f * tmpScale.y / tmpHero.wuKongThirdSkillObj.GetComponent<SpriteRenderer>().bounds.size.y;
					tmpScale.x = tmpScale.x;
					tmpScale.y = tmp;
					tmpHero.wuKongThirdSkillObj.transform.localScale = tmpScale;

					tmpHero.wuKongThirdSkillObj.transform.position = tmpHero.WuKongSecondSkillObjControllerArr[0].MGameObject.transform.position;
					float dis = (BaseData.SubBuffBaseMap [83][108311].Effect) / 100f;
					// At half the duration, enemies from getAllBadHeroArr are first filtered to
					// those within the 108311 distance of the rod.
					callBackFunId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(thirdSkillTime/2,()=>{
						var heroArr = SingtonMgr.gameManager.getAllBadHeroArr(toHero);
						var tmpHeroArr = new List<HeroBase>();
						for(var i = 0;i < heroArr.Count; i ++)
						{
							if(Vector2.Distance(tmpHero.wuKongThirdSkillObj.transform.position,heroArr[i].MBody.Pos) <= dis)
							{
								tmpHeroArr.Add(heroArr[i]);
							}
						}
						for(var i = 0;i < tmpHeroArr.Count; i ++)
						{
							// An enemy is hit only if it is no more than 0.5 below the rod and on
							// the side the caster faced, or level with the rod in x. Each hit uses
							// skill damage scaled by the 108306 Effect.
							if(tmpHeroArr[i].transform.position.y >= tmpHero.wuKongThirdSkillObj.transform.position.y - 0.5f)
							{
								if(!((faceDic == 1 && tmpHeroArr[i].transform.position.x >= tmpHero.wuKongThirdSkillObj.transform.position.x) || (faceDic == -1 && tmpHeroArr[i].transform.position.x <= tmpHero.wuKongThirdSkillObj.transform.position.x)))
								{
									continue;
								}
								var tmpAttackObj = new GameObject();
								var tmpAttack = tmpAttackObj.AddComponent<AttackController>();
								tmpAttack.isSkill = true;
								tmpAttack.setOwner(toHero);
								tmpAttack.DamageMult = (float)BaseData.SubBuffBaseMap[83][108306].Effect/100;
								tmpHeroArr[i].getHurt(tmpAttack,1);
								Object.Destroy(tmpAttackObj);
							}

						}
						var tmpPointEffect = SingtonMgr.effectFactory.createEffect("effect_wukong_gunzi2");
						// A tip effect is placed ahead of the rod by half its sprite height plus 4
						// in the facing direction, 1.5 lower, and turned by 90 degrees.
						tmpPointEffect.transform.localPosition = new Vector3(tmpHero.wuKongThirdSkillObj.transform.localPosition.x + tmpHero.wuKongThirdSkillObj.GetComponent<SpriteRenderer>().bounds.size.y/2 + faceDic*4,tmpHero.wuKongThirdSkillObj.transform.localPosition.y - 1.5f);
						tmpPointEffect.transform.localRotation = Quaternion.Euler(new Vector3(0,0,90));
						return;
					},1);
				}
			}
			// Stage two's buff is ended only after its first rod has been read above, because its
			// cleanup clears that list.
			toHero.buffManager.endBuffByType(108309);
			return true;	
		};

		float degree = 0;
		// The rod turns 10 degrees per effect tick for at most 9 ticks, which adds up to 90
		// degrees against the facing direction.
		int maxRotateTimes = 9;
		int curRotateTimes = 0;
		buffBase.effectFunc = ()=>
		{
			if(curRotateTimes < maxRotateTimes && tmpHero.wuKongThirdSkillObj != null)
			{
				degree = tmpHero.wuKongThirdSkillObj.transform.rotation.eulerAngles.z - faceDic*10 ;
				// eulerAngles returns values from 0 to 360, so for faceDir 1 the angle is kept at
				// or below zero. For example, the second tick reads 350, subtracts 10 to get 340,
				// and this line turns that into -20.
				if(faceDic == 1 && degree > 0) {
					degree -= 360;
				}
				tmpHero.wuKongThirdSkillObj.transform.rotation = Quaternion.Euler(new Vector3(0,0,degree));
				curRotateTimes ++;
			}

			return true;
		};

		// Stage three's cleanup resets the rod's rotation before pooling it, so a reused object
		// starts level.
		buffBase.endFunc = ()=>
		{

			//销毁obj
			if(tmpHero && tmpHero.wuKongThirdSkillObj != null)
			{
				tmpHero.wuKongThirdSkillObj.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
				PoolManager.Instance.RecoveryObj(tmpHero.wuKongThirdSkillObj);
				tmpHero.wuKongThirdSkillObj = null;
			}
			SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(callBackFunId);

			return true;
		};
		return buffBase;
	}


//生成金箍棒子物体
public static void createJgb(HeroBase hc_,BuffBase buffBase,float pyX)
{
	// extY is how far below the hero's lower edge the rod's lower edge sits. Skin 73 uses a
	// different sprite, set 0.1 lower.
	float extY = -0.3f;
	var tmpName = "effect_wk_jgb";
	if(hc_.SkinId == 73)
	{
		tmpName = "effect_wk_jgb_73";
		extY = -0.4f;
	}
	var skillObj = SingtonMgr.effectFactory.createEffect(tmpName);
	var tmpScale = skillObj.transform.localScale;
	tmpScale.x = 1.5f * BaseData.SubBuffBaseMap [83][108310].Effect;
	tmpScale.y = 1.5f * BaseData.SubBuffBaseMap [83][108310].Effect;
	skillObj.transform.localScale = tmpScale;
	// The rod is shifted in x by pyX from the hero and centred so that its lower edge is at
	// getRPositionY() - bodyH/2 + extY.
	skillObj.transform.position = new Vector2(hc_.getRPositionX() + pyX,hc_.getRPositionY() - (float)hc_.bodyH/2 + extY + skillObj.GetComponent<SpriteRenderer>().bounds.size.y/2);
	skillObj.name = tmpName;
	skillObj.tag = "Ground";
	// The rod's Time is set to stage one's duration, and it is added to the hero's skillObjCtrls,
	// where stage one, stage two and createJgbAttack read it.
	var tmpCtrl = SingtonMgr.objectFactory.createObject(skillObj,true);
	tmpCtrl.Time = BaseData.SubBuffBaseMap [83][108307].Time;
	hc_.skillObjCtrls.Add(tmpCtrl);
	// Each update keeps the rod's y aligned with the hero's moving height until stage one reaches
	// step 4. Its x is never changed here.
	tmpCtrl.updateFunc = (deltime)=>
	{
		if(buffBase.Step != 4)
		{
			var tmpPos = tmpCtrl.MBody.Pos;
			tmpPos.y = hc_.getRPositionY() - (float)hc_.bodyH/2 + extY + skillObj.GetComponent<SpriteRenderer>().bounds.size.y/2;
			tmpCtrl.MBody.Pos = tmpPos;
		}
		return;
	};
	//添加碰撞体
	var tmpBody = PhysicsWorld.Instance.createBody();
	tmpBody.MGameObject = skillObj;
	tmpBody.EventDispter = tmpCtrl;
	tmpBody.GravitySacel = 0;
	tmpBody.IsStatic = false;
	tmpBody.Pos = new Vector2(skillObj.transform.position.x,skillObj.transform.position.y);
	tmpBody.offsetY = skillObj.GetComponent<SpriteRenderer>().bounds.size.y/2 + 0.4f;
	var shape = new ShapeInfo();
	shape.type = ShapeType.Rect;
	shape.isTrigger = false;
	// The collision box is the sprite's size scaled by the 108310 Effect, with 1 taken off the
	// width. The floor category lets the rod stand as ground for heroes and bullets.
	shape.width = BaseData.SubBuffBaseMap [83] [108310].Effect * (skillObj.GetComponent<SpriteRenderer>().bounds.size.x - 1);
	shape.height = BaseData.SubBuffBaseMap [83] [108310].Effect * skillObj.GetComponent<SpriteRenderer>().bounds.size.y;
	shape.categoryBit = Constant.FloorBit;
	shape.maskBit = Constant.HeroBit + Constant.BulletBit;
	shape.groudBit = hc_.flagId + 1;
	tmpBody.createShape(shape);
	tmpCtrl.MBody = tmpBody;

}

//对棍子范围内的敌人进行攻击
public static void createJgbAttack(HeroBase hc_,BuffBase buffBase)
{
	// The area runs along x from the first rod to the second rod, has the height of the first
	// rod's shape, and is centred on the first rod's y.
	if(null != hc_.skillObjCtrls && hc_.skillObjCtrls.Count > 0	)
	{
		var tmp = hc_.skillObjCtrls [0].MBody.Shapes [0] as RectShape;
		var worldBoundRect = new Rect(hc_.skillObjCtrls[0].MBody.Pos.x,hc_.skillObjCtrls [0].MBody.Pos.y - tmp.Height/2,hc_.skillObjCtrls[1].MBody.Pos.x - hc_.skillObjCtrls[0].MBody.Pos.x,tmp.Height);
		var tmpHeroControllers = PhysicsWorld.Instance.OverlapRectAndRectAll (worldBoundRect,Constant.BulletBit,Constant.HeroBit);
		if(null == tmpHeroControllers) {
			return;
		}
		for(int i = 0;i < tmpHeroControllers.Count;i ++)
		{
			var tmpBody = tmpHeroControllers [i];
			if(null != tmpBody.MGameObject)
			{
				if(tmpBody.MGameObject.CompareTag("Hero"))
				{
					var hero = tmpBody.MGameObject.GetComponent<HeroBase> ();
					// Each enemy hero inside takes skill damage scaled by the 108302 Effect, then
					// gets the 108303 restriction buff and buff 10028 for 1.
					if (hero != null &&  hero.TeamId != hc_.TeamId) {
						var obj = new GameObject ();
						var attack = obj.AddComponent<AttackController> ();
						attack.isSkill = true;
						attack.setOwner (hc_);
						attack.DamageMult = (float)BaseData.SubBuffBaseMap [83][108302].Effect / 100;
						hero.getHurt (attack, 1);
						Object.Destroy (obj);

						hero.buffManager.addBuff (CommonSkillFactory.createCommonRestrictionBuff (new BuffParam (108303, 1, BaseData.SubBuffBaseMap [83][108303].Time, 0), hero, hc_, 0));
						hero.buffManager.addBuff (SkillFactory.createBuff (new BuffParam (10028, 1, 1, 0), hero));
					}
				}
				else if(tmpBody.MGameObject.CompareTag("Tower"))
				{
					// Enemy towers take the same 108302-scaled skill damage, but get no buffs.
					var tower = tmpBody.MGameObject.GetComponent<Tower>();
					if(tower != null && tower.TeamId != hc_.TeamId)
					{
						var obj = new GameObject();
						var attack = obj.AddComponent<AttackController>();
						attack.isSkill = true;
						attack.setOwner(hc_);
						attack.DamageMult = (float)BaseData.SubBuffBaseMap[83][108302].Effect/100;
						tower.getHurt(attack);
						Object.Destroy(obj);
					}
				}
				else if(tmpBody.MGameObject.CompareTag("Ore"))
				{
					// Enemy Ore objects are hit the same way as towers.
					var tower = tmpBody.MGameObject.GetComponent<Ore>();
					if(tower != null && tower.TeamId != hc_.TeamId)
					{
						var obj = new GameObject();
						var attack = obj.AddComponent<AttackController>();
						attack.isSkill = true;
						attack.setOwner(hc_);
						attack.DamageMult = (float)BaseData.SubBuffBaseMap[83][108302].Effect/100;
						tower.getHurt(attack,1);
						Object.Destroy(obj);
					}
				}
			}
		}

	}
}
//棍子地面火焰特效
public static void createJgbDi(HeroBase hc_,Transform parent)
{
	// Spawns the ground effect 0.2 above parent. For skin 73 it spawns its own effect 0.72 above,
	// plus a second effect 0.3 above.
	var tmpName = "effect_wk_jgb_di";
	var tmpY = 0.2f;
	if(hc_.SkinId == 73)
	{
		tmpName = "effect_wk_jgb_di_73";
		tmpY = 0.72f;
		var obj2 = SingtonMgr.effectFactory.createEffect("effect_wk_jgb_di2_73");
		obj2.transform.position = new Vector2(parent.position.x,parent.position.y + 0.3f);
		obj2.name = "effect_wk_jgb_di2_73";
	}
	var tmpObj = SingtonMgr.effectFactory.createEffect(tmpName);
	tmpObj.transform.position = new Vector2(parent.position.x,parent.position.y + tmpY);
	tmpObj.name = tmpName;
}

/// <summary>
/// Spawns the light effect above parent, 0.3 above for skin 73 and 0.2 above otherwise.
/// </summary>
public static void createJgbGuang(HeroBase hc_,Transform parent)
{
	var tmpName = "effect_wk_jgb_guang";
	var tmpY = 0.2f;
	if(hc_.SkinId == 73)
	{
		tmpName = "effect_wk_jgb_guang";
		tmpY = 0.3f;
	}
	var tmpObj = SingtonMgr.effectFactory.createEffect(tmpName);
	tmpObj.transform.position = new Vector2(parent.position.x,parent.position.y + tmpY);
	tmpObj.name = tmpName;
}

/// <summary>
/// Spawns the skin-73 effect slightly left of parent and 4.63 above it.
/// </summary>
public static void createJgbEffect1(HeroBase hc_,Transform parent)
{
	var tmpName = "effect_wk_jgb_effect1_73";
	var tmpObj = SingtonMgr.effectFactory.createEffect(tmpName);
	tmpObj.transform.position = new Vector2(parent.position.x - 0.1f,parent.position.y + 4.63f);
	tmpObj.name = tmpName;
}

/// <summary>
/// Spawns the st effect 2 above parent. Stage one uses it at each rod and at the hero.
/// </summary>
public static void createJgbSt(HeroBase hc_,Transform parent)
{
	var tmpName = "effect_wk_jgb_st";
	if(hc_.SkinId == 73)
	{
		tmpName = "effect_wk_jgb_st";
	}
	var tmpObj = SingtonMgr.effectFactory.createEffect(tmpName);
	tmpObj.transform.position = new Vector2(parent.position.x,parent.position.y + 2);
	tmpObj.name = tmpName;
}

}
