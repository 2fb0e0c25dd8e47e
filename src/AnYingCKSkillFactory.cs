/*
 * Builds buffs for one hero's skills, each with delegates that run when the buff system calls
 * them. createBuff23 launches a hidden trap that slides forward, stops and bobs, then damages and
 * slows the first living enemy hero it touches. createYinshenBuff fades the hero's Spine skeleton
 * and child sprites and sets Hide. createAyckBuff is a staged mark whose third stage deals damage
 * and removes itself. Tuning values are read from BaseData.SubBuffBaseMap each time a buff is
 * built or started.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Spine.Unity;

public class AnYingCKSkillFactory 
{
    public AnYingCKSkillFactory()
    {

    }

    /// <summary>
    /// The caster gets a type 10011 buff right here, when this method runs, not when the returned
    /// buff starts; its duration comes from entry 104802. canUpdate and updateFuncId are captured
    /// locals shared by the timer callback, the per-frame update and the contact handler.
    /// </summary>
    public static BuffBase createBuff23(HeroBase hc_, BuffBaseVo buffData) {
        BuffBase buff = new BuffBase(buffData);
        buff.DelayTime = 0.3f;
		bool canUpdate = false;
		int updateFuncId = 0;
        buff.startFunc = delegate()
		{
            // The skill timer is reset only when skillTimes is non-zero; a missing skill manager
            // just skips this step.
            if(null != hc_.getSkillManager() && 0 != hc_.getSkillManager().skillTimes)
            {
                hc_.getSkillManager().resetSkillTime(false, 1);
            }

			if(hc_.Alive)
			{
				string res = "effect_ci";
				string boom = "skill_baozha_ayck";
				if(77 == hc_.SkinId)
				{
					res = "effect_ci_77";
					boom = "skill_baozha_ayck_77";
				}
				//创建特效地雷
	            GameObject obj = SingtonMgr.effectFactory.createEffect(res);
	            Vector3 v = hc_.getRPosition();
	            // The trap spawns one unit ahead of the caster: with FaceDir -1, a caster at x = 5
	            // puts it at x = 4.
	            v.x = v.x + hc_.FaceDir * 1;
	            obj.transform.position = v;
	            
	            Vector3 scale = obj.transform.localScale;
	            scale.x = 1.5f;
	            scale.y = 1.5f;
	            obj.transform.localScale = scale;

	            obj.name = res;

	            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(obj, true);
				objCtrl.Time = 10;
				objCtrl.setOwner(hc_);
				objCtrl.ExplosionRes = boom;

				// A zero-gravity trigger circle of radius 0.3 in the sensor category, masked to
				// hero bodies only, so it reports contacts without pushing anything.
				PhysicsBody mBody = PhysicsWorld.Instance.createBody();
		        mBody.MGameObject = obj;
				mBody.EventDispter = objCtrl;
				mBody.GravitySacel = 0;
				mBody.IsStatic = false;
				mBody.Pos = new Vector2(v.x, v.y);
				ShapeInfo shapeInfo1 = new ShapeInfo();
				shapeInfo1.type = ShapeType.Circle;
				shapeInfo1.isTrigger = true;
				shapeInfo1.radius = 0.3f;
		        shapeInfo1.categoryBit = Constant.SensorBit;
		        shapeInfo1.maskBit = Constant.HeroBit;
				mBody.createShape(shapeInfo1);
				objCtrl.MBody = mBody;

				Color c =  objCtrl.MGameObject.GetComponent<SpriteRenderer>().color;
                // Only the caster's team and observers can see the trap.
                if(hc_.TeamId == SingtonMgr.gameManager.MyTeamId || Model.battleVo.isObserver)  
                {
                    c.a = 1;
                }
                else
                {
                    c.a = 0;
                }
                objCtrl.MGameObject.GetComponent<SpriteRenderer>().color = c;

				// Speed is entry 104805's Effect divided by 100 along the facing, so Effect 300
				// gives 3; after that entry's Time the callback stops the trap and sets canUpdate
				// to start the bobbing.
				objCtrl.setVelocityX(hc_.FaceDir * BaseData.SubBuffBaseMap[48][104805].Effect / 100);
				updateFuncId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(BaseData.SubBuffBaseMap[48][104805].Time, delegate(){
					// The contact handler nulls objCtrl after firing, so this check stops a late
					// callback from using it.
					if(null != objCtrl)
					{
						objCtrl.setVelocityX(0);
						canUpdate = true;
					}
			    }, 1);

				objCtrl.updateFunc = delegate(float param){
					if(canUpdate)
					{
						Vector2 vv = objCtrl.MBody.Pos;
						// yMoveStep runs a 121-call cycle: calls 0-59 raise the body 0.005 each
						// (0.3 total), 60-119 lower it by the same 0.3, and call 120 only resets
						// the counter.
						if(objCtrl.yMoveStep < 60)
						{
							vv.y = vv.y + 0.005f;
							objCtrl.yMoveStep += 1;
						}else if(objCtrl.yMoveStep < 120)
						{
							vv.y = vv.y - 0.005f;
							objCtrl.yMoveStep += 1;
						}else if(objCtrl.yMoveStep == 120)
						{
							objCtrl.yMoveStep = 0;
						}
						objCtrl.MBody.Pos = vv;
					}
				};

				objCtrl.contactBeginFunc = delegate(ConcactInfo info) {
					// Either body of the pair may be the trap, so take the other one.
					PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
					if(null == body.MGameObject) {
						return;
					}
			        if(body.MGameObject.CompareTag("Hero")) {
			            HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
			            if(hero.TeamId != hc_.TeamId && hero.Alive)
						{
							//创建攻击物体
					        GameObject attackObject = new GameObject();
					        AttackController attackController = attackObject.AddComponent<AttackController>();
					        attackController.setOwner(hc_);
					        attackController.DamageMult = BaseData.SubBuffBaseMap[48][104803].Effect / 100;

					        attackController.CritVal = (ObscuredInt)BattleCal.calCritVal(hc_.getAttrManager());

					        hero.getHurt(attackController);
							
							GameObject.Destroy(attackObject);

							if(null != objCtrl.Owner.getSkillManager()) {
								objCtrl.Owner.getSkillManager().skillTimes = Mathf.Max(objCtrl.Owner.getSkillManager().skillTimes - 1, 0);
							}
							objCtrl.OnExplode();
							objCtrl.recovery();

							objCtrl = null;

							// Cancels the pending stop-and-bob callback, then slows the hit hero
							// with strength and duration from entry 104804.
							SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(updateFuncId);
							hero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(104804, BaseData.SubBuffBaseMap[48][104804].Effect / 100, BaseData.SubBuffBaseMap[48][104804].Time, 0, null), hero, hc_));
						}
			        }
					
        		};
			}
			return true;
        };

        hc_.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10011, 1, BaseData.SubBuffBaseMap[48][104802].Time, 0, null), hc_));
		
		return buff;
	}
	
	/// <summary>
	/// 隐身buff
	/// </summary>	
	public static BuffBase createYinshenBuff(BuffParam param, HeroBase hc_)
    {
        // Effect is fixed at 1; param supplies only the duration, which falls back to the default
        // when not positive.
        BuffBase buff = new BuffBase();
        buff.Effect = 1;
        //隐身持续时间1.5秒
        buff.Time = param.time > 0 ? param.time : 1.5f;
        buff.Type = 10011;
        buff.startFunc = delegate()
        {
        	// The same alpha goes on the skeleton and on every SpriteRenderer under rotateNode, so
        	// attached effects fade with the body.
        	if(SingtonMgr.gameManager.MyTeamId == hc_.TeamId || Model.battleVo.isObserver) {
                hc_.skeletonAnimation.skeleton.A = 0.2f;

                SpriteRenderer[] sr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer s in sr)
                {
                    Color c1 = s.color;
                    c1.a = 0.2f;
                    s.color = c1;
                }
            }else {
            	hc_.skeletonAnimation.skeleton.A = 0;

                SpriteRenderer[] sr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer s in sr)
                {
                	Color c1 = s.color;
                    c1.a = 0;
                    s.color = c1;
                }
            }
            hc_.Hide = true;
            
            return true;
        };
        buff.endFunc = delegate()
        {
            //结束前已经再次进行隐身
            
            if (hc_.buffManager.getBuffEffect(1) != 0 || hc_.buffManager.getBuffEffect(10017) != 0)
            {
                // While a type 1 or type 10017 buff still reports an effect, the hero stays hidden
                // and nothing is restored.
                return true;
            }
            //效果结束
            hc_.skeletonAnimation.skeleton.A = 1;

            SpriteRenderer[] sr = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer s in sr)
            {
                Color c1 = s.color;
                c1.a = 1;
                s.color = c1;
            }
            hc_.Hide = false;
            return true;
        };
        return buff;
    }

    /// <summary>
    /// A mark placed on hc_ by hitHc_, lasting 700; the value getBuffEffect returns for type 10012
    /// when this starts picks the stage.
    /// </summary>
    public static BuffBase createAyckBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_)
    {
        BuffBase buff = new BuffBase();
        buff.Effect = 1;
        buff.Time = 100 * 7;
        buff.Type = 10012;
        buff.startFunc = delegate()
        {
            float mark = hc_.buffManager.getBuffEffect(10012);
            if (mark == 1)
            {
            	// Stage 1 attaches three copies under rotateNode, all named effect_ayckbuff so
            	// stage 2 and endFunc can find them by name, with sprites _2, _1 and _2.
            	GameObject effect2 = SingtonMgr.effectFactory.createEffect("effect_ayckbuff");
            	effect2.name = "effect_ayckbuff";
                effect2.transform.parent = hc_.rotateNode;
                effect2.transform.localPosition = new Vector3(0, 2.2f, 0);
                effect2.GetComponent<SpriteRenderer>().sprite = View.scene.getBattleSpriteAsset("effect_ayckbuff_2");
				
				GameObject effect1 = SingtonMgr.effectFactory.createEffect("effect_ayckbuff");
            	effect1.name = "effect_ayckbuff";
                effect1.transform.parent = hc_.rotateNode;
                effect1.transform.localPosition = new Vector3(-0.3f, 2f, 0);
                effect1.GetComponent<SpriteRenderer>().sprite = View.scene.getBattleSpriteAsset("effect_ayckbuff_1");

				GameObject effect = SingtonMgr.effectFactory.createEffect("effect_ayckbuff");
            	effect.name = "effect_ayckbuff";
                effect.transform.parent = hc_.rotateNode;
                effect.transform.localPosition = new Vector3(0.3f, 2f, 0);
                effect.GetComponent<SpriteRenderer>().sprite = View.scene.getBattleSpriteAsset("effect_ayckbuff_2");
			}else if(mark == 2)
			{
				// Stage 2 changes only the first child found by that name.
				Transform effect = hc_.rotateNode.Find("effect_ayckbuff");
				effect.GetComponent<SpriteRenderer>().sprite = View.scene.getBattleSpriteAsset("effect_ayckbuff_1");
			}else if(mark == 3)
			{
				// Stage 3 hurts the holder with hitHc_ as owner, entry 104902's multiplier and
				// isSkill set, plays the explosion at the holder, then ends every type 10012 buff.
				GameObject attackObject = new GameObject();
		        AttackController attackController = attackObject.AddComponent<AttackController>();
		        attackController.setOwner(hitHc_);
		        attackController.DamageMult = BaseData.SubBuffBaseMap[49][104902].Effect / 100;
		        attackController.isSkill = true;

		        hc_.getHurt(attackController);

		        GameObject.Destroy(attackObject);

		        Quaternion rot = Quaternion.Euler(0, 0, 0);
				GameObject obj = SingtonMgr.effectFactory.createEffect("skill_baozha_ayck");
				obj.name = "skill_baozha_ayck";
				obj.transform.position = hc_.transform.position;
				obj.transform.localRotation = rot;

		        hc_.buffManager.endBuffByType(10012);
			}
			return true;
        };
        buff.endFunc = delegate()
        {
			// Each marker is looked up again by name after the previous one is recovered; the
			// counter stops the loop after five recoveries.
			Transform effect = hc_.rotateNode.Find("effect_ayckbuff");
        	int tempCount = 0;
			while(null != effect)
			{
				PoolManager.Instance.RecoveryObj(effect.gameObject);
				effect = hc_.rotateNode.Find("effect_ayckbuff");
				tempCount++;
				if(tempCount > 4) break;
			}
            return true;
        };
        return buff;
    }
}
