/*
 * Chooses attack targets (mechanisms, ores, towers), reacts to physics contacts, builds one hero's
 * bomb and orb effects, and sends its input as battle sync messages. The lock methods read the
 * shared map from SingtonMgr.gameManager.GameMap, and they reseed Unity's global random generator
 * from the current frame and per-hero values before every random pick. Each contact callback first
 * finds the other body, then branches on its tag. Ground contacts record a direction per body in
 * onContactBegin, which onContactEnd reads back to undo the same counter. The BPLL methods chain:
 * a kick bomb that hits an enemy hero plants a time bomb, and when that expires it calls
 * createBPLLBombExplore.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HeroController:HeroBase ,IPhysicsEvent{

	/// <summary>
	/// Returns the nearest mechanism in NotActive state, or null when there is no map, the list is
	/// empty, or no candidate is closer than the 10000 starting distance.
	/// </summary>
	public override JiGuan lockJiGuan (){
		if (null != SingtonMgr.gameManager.GameMap) {
			if(SingtonMgr.gameManager.GameMap.jiguanList.Count == 0){
				return null;
			}
			float minDis = 10000;
			
			Vector2 myPos = getRPosition();
			
			JiGuan tempT = null;
			for ( int i = 0 ; i < SingtonMgr.gameManager.GameMap.jiguanList.Count; ++i)
			{

				JiGuan t = SingtonMgr.gameManager.GameMap.jiguanList[i];
				if(t.curState == JiguanState.NotActive){
					//中立机关，以机关的位置为攻击点
					float dis = Mathf.Sqrt(Mathf.Pow((myPos.x - t.transform.position.x),2) + Mathf.Pow((myPos.y - t.transform.position.y),2));
					if(dis < minDis ){
						minDis = dis;
						tempT = t;
					}
				}
			}
			return tempT;
		}
		return null;
	}
	
	/// <summary>
	/// Picks an ore to attack. In escape mode it returns only ore 1 of group 3. On battle16, team 1
	/// gets null and other teams get the first alive ore of group 1. Otherwise it prefers the enemy
	/// team's ore 1 and falls back to a random alive ore from group 3.
	/// </summary>
	public override Ore lockOre(){
		//逃亡模式下，直接锁定黑暗陨晶
		if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE) {
			if(null != SingtonMgr.gameManager.GameMap){
				
				if(SingtonMgr.gameManager.GameMap.OreDic[3][1].Alive)
					return SingtonMgr.gameManager.GameMap.OreDic[3][1];
			}
			
			return null;
		}else {
			//竞技场上士兵只锁定中央陨晶
			if(Model.battleVo.battleMap == "battle16"){
				if(teamId == 1){
					return null;
				}else{
					foreach(var o in SingtonMgr.gameManager.GameMap.OreDic[1].Values){
						if(o.Alive)
							return o;
					}
					return null;
				}
			}
			// Enemy team id: team 1 maps to 2, and any other id maps to 1.
			int ot = teamId == 1 ? 2 : 1;
			if(null != SingtonMgr.gameManager.GameMap){
				//优先攻击敌方陨晶
				if(SingtonMgr.gameManager.GameMap.OreDic[ot][1].Alive)
					return SingtonMgr.gameManager.GameMap.OreDic[ot][1];
				//如果敌方陨晶没存活，则找中立陨晶
				if(tempOres == null){
					// tempOres is a reused field, cleared on each call rather than reallocated.
					tempOres = new List<Ore>();
				}
				tempOres.Clear();
				foreach(var ore in SingtonMgr.gameManager.GameMap.OreDic[3].Values){
					if(ore.Alive)
						tempOres.Add(ore);
				}
				if(tempOres.Count > 0){
					// Seeding from frame, flagId and BulletBox makes the pick depend only on those
					// values. This changes the global UnityEngine.Random state for every later
					// caller.
					UnityEngine.Random.seed = AppDelegate.curFrame + flagId + (int)attrManager.BulletBox;
					// Range(0, Count) with int bounds excludes Count, so the index is always
					// valid. For example, three alive ores give 0, 1 or 2.
					int targetIndex = UnityEngine.Random.Range(0,tempOres.Count);
					return tempOres[targetIndex];
				}
			}

		}
		return null;
	}

	/// <summary>
	/// Picks a tower. If either neutral tower in group 3 is alive, it has a 50% chance to return
	/// one of them. Otherwise it chooses a lane of enemy towers, keys 4 then 2 or keys 5 then 3,
	/// and falls back to key 1 on that lane. It returns null if those are all dead.
	/// </summary>
	public override Tower lockTower(){
		Map map = SingtonMgr.gameManager.GameMap;

		//中立白塔
		int whiteTowerCount = 0;
		if(map.towerDic[3][1].Alive)
		{
			whiteTowerCount ++;
		}
		if(map.towerDic[3][2].Alive)
		{
			whiteTowerCount ++ ;
		}

		if (whiteTowerCount > 0) {
			UnityEngine.Random.seed = AppDelegate.curFrame + flagId;
			// Range(0,2) yields 0 or 1; only 1 goes to a neutral tower, and 0 falls through to the
			// enemy towers.
			int r = UnityEngine.Random.Range(0,2);
			if(r == 1)
			{
				// With one neutral tower alive, that one is returned; with both alive, the draw
				// below picks key 1 or 2.
				if(whiteTowerCount == 1)
				{
					if(map.towerDic[3][1].Alive)
					{
						return map.towerDic[3][1];
					}
			
					return map.towerDic[3][2];
				}

				UnityEngine.Random.seed = AppDelegate.curFrame + flagId;
				// Range(1,3) yields 1 or 2, matching the two neutral tower keys.
				int t = UnityEngine.Random.Range(1,3);
				
				return map.towerDic[3][t];
			}
		}
		
		if(null != map)
		{
			// 随机找敌方的塔
			int tempTeamId = TeamId == 1 ? 2 : 1;
			if(map.towerDic[tempTeamId].Count != 0 )
			{
				UnityEngine.Random.seed = AppDelegate.curFrame + (int)attrManager.BulletBox;
				// rTeam selects the lane: 0 targets enemy keys 4 and 2, 1 targets keys 5 and 3.
				// The own-tower checks below can override the random value.
				int rTeam = UnityEngine.Random.Range(0,2);
				// If own towers 5 and 3 both exist and neither is Attacking, while own tower 4 or
				// 2 is Attacking, lane 0 is forced. The else-if is the mirror case and forces lane
				// 1.
				if(map.towerDic[(int)TeamId].ContainsKey(5) && !map.towerDic[(int)TeamId][5].Attacking
				   && map.towerDic[(int)TeamId].ContainsKey(3) &&  !map.towerDic[(int)TeamId][3].Attacking)
				{
					if((map.towerDic[(int)TeamId].ContainsKey(4) && map.towerDic[(int)TeamId][4].Attacking ) 
					   || (map.towerDic[(int)TeamId].ContainsKey(2) && map.towerDic[(int)TeamId][2].Attacking))
					{
						rTeam = 0;
					}
				}
				else if(map.towerDic[(int)TeamId].ContainsKey(4) && !map.towerDic[(int)TeamId][4].Attacking
				        && map.towerDic[(int)TeamId].ContainsKey(2) && !map.towerDic[(int)TeamId][2].Attacking)
				{
					if((map.towerDic[(int)TeamId].ContainsKey(5) && map.towerDic[(int)TeamId][5].Attacking ) 
					   || (map.towerDic[(int)TeamId].ContainsKey(3) && map.towerDic[(int)TeamId][3].Attacking))
					{
						rTeam = 1;
					}
				}

				// battle14 always uses lane 0, whatever the checks above decided.
				if(Model.battleVo.battleMap == "battle14"){
					rTeam = 0;
				}
				
				// Only the chosen lane is searched. If its two towers and key 1 are all dead, null
				// is returned even when the other lane still has live towers.
				if(rTeam == 0)
				{
					if(map.towerDic[tempTeamId].ContainsKey(4) && 
					   map.towerDic[tempTeamId][4].Alive)
					{
						return map.towerDic[tempTeamId][4];
					}

					if(map.towerDic[tempTeamId].ContainsKey(2) && 
					   map.towerDic[tempTeamId][2].Alive)
					{
						return map.towerDic[tempTeamId][2];
					}

					//再打泉塔
					if(map.towerDic[tempTeamId].ContainsKey(1) && 
					   map.towerDic[tempTeamId][1].Alive)
					{
						return map.towerDic[tempTeamId][1];
					}
				}
				else if(rTeam == 1)
				{	
					if(map.towerDic[tempTeamId].ContainsKey(5) && 
					   map.towerDic[tempTeamId][5].Alive)
					{
						return map.towerDic[tempTeamId][5];
					}
					if(map.towerDic[tempTeamId].ContainsKey(3) && 
					   map.towerDic[tempTeamId][3].Alive)
					{
						return map.towerDic[tempTeamId][3];
					}

					//再打泉塔
					if(map.towerDic[tempTeamId].ContainsKey(1) && 
					   map.towerDic[tempTeamId][1].Alive)
					{
						return map.towerDic[tempTeamId][1];
					}
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Runs when a physics contact begins and branches on the other body's tag. Bullets are handled
	/// only while canBeAttack is true; otherwise a bullet matches none of the later branches and is
	/// ignored.
	/// </summary>
	public void onContactBegin(ConcactInfo info){
		// The contact reports two bodies; whichever is not this hero's mBody is the one to react
		// to.
		PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		if(null == body.MGameObject){
			return;
		}

		if(canBeAttack && body.MGameObject.CompareTag("Bullet"))
		{
			AttackController atk = body.MGameObject.GetComponent<AttackController>();
			// Enemy bullets with damage hurt the hero only while alive. Tower bullets go through
			// getTowerHurt and all others through getHurt.
			if(!atk.NoDamage && atk.getTeamId() != TeamId)
			{
				if(alive)
				{
					if(atk.isTower)
					{
						getTowerHurt(atk);
					}
					else
					{
						bool canHurt = true;
						// Skill bullets from an owner with HeroId 18 and ExtValue 2 or 3 deal no
						// damage when this hero's heroId is 29.
						if(heroId == 29 && atk.isSkill && atk.Owner != null && atk.Owner.HeroId == 18)
						{
							if(atk.ExtValue == 2 || atk.ExtValue == 3)
							{
								canHurt = false;
							}
						}
						if(canHurt)
						{
							getHurt(atk);
						}
					}
				}
			}
			else if(atk.getTeamId() == TeamId && !atk.isTower)
			{
				if(atk.Owner.Uid != uid && atk.Owner.buffManager.getBuffEffect(37) != 0)
				{
					attrManager.addHp(BattleCal.calDamage(atk.Owner.getAttrManager(),attrManager,atk));
				}
				else if(atk.Owner.Uid != uid && atk.Owner.buffManager.getBuffEffect(74) != 0)
				{
					buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10006,20,1),this,atk.Owner,0));
				}
			}
		}
		else if(body.MGameObject.CompareTag("Ground"))
		{
			switch(info.Dir)
			{
			// Direction 1 is treated as standing on the body: groundNum counts the ground bodies
			// underneath so that leaving one of several keeps the hero grounded.
			case 1:
				grounded = true;
				groundNum++;
				onJumpGround();
				if(body.MGameObject.layer == 10)
				{
					// On layer 10 the ground object's name is parsed as the floor id.
					curFloorId = Utils.ConvertStrToInt(body.MGameObject.name);
				}
				// Only the first shape's CanCross decides whether dropping through this ground is
				// allowed.
				canDownJump = body.Shapes[0].CanCross;
				break;
			// Directions 3 and 4 are side contacts: the wall's floor id becomes the front floor
			// id.
			case 3:
			case 4:
				if(body.MGameObject.layer == 10)
				{
					int floorId = Utils.ConvertStrToInt(body.MGameObject.name);
					setFrontFloorId(floorId);
					// With buff 117907 present, hitting a layer-10 wall damages the hero through a
					// temporary AttackController owned by the buff's source hero. The controller
					// is destroyed right after getHurt, and a dizziness buff 117906 follows. An
					// Effect of 150 in table 179/117905 gives a DamageMult of 1.5.
					BuffBase wallBuff = buffManager.getBuffBase(117907);
					if(wallBuff != null)
					{
						AudioUtil.PlayAudioByDis(this,View.ui.getAudioClip(HeroConfig.SoundResDic[76][5]));
						GameObject atkObj = new GameObject();
						AttackController ctrl = atkObj.AddComponent<AttackController>();
						ctrl.isSkill = true;
						ctrl.setOwner(wallBuff.FromHero,false);
						ctrl.DamageMult = (ObscuredFloat)((float)BaseData.SubBuffBaseMap[179][117905].Effect / 100);
						getHurt(ctrl);
						GameObject.Destroy(atkObj);
						buffManager.addBuff(CommonSkillFactory.createCommonDizzinessBuff(new BuffParam(117906,1,BaseData.SubBuffBaseMap[179][117906].Time),this,wallBuff.FromHero));
					}
				}
				break;
			}

			// The last direction per body id is stored so onContactEnd can undo the matching
			// counter or front floor id. The entry is overwritten on a repeat contact and never
			// removed.
			if(collideWithGroundDirDic.ContainsKey(body.Id))
			{
				collideWithGroundDirDic[body.Id] = info.Dir;
			}
			else
			{
				collideWithGroundDirDic.Add(body.Id,info.Dir);
			}
		}
		else if(body.MGameObject.CompareTag("Prop"))
		{
			Prop prop = body.MGameObject.GetComponent<Prop>();
			if(null != prop)
			{
				// Props of type 4 are ignored entirely for team 2, including the pickup sound.
				if(prop.type == 4 && teamId == 2)
				{
					return;
				}
				for(int i = 0; i < prop.TakeBuffs.Count; i++)
				{
					buffManager.addBuff(SkillFactory.createBuff(prop.TakeBuffs[i],this,null,0));
					// Tips show only for the local player. They sit inside the buff loop, so a
					// prop with two TakeBuffs shows its tip twice.
					if(uid == (ObscuredString)AppDelegate.UID)
					{
						switch(prop.type)
						{
						case 2:
							Proxy.textTipProxy.addText("获得隐身效果");
							break;
						case 3:
							Proxy.textTipProxy.addText(BaseData.ToolBaseMap[3].Effect);
							break;
						case 4:
							Proxy.textTipProxy.addText("复活次数+1");
							break;
						case 5:
							Proxy.textTipProxy.addText(BaseData.ToolBaseMap[1].Effect);
							break;
						case 6:
							Proxy.textTipProxy.addText(BaseData.ToolBaseMap[2].Effect);
							break;
						case 7:
							Proxy.textTipProxy.addText(BaseData.ToolBaseMap[4].Effect);
							break;
						case 8:
							Proxy.textTipProxy.addText(BaseData.ToolBaseMap[5].Effect);
							break;
						}
					}
				}
			}
			// The pickup sound plays for the local player even when the object has no Prop
			// component.
			if(Uid == (ObscuredString)AppDelegate.UID)
			{
				AudioUtil.PlayAudioByDis(this,View.ui.getAudioClip("get_prop"));
			}
		}
		else if(body.MGameObject.CompareTag("Hero"))
		{
			HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
			// A team-1 hero touching a dead teammate who is neither in fuhuoing nor autoRevive
			// starts fuhuo on them.
			if(teamId == 1 && !hero.Alive && !hero.fuhuoing && !hero.autoRevive)
			{
				startFuhuo(hero);
			}
		}
	}

	public void onContactPre(ConcactInfo info){
	}

	/// <summary>
	/// Repeats the grounding of onContactBegin on every post-solve contact from direction 1. It
	/// forces groundNum to at least 1 and clears jumping, so grounding holds even if the counter
	/// has dropped to zero or below.
	/// </summary>
	public void onContactPost(ConcactInfo info){
		PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		if(null == body.MGameObject){
			return;
		}

		if(body.MGameObject.CompareTag("Ground") && info.Dir == 1)
		{
			grounded = true;
			if(groundNum <= 0)
			{
				groundNum = 1;
			}
			jumping = false;
			if(body.MGameObject.layer == 10)
			{
				curFloorId = Utils.ConvertStrToInt(body.MGameObject.name);
			}
			canDownJump = body.Shapes[0].CanCross;
		}
	}

	public void onContactEnd(ConcactInfo info){
		PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		if(null == body.MGameObject){
			return;
		}

		if(body.MGameObject.CompareTag("Ground"))
		{
			// A body with no recorded direction gives 0, which matches no case and changes
			// nothing.
			int dir = collideWithGroundDirDic.ContainsKey(body.Id) ? collideWithGroundDirDic[body.Id] : 0;
			switch(dir)
			{
			case 1:
				// Undoes one increment from onContactBegin; grounded clears only when no ground
				// body remains underneath.
				groundNum--;
				if(groundNum <= 0)
				{
					grounded = false;
				}
				break;
			case 3:
			case 4:
				if(body.MGameObject.layer == 10)
				{
					int floorId = Utils.ConvertStrToInt(body.MGameObject.name);
					// The front floor id is cleared only if this wall is still the current front
					// floor, so leaving an older wall does not clear a newer one.
					if(floorId == curFrontFloorId)
					{
						setFrontFloorId(0);
					}
				}
				break;
			}
		}
		else if(body.MGameObject.CompareTag("Hero"))
		{
			HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
			// Leaving the dead teammate currently being revived makes the revive fail.
			if(teamId == 1 && !hero.Alive && hero == fuhuoHero)
			{
				Debug.Log("fuhuo fail friedn   " + teamId);
				fuhuoFail();
			}
		}
	}

	/// <summary>
	/// Starts a wait of length time for the second-stage skill. The previous pending callback is
	/// removed by its stored id, so only one wait is active at a time. When it fires, skill 1 is
	/// reset to usable, the cooldown is zeroed and callFunc, if any, runs.
	/// </summary>
	public void setSecondSkillLoadingTime(ObscuredFloat time,GameUtil.CallFunc callFunc = null){
		//第一技能设置为重置戒指状态
		getSkillManager().resetSkillTime(false,1);
		//设置二段技等待时间
		getSkillManager().DoubleHitSkillCd = time;
		//移除上一个二段技等待回调
		SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(_secondSkillLoadingTimeCallFuncId);
		//检测二段技等待时间
		_secondSkillLoadingTimeCallFuncId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(time, ()=>{
			//第一技能设置为可用状态
			getSkillManager().resetSkillTime(true,1);
			getSkillManager().DoubleHitSkillCd = 0;
			
			if(null != callFunc){
				callFunc();
			}
		});
	}
	
	/// <summary>
	/// Ends the wait at once with the same reset the timer callback would do, and cancels that
	/// callback.
	/// </summary>
	public void removeSecondSkillLoadingTime(){
		//第一技能设置为可用状态
		getSkillManager().resetSkillTime(true,1);
		getSkillManager().DoubleHitSkillCd = 0;
		SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(_secondSkillLoadingTimeCallFuncId);
	}

	/// <summary>
	/// Attaches the effect under rotateNode, 0.5 units up, so it follows the hero's rotation node;
	/// skin 152 uses its own prefab.
	/// </summary>
	private void createAngelVoidDeadEffect(){
		string path = "Effect_clock_Angel150";
		if((int)skinId == 152){
			path = "Effect_clock_Angel152";
		}
		GameObject effect = SingtonMgr.effectFactory.createEffect(path);
		effect.transform.parent = rotateNode;
		effect.transform.localPosition = new Vector3(0,0.5f,0);
	}

	/// <summary>
	/// Places a one-off explosion effect at a world position; skin 211 has its own prefab.
	/// </summary>
	public void createBPLLBoomEffect(Vector2 pos){
		string path = "bullet_baozhao_bpll137";
		if((int)skinId == 211){
			path = "bullet_baozhao_bpll211";
		}
		GameObject boomPic = SingtonMgr.effectFactory.createEffect(path);
		boomPic.transform.position = pos;
	}

	/// <summary>
	/// Spawns a 5x scaled explosion with a trigger circle of radius 1.5 that lives 0.5 seconds.
	/// Each enemy hero, tower or ore it touches is hurt once per contact, using the multiplier from
	/// table 125/112503.
	/// </summary>
	public void createBPLLBombExplore(Vector2 pos,bool bImprove = false){
		string path = "skill_baozhao_bpll137";
		if((int)skinId == 211){
			path = "skill_baozhao_bpll211";
		}
		GameObject exploreBoom = SingtonMgr.effectFactory.createEffect(path);
		Vector2 localScale = exploreBoom.transform.localScale;
		localScale.x = 5;
		localScale.y = 5;
		exploreBoom.transform.localScale = localScale;

		ObjectController exploreAtkCtrl = SingtonMgr.objectFactory.createObject(exploreBoom, true);
		exploreAtkCtrl.Time = 0.5f;
		
		PhysicsBody exploreAtkBody = PhysicsWorld.Instance.createBody();
		exploreAtkBody.MGameObject = exploreBoom;
		exploreAtkBody.EventDispter = exploreAtkCtrl;
		exploreAtkBody.GravitySacel = 0;
		ShapeInfo shape = new ShapeInfo();
		shape.type = ShapeType.Circle;
		shape.isTrigger = true;
		shape.radius = 1.5f;
		shape.categoryBit = Constant.BulletBit;
		shape.maskBit = Constant.HeroBit;
		exploreAtkBody.createShape(shape);
		exploreAtkCtrl.MBody = exploreAtkBody;
		
		exploreAtkCtrl.MBody.Pos = pos;
		
		exploreAtkCtrl.contactBeginFunc = (info) => {
			PhysicsBody body = info.Body1.Id == exploreAtkBody.Id ? info.Body2 : info.Body1;
			
			// A temporary AttackController is built for every touched body, even one that is not
			// an enemy, and is destroyed after the damage call.
			if(body.MGameObject)
			{
				GameObject atkObj = new GameObject();
				AttackController ctrl = atkObj.AddComponent<AttackController>();
				
				ctrl.setOwner(this,false);
				ctrl.isSkill = true;

				ctrl.DamageMult = (ObscuredFloat)((float)BaseData.SubBuffBaseMap[125][112503].Effect / 100);
				if(body.MGameObject.CompareTag("Hero"))
				{
					HeroBase targetH = body.MGameObject.GetComponent<HeroBase>();
					if(targetH != null && TeamId != targetH.TeamId)
					{
						targetH.getHurt(ctrl);	
					}
				}else if(body.MGameObject.CompareTag("Tower"))
				{
					Tower twr = body.MGameObject.GetComponent<Tower>();
					if(twr != null && twr.TeamId != TeamId)
					{
						twr.getHurt(ctrl);
					}
				}
				else if(body.MGameObject.CompareTag("Ore"))
				{
					Ore ore = body.MGameObject.GetComponent<Ore>();
					if(ore != null && ore.TeamId != TeamId)
					{
						ore.getHurt(ctrl);
					}
				}

				UnityEngine.GameObject.Destroy(atkObj);
			}
		};
	}

	/// <summary>
	/// Plants a bomb on a live target that follows it every update. When its lifetime (table
	/// 125/112503 Time) ends, it explodes at the target's position unless bBPLLTimeBombBeVoid is
	/// set.
	/// </summary>
	public void createBPLLTimeBomb(HeroBase targetMonster){

		if(targetMonster == null || !targetMonster.Alive){
			return;
		}

		string path = "kickBoom_bpll137";
		if((int)skinId == 138){
			path = "kickBoom_bpll138";
		}else if((int)skinId == 211){
			path = "kickBoom_bpll211";
		}

		GameObject boomPic = SingtonMgr.effectFactory.createEffect(path);
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(boomPic, true);
		atkObjCtrl.Time = BaseData.SubBuffBaseMap[125][112503].Time;

		// The bomb is tracked in the target's BPLLTimeBombArr as well as in BPLLTimeBomb; endFunc
		// removes it from the list and clears the single reference.
		targetMonster.BPLLTimeBombArr.Add(atkObjCtrl);

		atkObjCtrl.updateFunc = (time) =>{

			if(atkObjCtrl.MGameObject != null){
				atkObjCtrl.MGameObject.transform.position = targetMonster.transform.position;
			}
		};

		atkObjCtrl.endFunc = ()=>{
			if(!targetMonster.bBPLLTimeBombBeVoid){
				createBPLLBombExplore(targetMonster.getRPosition(),targetMonster.bBPLLTimeBombBeClick);
			}
			
			targetMonster.BPLLTimeBomb = null;
			targetMonster.bBPLLTimeBombBeClick = false;

			targetMonster.BPLLTimeBombArr.Remove(atkObjCtrl);
		};

		targetMonster.BPLLTimeBomb = atkObjCtrl;
		targetMonster.bBPLLTimeBombBeClick = false;
		
	}

	/// <summary>
	/// Launches a small bomb from startPos toward targetPos. Hitting an enemy hero deals PerDamage
	/// from table 125/112506, adds a restriction buff and ends the bomb; hitting an enemy-owned
	/// HitObj only ends it.
	/// </summary>
	public void createBPLLKickPerBomb(Vector2 targetPos,Vector2 startPos){
		string path = "kickBoom_bpll137";
		if((int)skinId == 138){
			path = "kickBoom_bpll138";
		}else if((int)skinId == 211){
			path = "kickBoom_bpll211";
		}
		//加速小炸弹
		GameObject boomPic = SingtonMgr.effectFactory.createEffect(path);
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(boomPic, true);
		atkObjCtrl.Time = BaseData.SubBuffBaseMap[125][112511].Time;
		
		PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
		atkBody.MGameObject = boomPic;
		atkBody.EventDispter = atkObjCtrl;
		atkBody.GravitySacel = 0;
		atkBody.Pos = startPos;
		ShapeInfo shape = new ShapeInfo();
		shape.type = ShapeType.Circle;
		shape.isTrigger = true;
		shape.radius = 0.5f;
		shape.categoryBit = Constant.BulletBit;
		shape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
		atkBody.createShape(shape);
		atkObjCtrl.MBody = atkBody;

		atkObjCtrl.contactBeginFunc = (info) => {
			PhysicsBody body = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
			
			if(body.MGameObject)
			{
				if(body.MGameObject.CompareTag("Hero"))
				{
					HeroBase hc = body.MGameObject.GetComponent<HeroBase>();
					if(hc != null && TeamId != hc.TeamId)
					{
						GameObject atkObj = new GameObject();
						AttackController ctrl = atkObj.AddComponent<AttackController>();
						
						ctrl.setOwner(this,false);
						ctrl.isSkill = true;
						
						ctrl.PerDamage = (ObscuredFloat)((float)BaseData.SubBuffBaseMap[125][112506].Effect / 100);
						hc.getHurt(ctrl);	

						createBPLLBoomEffect(hc.getRPosition());
						// Setting Time to 0 ends the projectile's lifetime.
						atkObjCtrl.Time = 0;

						GameObject.Destroy(atkObj);

						hc.buffManager.addBuff(CommonSkillFactory.createCommonRestrictionBuff(new BuffParam(112510,1,BaseData.SubBuffBaseMap[125][112510].Time),hc,this));

						// The time bomb on the hit hero is created on the next frame through
						// nexFrameFunc rather than inside the contact callback.
						atkObjCtrl.BNextFrameFunc = true;
						atkObjCtrl.nexFrameFunc = () =>{
							//创建定时炸弹
							createBPLLTimeBomb(hc);
						};
					}
				}else if(body.MGameObject.CompareTag("HitObj")){
					ObjectController objCtrl = body.MObjectController;
					if(objCtrl != null && objCtrl.Owner != null && objCtrl.Owner.TeamId != TeamId){
						atkObjCtrl.Time = 0;
					}
				}

			}
		};

		Vector2 v = targetPos - startPos;
		// Vector2.Angle is unsigned (0 to 180), so the sign is restored from the height
		// difference. Start (0,0) and target (1,-1) give 45, then -45, because the target is
		// lower.
		float turnDegree = Vector2.Angle(v,Vector2.right);
		if(startPos.y - targetPos.y > 0.00001f){
			turnDegree = -turnDegree;
		}

		// 0.01745329 is pi/180, converting degrees to radians.
		float radians = 0.01745329f * turnDegree;

		// Speed is Effect/100 in the aimed direction, plus 1 on y. An Effect of 800 at -45 degrees
		// gives about (5.66, -4.66).
		atkObjCtrl.setVelocity(new Vector2(
			(float)BaseData.SubBuffBaseMap[125][112511].Effect / 100 * Mathf.Cos(radians),
			(float)BaseData.SubBuffBaseMap[125][112511].Effect / 100 * Mathf.Sin(radians) + 1
			));
	}

	/// <summary>
	/// Requests a normal attack. An AI-controlled hero fires locally at AttackDeg; a player hero
	/// sends ctrl 6 instead. For skills 71 and 97 it adds the mouse position when ctrlModel is 1,
	/// or else the body position.
	/// </summary>
	public void preFireSync()
	{
		if(!canAttack()){
			return;
		}
		
		if(aiModel)
		{
			fireDeg(AttackDeg);
			return;
		}
		protocol.BattleMsg msg = new protocol.BattleMsg();
		msg.uid = (string)Uid;
		msg.ctrl = 6;
		msg.hp = (int)attrManager.CurHp;
		msg.dir = FaceDir;
		msg.aDeg = AttackDeg;
		if(this.skillManager.getSkillId() == 71 || 
		   this.skillManager.getSkillId() == 97){
			if(HeroManger.Instance.ctrlModel == 1 ){
				msg.posX = HeroManger.Instance.MouseX;
				msg.posy = HeroManger.Instance.MouseY;
			}
			else{
				msg.posX = MBody.Pos.x;
				msg.posy = MBody.Pos.y;
			}
		}
		MsgManager.Instance.sendBattleSync(msg);
	}
	
	/// <summary>
	/// Sends aim angle changes as ctrl 7. It stops only when the hero can neither attack nor be
	/// controlled, or when stopTurnDirDegree is set; only skill 71 adds a position.
	/// </summary>
	public void preAttackDegSync(float angle){
		if(!canAttack() && !canControl){
			return ;
		}
		
		if(stopTurnDirDegree){
			return ;
		}
		protocol.BattleMsg msg = new protocol.BattleMsg();
		msg.uid = (string)Uid;
		msg.ctrl = 7;
		msg.hp = (int)attrManager.CurHp;
		msg.dir = FaceDir;
		msg.aDeg = angle;
		if(this.skillManager.getSkillId() == 71){
			if(HeroManger.Instance.ctrlModel == 1 ){
				msg.posX = HeroManger.Instance.MouseX;
				msg.posy = HeroManger.Instance.MouseY;
			}
			else{
				msg.posX = MBody.Pos.x;
				msg.posy = MBody.Pos.y;
			}
		}
		MsgManager.Instance.sendBattleSync(msg);
	}
	
	public void preSendSync(int ctrl){
		//靠墙滑动时，不允许下坠
		if(ctrl == 14 && downJumpTime > 0){
			return ;
		}
		
		// Other controls need canMoving, but ctrl 13 is always sent, and ctrl 14 is sent while
		// stopped if bCanFlashWhenStop is set.
		if(canMoving() || ctrl == 13 
		   || (ctrl == 14 && bCanFlashWhenStop)){
			protocol.BattleMsg msg = new protocol.BattleMsg();
			msg.uid = (string)Uid;
			msg.ctrl = ctrl;
			msg.hp = (int)attrManager.CurHp;
			msg.dir = FaceDir;
			
			if(ctrl == 13){
				// For ctrl 13 with skill 55, 103 or 122, the mouse position is sent in ctrlModel
				// 1, otherwise the body position.
				if(this.skillManager.getSkillId() == 55 ||
				   this.skillManager.getSkillId() == 103 ||
				   this.skillManager.getSkillId() == 122){
					if(HeroManger.Instance.ctrlModel == 1 ){
						msg.posX = HeroManger.Instance.MouseX;
						msg.posy = HeroManger.Instance.MouseY;
					}
					else{
						msg.posX = MBody.Pos.x;
						msg.posy = MBody.Pos.y;
					}
				}
			}
			MsgManager.Instance.sendBattleSync(msg);
		}
	}

	//军团技能
	public void preSendArmySkillSync(int ctrl){
		// Army skills are sent when the hero can attack. Without that, ids 1003 and 1010 still go
		// through, and 1004 only with bCanTuisanWhenStop; ctrl 11 checks ArmySkill1 and ctrl 12
		// checks ArmySkill2.
		if(canAttack() || 
		   (ctrl == 11 && (ArmySkill1 == 1003 || ArmySkill1 == 1010 
		 || (ArmySkill1 == 1004 && bCanTuisanWhenStop))) ||
		   (ctrl == 12 && (ArmySkill2 == 1003 || ArmySkill2 == 1010 
		 || (ArmySkill2 == 1004 && bCanTuisanWhenStop)))){
		                   
			protocol.BattleMsg msg = new protocol.BattleMsg();
			msg.uid = (string)Uid;
			msg.ctrl = ctrl;
			msg.hp = (int)attrManager.CurHp;
			msg.dir = FaceDir;
			// Any ctrl other than 11 sends ArmySkill2 as the value.
			if(ctrl == 11){
				msg.val = ArmySkill1;
			}else {
				msg.val = ArmySkill2;
			}
			MsgManager.Instance.sendBattleSync(msg);
		}
	}

	public void commonAttack(int id = 1)
	{
		SkillJubeiFactory.createSkill(this,id);
		
		// When buff 112 has a non-negative effect and its be-buff's CurVal has reached 0 or below,
		// the JTBe buff is added and CurVal is set to 7. It is not added again until CurVal falls
		// back to 0 or below.
		if(buffManager.getBuffEffect(112) >= 0 && buffManager.getBeBuffBase(112) != null && (float)buffManager.getBeBuffBase(112).CurVal <= 0 ){
			buffManager.addBuff(JTBSkillFactory.createJTBeBuff(this));
			buffManager.getBeBuffBase(112).CurVal = 7f;
		}

		onDajiDevilAttack();
	}

	/// <summary>
	/// Shows up to three orbs above the hero, one per attack. A false flag counts an attack; a true
	/// flag clears the orbs at once and restarts at the first slot.
	/// </summary>
	public override void onAttack62(bool flag = false){
		if(!flag){
			attackTimes++;
		}

		string path = "effect_ez_qiu";
		if((int)skinId == 30){
			path = "effect_ez_qiu_30";
		}else if ((int)skinId == 179) {
			path = "effect_ez_qiu_179";
		}else if ((int)skinId == 218) {
			path = "effect_ez_qiu_218";
		}

		// On the fourth count every child named path is recycled to the pool and the count
		// restarts at 1. Four calls leave one orb at the left slot.
		if(attackTimes >= 4 || flag){
			Transform tmp = rotateNode.Find(path);
			while(null != tmp){
				PoolManager.Instance.RecoveryObj(tmp.gameObject);
				tmp = rotateNode.Find(path);
			}
			attackTimes = 1;
		}

		GameObject ezqiu = SingtonMgr.effectFactory.createEffect(path);
		ezqiu.transform.parent = rotateNode;
		// Counts 1, 2 and 3 place the orb left, centre and right at 0.95 height.
		switch(attackTimes){
		case 1:
			ezqiu.transform.localPosition = new Vector3(-0.3f, 0.95f,0);
			break;
		case 2:
			ezqiu.transform.localPosition = new Vector3(0f,0.95f,0);
			break;
		case 3:
			ezqiu.transform.localPosition = new Vector3(0.3f,0.95f,0);
			break;
		}
		Vector3 t = ezqiu.transform.localScale;
		t.x = 0.8f;
		t.y = 0.8f;
		ezqiu.transform.localScale = t;
		// Naming the orb path lets rotateNode.Find locate it when the orbs are cleared.
		ezqiu.name = path;
	}
}
