/*
 * Handles a hero's death and revival, its blade hit check, army-skill and main-skill activation,
 * and picking the nearest enemy hero, a front target or a stronghold. dead tears the hero down: it
 * disables control, ends per-hero effects, switches the physics mask to deadMaskBit, and
 * dispatches death events and scores. commonRevive undoes that state by restoring aliveMaskBit,
 * attributes, skill timers and animations, and it adds protective buffs. revive routes to
 * commonRevive or, in clone battles, to changeHero. Skill entry points first filter by canAttack,
 * silence and per-hero target checks, then spend the skill through skillManager, and only on
 * success play animation, sound and side effects.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HeroController : HeroBase,IPhysicsEvent
{
	/// <summary>
	/// Runs the full death sequence; dir is not read here. The AI is notified first, then per-hero
	/// cleanup runs, then the onHeroDead hook, then physics and animation, and last the
	/// mode-specific scoring and reports. A copy hero restores its owner's HP and returns early, so
	/// a copy never scores, never destroys a further copy and never advances the boss.
	/// </summary>
	public override void dead (int dir = 0)
	{
		if(aiModel)
		{
			ai.onHeroDead();
		}
		// Clearing alive and disabling this component and the gun controller stops updates and
		// firing until commonRevive turns them back on.
		base.alive = false;
		base.keepAnimation = false;
		base.enabled = false;
		this.gunCtrl.enabled = false;

		this.boneRotate = 0;

		XHDDJUnderSkill = false;
		// Hides every XHDDJ target effect, matching the skill flag cleared just above.
		for(int i=0;i<XHDDJTargetEffectArr.Count;i++)
		    XHDDJTargetEffectArr[i].SetActive(false);

        // Hero-specific death hooks; only the first matching id runs, and any other hero goes
        // straight to onHeroDead.
        if (heroId == 54)
        {
			buffManager.endBuffByType(113301);
        }
        else if(heroId == 77)
        {
			onJiangZiyaDead();
		}
		else if(heroId == 79)
		{
			onThirdDragonPrinceDead();
		}
		else if(heroId == 76)
		{
			onHMZQDead();
		}
		else if(heroId == 51)
		{
			onLQSDead();
		}
		else if(heroId == 29)
        {
			onWuKongDead();
        }
		else if(heroId == 69)
		{
			onIceHunterDead();
		}
		
		// Virtual hook, empty here, that runs after the per-hero cleanup so subclasses can add
		// death behavior.
		onHeroDead();
		
		if(null != attachDevilController)
		{
			attachDevilController.disappear();
		}

		// Switching the first shape to deadMaskBit and setting ReCheck makes the physics world
		// re-evaluate this body's collisions; commonRevive reverses it with aliveMaskBit.
		mBody.Shapes[0].MaskBit = this.deadMaskBit;
		mBody.ReCheck = true;
		
		setMoving(false,0);

        // The energy bar is redrawn only when there was energy to clear, so a hero already at zero
        // skips the UI update.
        if (diannengVal > 0)
        {
			diannengVal = 0;
			updateDiannengBar();
        }
		 
		// The death animation plays once on track 0, and the falcon, when present, mirrors it on
		// its own skeleton.
		SetAnimation(animas["deathAni"],false,0);
		if(null != HuaMulanFalcon)
			HuaMulanFalcon.state.SetAnimation(0,animas["deathAni"],false);
		// Skin 2005 has a blood bar sprite pair that is hidden on death.
		if(this.SkinId == 2005 && bloodSprBg)
		{
			bloodSprBg.gameObject.SetActive(false);
			bloodSpr.gameObject.SetActive(false);
		}
		
		preEndAllBuff = true;
		
		#region 纳兰复活机关
		// When fuhuoHero is linked, jiGuanFail is called so the revive device fails with this
		// death.
		if(null != fuhuoHero)
		{
			this.jiGuanFail();
		}
		#endregion
		
		#region 联机闯关hero阵亡
		// In ESCAPE battles blue heroes count deaths. Once deadTimes reaches maxDeadTimes,
		// autoRevive is turned off and the saveQuan and helpMe objects are shown; commonRevive
		// hides them again. With maxDeadTimes 3, for example, the third death turns off auto
		// revival.
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE
				&& TeamId == TeamID.BLUE)
		{
			this.deadTimes += 1;
			if(this.deadTimes >= this.maxDeadTimes)
			{
				this.autoRevive = false;
				if(null != this.saveQuan)
					this.saveQuan.SetActive(true);
				if(null != this.helpMe)
					this.helpMe.SetActive(true);
			}
		}
		#endregion
		
		// Monsters dispatch PveHeroDead and players HeroDead, so listeners can tell the two apart.
		if(isMonster)
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveHeroDead,this));
		}
		else
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDead,this));
		}
		
		if(isCopy)
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveHeroDead,this));
			if(null != myOwnerHero)
			{
				myOwnerHero.getAttrManager().addHpPer(100);
			}
			return;
		}
		
		// In RANK_BATTLE, DESTROY and ORE_CAR each death gives the opposing team one point;
		// commonRevive adds its extra buff in the same three modes.
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.DESTROY || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
		{
			int targetTeamId = TeamId == TeamID.BLUE ? TeamID.RED : TeamID.BLUE;
			SingtonMgr.gameManager.addScore(targetTeamId,1);
		}
				
        // A live copy of this hero is removed with it. Its body is deactivated before Destroy so
        // the physics world drops it first, and the copy countdown is reset.
        if (null != copyHero)
        {
            copyHeroTimeDown = 0f;
            HeroController h = copyHero.GetComponent<HeroController>();
			h.mBody.Active = false;
            Object.Destroy(copyHero);
            copyHero = null;
        }
		
		// In SPECIAL_TASK, heroType 1 counts deaths. From the fourth death on, each death adds 2
		// to deadTimeDown, capped at 10: 6 becomes 8, then 10, then stays 10.
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
		{
			if(heroType == 1)
			{
				this.deadTimes += 1;
				if(this.deadTimes >= 4)
				{
					this.deadTimeDown = Mathf.Min(this.deadTimeDown + 2,10);
				}
			}
		}

		// Only a boss that is not a copied boss advances the game to the next boss.
		if(this.isBoss && ! this.isCopyBoss)
		{
			SingtonMgr.gameManager.nextBoss();
		}

		// ESCAPE re-checks the game state only after the death counters above have been updated.
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
		{
			SingtonMgr.gameManager.checkGameState();
		}
		
		
		SingtonMgr.gameManager.battleReport.addReport(this.uid,"Dead : x:" + this.mBody.Pos.x + " y:" + this.mBody.Pos.y);
	}

	public virtual void onHeroDead()
	{
		
	}
	
	/// <summary>
	/// Restores a dead hero to a playable state. val is a revive position index, and -1 means the
	/// hero stays in place; in ONE_VS_ALL any passed val is replaced by a random index. It also
	/// resets attributes, skill timers, facing, control flags and control or negative buffs. It
	/// grants a 2-second buff 10010, plus a 5-second buff 10006 at 50 in the scoring modes.
	/// </summary>
	public void commonRevive(int val = -1)
	{
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL)
		{
			int count = GameObject.Find("foreGround").GetComponent<Map>().getRevivePosCount();
			// Seeding with the current frame number makes the pick depend only on that frame and
			// the position count. Note that the seed is global for every later Random call.
			Random.seed = AppDelegate.curFrame;
			val = Random.Range(0,count);
		}
		
		GameObject effect = SingtonMgr.effectFactory.createEffect("effect_revive");
		effect.name = "effect_revive";
		effect.transform.parent = this.transform;
		effect.transform.localPosition = new Vector3(0,0.8f,0);
		
		// Resetting the skeleton to its setup pose and clearing all tracks removes the death pose
		// before idle starts.
		skeletonAnimation.skeleton.SetToSetupPose();
		skeletonAnimation.state.ClearTracks();
		
		deadHideTime = 0;
		
		this.gameObject.SetActive(true);
		
		mBody.Shapes[0].MaskBit = this.aliveMaskBit;
		mBody.ReCheck = true;
		
		base.alive = true;
		// currentAnimation is cleared so no animation name from before death carries over.
		currentAnimation = string.Empty;
		
		SetAnimation(animas["idleAni"],true,0);
		if(null != HuaMulanFalcon)
			HuaMulanFalcon.state.SetAnimation(0,animas["idleAni"],true);
		base.enabled = true;
		this.gunCtrl.enabled = true;
		this.boneRotate = 0;
		
		beKillFlag = string.Empty;
		
		daoDelayTime = 0f;
		sldDelayTime = 0f;
		
		//设置属性
		this.attrManager.reset();
		
		skillManager.resetSkillTime(false,1);
		skillVal = 1;
		
		//设置移动
		setMoving(false,0);
		
		if(heroId == 44)
		{
			updateQiu(true);
		}

        // After revival, blue heroes face 1 and all others face -1.
        if (TeamId == TeamID.BLUE)
        {
            setDirection(1);
        }
        else
        {
            setDirection(-1);
        }
		
		//复活出现新的位置
		if(val != -1 && autoRevive)
		{
			// A new position is used only when an index was given and autoRevive is still on. In
			// ESCAPE, dead turns autoRevive off at maxDeadTimes, so that hero revives where it
			// fell.
			Vector3 trans = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(val);
			this.transform.position = trans;
			updateBodyPos();
		}
		
		if(isMonster)
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveHeroRevive,this));
		}
		else
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroRevive,this));
		}
		
		//复活后解决黑屏
		if(Uid == AppDelegate.UID)
		{
			// Only the local player's hero restores camera tracking and re-enables touch keys 1
			// and 2.
			AppDelegate.battleCamera.GetComponent<CamareController>().TrackPlayer(true);
			HeroManger.Instance.keyCanTouch[1] = true;
			HeroManger.Instance.keyCanTouch[2] = true;
		}
		// Observers get camera tracking back only if they were already tracking a hero.
		if(Model.battleVo.isObserver)
		{
			if(AppDelegate.battleCamera.trackHeroFlag)
                AppDelegate.battleCamera.GetComponent<CamareController>().TrackPlayer(true);
		}
		
		//无敌BUFF
		this.buffManager.addBuff(SkillFactory.createBuff(
			new BuffParam(10010,1f,2f)
			,this,null,0));
		
		// These are the same three modes that score a point in dead.
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.DESTROY || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
		{
			//复仇BUFF 50% 5秒
			this.buffManager.addBuff(SkillFactory.createBuff(
			new BuffParam(10006,
						50,
						5f,
						0,
						null)
				,this,this,0));
		}
		this.buffManager.preAddBuffUpdate();
		
		SingtonMgr.gameManager.battleReport.addReport(this.uid,"Revive");
		
		// The control flags are reset and control and negative buffs are ended last, so effects
		// from before death do not carry into the new life.
		this.Stop = false;
		this.stopNum = 0;
		this.bCanAttack = true;
		this.bCanFlashWhenStop = false;
		this.bCanTuisanWhenStop = false;
		this.buffManager.endAllControlBuff();
        this.buffManager.endNegativeBuff();

		// Hides the ESCAPE rescue markers that dead shows.
		if(null != this.saveQuan)
			this.saveQuan.SetActive(false);
		if(null != this.helpMe)
			this.helpMe.SetActive(false);
	}
	
	/// <summary>
	/// Revives through commonRevive with the given position index.
	/// </summary>
	public void changeRevive(int val = -1)
	{
		commonRevive(val);
	}
	
	/// <summary>
	/// Returns false and does nothing while the hero is alive; otherwise it returns true. In CLONE
	/// battles, changeHero replaces revival when the game manager says the team must change hero
	/// and this hero is not the team's current one; in every other case commonRevive runs.
	/// </summary>
	public override bool revive(int val = -1)
	{
		if( ! this.alive)
		{
			if(Model.battleVo.battleType == BATTLE_TYPE.CLONE)
			{
				if(SingtonMgr.gameManager.isNeedChangeHero((int)TeamId,this.heroId) && heroId != SingtonMgr.gameManager.getCurHeroId((int)TeamId))
				{
					this.changeHero();
					return true;
				}
				else
				{
					commonRevive(val);
				}
			}
			else
			{
				commonRevive(val);
			}
			
			return true;
		}
		return false;
	}
	
	
	
	
	
	
	//检测刀的碰撞
	private void checkDaoCol()
	{
		// Blade hit check on a radius-1 circle at daoCheckPos from the hero, with x mirrored by
		// faceDir. An offset of (1.5,0.5) while facing left from (10,2) gives a centre of
		// (8.5,2.5). Every enemy hero, tower or ore found takes a PerDamage of 0.2.
		Vector2 pos = getRPosition();
		
		pos.x = pos.x + daoCheckPos.x * faceDir;
		pos.y = pos.y + daoCheckPos.y;
		
		// The two bit arguments filter which bodies are returned, and a null result means no hits.
		List<PhysicsBody> arr = PhysicsWorld.Instance.OverlapCircleAll(pos,1f,Constant.BulletBit,Constant.HeroBit);
		
		SingtonMgr.gameManager.battleReport.addReport(this.uid,"Dao ");
		if(null != arr)
		{
			for(int i=0 ;i<arr.Count;i++)
			{
				PhysicsBody bar = arr[i];
				if(null != bar.MGameObject)
				{
					if(bar.MGameObject.CompareTag("Hero"))
					{
						HeroBase hb = bar.MGameObject.GetComponent<HeroBase>();
						if(hb.TeamId != TeamId)
						{
							// Each hit builds a throwaway object to carry the attack data, and it
							// is destroyed right after getHurt.
							GameObject gameObj = new GameObject();
							AttackController ac = (AttackController)gameObj.AddComponent(typeof(AttackController));
							ac.AttackType = EAttackType.Dao;
							ac.setOwner(this,false);
							ac.PerDamage = 0.2f;
							// Only heroes take the reduced ratio while buff 30006 is active: 0.2
							// times a table percentage, so 50 gives 0.1. Towers and ores always
							// take 0.2.
							if(buffManager.getBuffEffect(30006) > 0f)ac.PerDamage = ac.PerDamage * BaseData.SubBuffBaseMap[112][111203].Effect / 100;
							hb.getHurt(ac,1);
							
							GameObject.Destroy(gameObj);
							SingtonMgr.gameManager.battleReport.addReport(this.uid,"Dao :" + hb.Uid);
						}
					}
					else if(bar.MGameObject.CompareTag("Tower"))
					{
						Tower t = bar.MGameObject.GetComponent<Tower>();
						if(t.TeamId != TeamId)
						{
							GameObject gameObj = new GameObject();
							AttackController ac = (AttackController)gameObj.AddComponent(typeof(AttackController));
							ac.AttackType = EAttackType.Dao;
							ac.setOwner(this,false);
							ac.PerDamage = 0.2f;
							t.getHurt(ac);
							
							GameObject.Destroy(gameObj);
						}
					}
					else if(bar.MGameObject.CompareTag("Ore"))
					{
						Ore e = bar.MGameObject.GetComponent<Ore>();
						if(e.TeamId != TeamId)
						{
							GameObject gameObj = new GameObject();
							AttackController ac = (AttackController)gameObj.AddComponent(typeof(AttackController));
							ac.AttackType = EAttackType.Dao;
							ac.setOwner(this,false);
							ac.PerDamage = 0.2f;
							e.getHurt(ac,1);
							GameObject.Destroy(gameObj);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true when skill 1008 or 1009 must be blocked because no valid target is near, after
	/// showing a no-target state. False means the skill may go ahead, and any other id returns
	/// false.
	/// </summary>
	public bool extraSkillCheck(int skillId)
    {
        if (skillId == 1008)
        {
			Map map = SingtonMgr.gameManager.GameMap;
			int otherTeamId = TeamId == TeamID.BLUE ? TeamID.RED : TeamID.BLUE;
			Vector3 currHeroPos = (Vector3)getRPosition();
			// 1008 is allowed by the first living tower within 4 units from either team, or by a
			// gray tower within 2 units. An enemy tower at 3.5 allows it, but a gray one at 3.5
			// does not.
			if(0 != map.towerDic[otherTeamId].Count)
			{
				foreach(Tower tw in map.towerDic[otherTeamId].Values)
				{
					if(tw.Alive)
					{
						Vector3 twPos = (Vector3)tw.getRPosition();
						float dis = Mathf.Sqrt(Mathf.Pow(twPos.x - currHeroPos.x,2) + Mathf.Pow(twPos.y - currHeroPos.y,2));
						if(dis < 4f)
						{
							return false;
						}
					}
				}
			}
			if(0 != map.towerDic[TeamId].Count)
			{
				foreach(Tower tw in map.towerDic[TeamId].Values)
				{
					if(tw.Alive)
					{
						Vector3 twPos = (Vector3)tw.getRPosition();
						float dis = Mathf.Sqrt(Mathf.Pow(twPos.x - currHeroPos.x,2) + Mathf.Pow(twPos.y - currHeroPos.y,2));
						if(dis < 4f)
						{
							return false;
						}
					}
				}
			}
			if(0 != map.towerDic[TeamID.GRAY].Count)
			{
				foreach(Tower tw in map.towerDic[TeamID.GRAY].Values)
				{
					if(tw.Alive)
					{
						Vector3 twPos = (Vector3)tw.getRPosition();
						float dis = Mathf.Sqrt(Mathf.Pow(twPos.x - currHeroPos.x,2) + Mathf.Pow(twPos.y - currHeroPos.y,2));
						if(dis < 2f)
						{
							return false;
						}
					}
				}
			}
			
			DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
			dd.Pos = this.transform.position;
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
			return true;
        }
		else if(skillId == 1009)
        {
			Map map = SingtonMgr.gameManager.GameMap;
			Vector3 currHeroPos = (Vector3)getRPosition();
			
			// 1009 is allowed by a stronghold not owned by this team within 4 units; ownership
			// alone decides which strongholds count.
			for(int i=0;i<map.judianList.Count;i++)
			{
				Judian judian = map.judianList[i];
				if(judian.OwnerTeamId != TeamId)
				{
					Vector3 twPos = (Vector3)judian.MBody.Pos;
					float dis = Mathf.Sqrt(Mathf.Pow(twPos.x - currHeroPos.x,2) + Mathf.Pow(twPos.y - currHeroPos.y,2));
					if(dis < 4f)
					{
						return false;
					}
				}
			}
			
			DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
			dd.Pos = this.transform.position;
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
			return true;
        }
		return false;
    }

	/// <summary>
	/// Skills 1003 and 1010 pass the gate even when canAttack fails, and 1004 passes when
	/// bCanTuisanWhenStop is set. A blocked 1008 or 1009 returns before onCommonAttack. The hero
	/// effects and commonAttack run only when useArmySkill1 succeeds, and skillId 0 means use
	/// ArmySkill1.
	/// </summary>
	public override void armySkill1Attack(int skillId = 0)
	{
        if (canAttack() || skillId == 1003 || skillId == 1010
                          || (skillId == 1004 && bCanTuisanWhenStop))
        {
            if (extraSkillCheck(skillId))
                return;

			onCommonAttack();
			if(skillManager.useArmySkill1())
			{
				if(heroId == 53)
				{
					#region 秦琪军备一检测
					bQSAttackCrite = true;
					// Hero 53 gets two heal buffs, one for normal attacks and one for skill
					// attacks, with the same table percentage and time; an Effect of 20 gives 0.2.
					buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerByNormalAtkBuff(
							new BuffParam(113202,
									(float)BaseData.SubBuffBaseMap[132][113202].Effect / 100,
									BaseData.SubBuffBaseMap[132][113202].Time)
								,this,this));
					buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBySkillAtkBuff(
							new BuffParam(113202,
									(float)BaseData.SubBuffBaseMap[132][113202].Effect / 100,
									BaseData.SubBuffBaseMap[132][113202].Time)
								,this,this));
					#endregion
				}
				else if(heroId == 63)
				{
					createMonkBeSkill();
				}
				
				if (skillId == 0)
				{
					commonAttack(this.ArmySkill1);
				}
				else
				{
					commonAttack(skillId);
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns the sld projectile at the hero and launches it along AttackDeg at speed 12 plus 6
	/// upward; at 30 degrees this gives about (10.39, 12).
	/// </summary>
	public void sldFire()
	{
		GameObject sldObj = SingtonMgr.bulletFactory.createSld("sld");
		sldObj.transform.position = (Vector3)this.getRPosition();
		
		SldController tc = sldObj.GetComponent<SldController>();
		if(null != tc)
		{
			tc.setOwner(this,false);
		}
		else
		{
			tc = sldObj.AddComponent(typeof(SldController)) as SldController;
		}
		float attackAngle = Mathf.Deg2Rad * AttackDeg;
		tc.setVelocity(12f * Mathf.Cos(attackAngle),6f + 12f * Mathf.Sin(attackAngle));
		
		SingtonMgr.gameManager.battleReport.addReport(this.uid,"Sld ");
	}

	/// <summary>
	/// Same flow as armySkill1Attack, but it spends through useArmySkill2 and defaults to
	/// ArmySkill2.
	/// </summary>
	public override void armySkill2Attack(int skillId = 0)
	{
        if (canAttack() || skillId == 1003 || skillId == 1010
                          || (skillId == 1004 && bCanTuisanWhenStop))
        {
            if (extraSkillCheck(skillId))
                return;

			onCommonAttack();
			if(skillManager.useArmySkill2())
			{
				if(heroId == 53)
				{
					#region 秦琪军备二检测
					bQSAttackCrite = true;
					buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerByNormalAtkBuff(
							new BuffParam(113202,
									(float)BaseData.SubBuffBaseMap[132][113202].Effect / 100,
									BaseData.SubBuffBaseMap[132][113202].Time)
								,this,this));
					buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBySkillAtkBuff(
							new BuffParam(113202,
									(float)BaseData.SubBuffBaseMap[132][113202].Effect / 100,
									BaseData.SubBuffBaseMap[132][113202].Time)
								,this,this));
					#endregion
				}
				else if(heroId == 63)
				{
					createMonkBeSkill();
				}
				
				if (skillId == 0)
				{
					commonAttack(this.ArmySkill2);
				}
				else
				{
					commonAttack(skillId);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns false unless the skill is ready. Ready means skill 63 with skillTimes left, or
	/// SkillCD at or below zero except when it equals -100 with no attackCtrl. For skill 91 not
	/// already in use, energy must be at least 50 while jumping or 20 otherwise, else a tip is
	/// shown and false is returned.
	/// </summary>
	public bool preUseSkill()
	{
		bool res = true;
		if(skillManager.getSkillId() == 63 && skillManager.skillTimes > 0
				|| ((float)skillManager.SkillCD <= 0
					&& ((float)skillManager.SkillCD != -100f || null != skillManager.attackCtrl)))
		{
		}
		else
		{
			return false;
		}
		
		if(skillManager.getSkillId() == 91
		   && !LXSUnderUseSkill)
		{
			if(jumping)
			{
				if(this.diannengVal < 50)
				{
					Proxy.textTipProxy.addText("能量不足!");
					res = false;
				}
			}
			else
			{
				if(this.diannengVal < 20)
				{
					Proxy.textTipProxy.addText("能量不足!");
					res = false;
				}
			}
		}
		return res;
	}
	
	/// <summary>
	/// Uses skill id 1.
	/// </summary>
	public override bool useSkill()
	{
		return useSkill(1);
	}
	
	/// <summary>
	/// Runs in three stages. First comes a gate that lets the listed heroes skip the silence and
	/// canAttack check, then hero-specific target checks that show a reason and return false, then
	/// skillManager.useSkill. Only a successful spend triggers the attack hook, sound, animation,
	/// energy refill and onDajiDevilAttack. A failed spend shows no-target except for skill ids 25,
	/// 39, 65, 103 and 91.
	/// </summary>
	public override bool useSkill(int id)
	{
		if(heroId == 47 && null != JCDPController && JCDPController.Alive)
		{
		}
		else if((heroId == 51 && UseSkillStep == 0)
		        || (heroId == 70) || (heroId == 2) || (heroId == 17))
        {
		}
		else
		{
            if (heroId == 29)
            {
				//变成人或者猴子BUFF
				this.buffManager.addBuff(CommonSkillFactory.createCommonVoidTransfigurationControlBuff(
						new BuffParam(108407,1f,BaseData.SubBuffBaseMap[84][108407].Time)
							,this,this));
            }

			// A silenced hero, or one that cannot attack, is refused unless buff 81 has a non-zero
			// effect.
			if(buffManager.isExistSilenceBuff()
			   || ! canAttack())
			{
				if(buffManager.getBuffEffect(81) == 0)
					return false;
			}
		}
		
		
		// Hero 37 needs a DLAtkTarget, and it must lie within 10 units.
		if(heroId == 37)
		{
			if(null != DLAtkTarget)
			{
				Vector2 posd = new Vector2(0,0);
				if(DLAtkTarget.CompareTag("Hero"))
				{
					posd = DLAtkTarget.GetComponent<HeroBase>().getRPosition();
				}
				else if(DLAtkTarget.CompareTag("Tower"))
				{
					posd = DLAtkTarget.GetComponent<Tower>().getRPosition();
				}
				else if(DLAtkTarget.CompareTag("Ore"))
				{
					posd = DLAtkTarget.GetComponent<Ore>().getRPosition();
				}
				
				Vector2 posf = getRPosition();
				float disf = Mathf.Sqrt(Mathf.Pow((posf.x - posd.x),2) + Mathf.Pow((posf.y - posd.y),2));
				if(disf > 10f)
				{
					DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
					dd.Pos = this.transform.position;
					Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
					return false;
				}
			}
			else
			{
				DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
				dd.Pos = this.transform.position;
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
				return false;
			}
		}
		else if(heroId == 53)
		{
			if(useSkillStep == 0)
			{
				// Hero 53 at step 0 needs an enemy within the table distance divided by 100, so an
				// Effect of 500 means 5 units.
				List<HeroBase> badHeros = SingtonMgr.gameManager.getBadHeroArrInnerDis(this,((float)BaseData.SubBuffBaseMap[131][113109].Effect) / 100);
				if(badHeros.Count == 0)
				{
					DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
					dd.Pos = this.transform.position;
					Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
					return false;
				}
			}
		}
		else if(heroId == 75)
		{
			// Hero 75 is refused only when it has fewer spirit objects than the table count and
			// also none stored.
			if(this.GuanYuSpiritObjCtrlArr.Count < BaseData.SubBuffBaseMap[178][117804].Effect
				   && this.GuanYuStoreSpiritNum <= 0)
			{
				DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"关羽存储英魂数量不足");
				dd.Pos = this.transform.position;
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
				return false;
			}
		}
		else if(heroId == 71)
		{
			// Hero 71 needs a live marked hero, tower or ore only after step 0.
			if(this.UseSkillStep <= 0)
			{
			
			}
			else
			{
				if(null != WolvesDocSkillTargetHero && WolvesDocSkillTargetHero.Alive
					|| null != WolvesDocSkillTargetTower && WolvesDocSkillTargetTower.Alive
					|| null != WolvesDocSkillTargetOre && WolvesDocSkillTargetOre.Alive)
				{
				}
				else
				{
					DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"先用普攻或军备标记连招目标!");
					dd.Pos = this.transform.position;
					Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
					return false;
				}
			}
		}
        else if(heroId == 79)
        {
            // While hero 79's dragon-gun attack is active, a dragon-gun target must be set.
            if(bThirdDragonPrinceUnderDragonGunAtk)
            {
				if(null == this.targetOfDragonGunThirdDragonPrince)
				{
					DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
					dd.Pos = this.transform.position;
					Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
					return false;
				}
            }
        }
		
		if(skillManager.useSkill(id))
		{
			
            if (heroId != 1 && heroId != 12)
            {
				onCommonAttack();
			}
			
			// The skill sound plays only when the hero's sound table has key 2 and exactly two
			// entries, and it does not play for heroes 78 and 76.
			if (HeroConfig.SoundResDic[HeroId].ContainsKey(2) 
					&& heroId != 78 && heroId != 76)
            {
                if (HeroConfig.SoundResDic[HeroId].Count == 2)
                {
                    AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip(HeroConfig.SoundResDic[HeroId][2]));
                }
			}
			
			
			// The heroes listed here do not queue skillAni on track 2.
			if(heroId != 18 && heroId != 21 
					&& heroId != 29 && heroId != 27 && heroId != 28 && heroId != 33 && heroId != 34 && heroId != 35
					&& heroId != 41 && heroId != 42 && heroId != 53 && heroId != 49
					&& heroId != 79)
			{
				AddAnimation(animas["skillAni"],false,2);
			}
			
			if(heroId == 26)
			{
				keepAnimation = true;
			}
			
            // With buff 84 active, energy is always raised to the cap of 100; 30, for example,
            // becomes 100.
            if (buffManager.getBuffEffect(84) > 0)
            {
                diannengVal = Mathf.Min(diannengVal + 100,100);
				updateDiannengBar();
            }

            onDajiDevilAttack();

			return true;
		}
		else
		{
			if(skillManager.getSkillId() != 25
		        && skillManager.getSkillId() != 39
		        && skillManager.getSkillId() != 65
				&& skillManager.getSkillId() != 103
				&& skillManager.getSkillId() != 91)
			{
				DmgDetail dd = new DmgDetail(this.Uid,string.Empty,EBattleState.Back,0,"没有目标");
				dd.Pos = this.transform.position;
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,dd));
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the nearest alive, visible candidate. minDis starts at 10000, and a candidate
	/// replaces the best only when it is at least 0.00001 closer, so ties keep the first one found.
	/// </summary>
	public override HeroBase lockMonster()
	{
		Vector2 posf = getRPosition();
		
		HeroBase ret = null;
		float minDis = 10000;
		
		// This branch is taken for a copy in SPECIAL_TASK or for any hero in PROTECT. Monsters are
		// searched first, and enemy heroes only when no monster qualified.
		if(isCopy && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PROTECT)
		{
			foreach(Monster hc in HeroManger.Instance.monsterMap.Values)
			{
				if(hc.Alive && ! hc.Hide)
				{
					Vector2 posHc = hc.getRPosition();
					
					float dis = Mathf.Sqrt(Mathf.Pow((posf.x - posHc.x),2) + Mathf.Pow((posf.y - posHc.y),2));
					if(minDis - dis >= 0.00001f)
					{
						minDis = dis;
						ret = hc;
					}
				}
			}
			
			if(null == ret)
			{
				foreach(HeroController hc in HeroManger.Instance.enemyHeroMap.Values)
				{
					if(hc.RUid != this.RUid && hc.TeamId != this.TeamId)
					{
						if(hc.Alive && ! hc.Hide)
						{
							Vector2 posHc = hc.getRPosition();
							
							float dis = Mathf.Sqrt(Mathf.Pow((posf.x - posHc.x),2) + Mathf.Pow((posf.y - posHc.y),2));
							if(minDis - dis >= 0.00001f)
							{
								minDis = dis;
								ret = hc;
							}
						}
					}
				} 
			}
		}
		else
		{
			// All other heroes are searched, of any team in ONE_VS_ALL and enemies otherwise,
			// keeping only heroes near ownerNpc when an owner NPC is set.
			foreach(HeroController hc in HeroManger.Instance.heroMaps.Values)
			{
				if(hc.RUid != this.RUid)
				{
					if((SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && hc.TeamId != this.TeamId)
						|| (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL))
					{
						bool isNPCOk = true;
						if(this.ownerNpc != null)
						{
							if(! this.ownerNpc.isNearHero(hc))isNPCOk = false;
						}
						
						if(hc.Alive && ! hc.Hide && isNPCOk)
						{
							Vector2 posHc = hc.getRPosition();
							
							float dis = Mathf.Sqrt(Mathf.Pow((posf.x - posHc.x),2) + Mathf.Pow((posf.y - posHc.y),2));
							if(minDis - dis >= 0.00001f)
							{
								minDis = dis;
								ret = hc;
							}
						}
					}
				}
			}
		}
		
		if(null != ret)
		{
			return ret;
		}
		return null;
	}

	/// <summary>
	/// Works like lockMonster's default branch but only within 5 units, matches on Uid, and also
	/// requires ai.attackTest. On a hit it turns this hero toward the target, -1 when the target is
	/// to the left.
	/// </summary>
	public override HeroBase lockFrontMonster()
	{
		Vector2 posf = getRPosition();
		
		HeroController ret = null;
		float minDis = 10000;
		int dir = 1;
		
		foreach(HeroController hc in HeroManger.Instance.heroMaps.Values)
		{
			if(hc.Uid != this.Uid)
			{
				if((SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && hc.TeamId != this.TeamId)
					|| (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL))
				{
					if(hc.Alive && ! hc.Hide)
					{
						Vector2 posHc = hc.getRPosition();
						
						// The ai field must be set for any hero that reaches this test.
						if(this.ai.attackTest(hc))
						{
							float dis = Mathf.Sqrt(Mathf.Pow((posf.x - posHc.x),2) + Mathf.Pow((posf.y - posHc.y),2));
							if(dis <= 5f && minDis - dis >= 0.00001f)
							{
								minDis = dis;
								ret = hc;
								if(posf.x - posHc.x > 0.00001f)
								{
									dir = -1;
								}
								else
								{
									dir = 1;
								}
							}
						}
					}
				}
			}
		}
		
		if(null != ret)
		{
			this.setDirection(dir);
			return ret;
		}
		return null;
	}

	/// <summary>
	/// Picks a random stronghold not owned by this team, or returns null when there is no map or
	/// none qualify.
	/// </summary>
	public override Judian lockJudian()
	{
		if(null != SingtonMgr.gameManager.GameMap)
		{
			if(SingtonMgr.gameManager.GameMap.judianList.Count == 0)return null;
			
			List<Judian> arr = new List<Judian>();
			for(int i=0;i<SingtonMgr.gameManager.GameMap.judianList.Count;i++)
			{
				Judian judian = SingtonMgr.gameManager.GameMap.judianList[i];
				if(judian.OwnerTeamId != TeamId)
				{
					arr.Add(judian);
				}
			}
			
			int len = arr.Count;
			if(len > 0)
			{
				// The seed mixes the frame, flagId and the BulletBox attribute cast to int, so the
				// same inputs repeat the pick; three candidates give an index from 0 to 2.
				Random.seed = AppDelegate.curFrame + flagId + (int)attrManager.BulletBox;
				int index = Random.Range(0,len);
				return arr[index];
			}
			
			return null;
		}
		return null;
	}
}
