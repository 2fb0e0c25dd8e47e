/*
 * Runs a temporary turret spawned for a hero. It instantiates a Spine skeleton at the hero's body
 * position, and an external caller drives mUpdate every frame. Every 0.1s mUpdate re-picks targets
 * (lockEnemy), re-aims (calAttackDeg) and refreshes nearby buffs (updateOwnerBuff). While any
 * target is held it fires a bullet every fireTime. After aliveTime it plays the death animation,
 * then destroys itself and leaves the owner's paotaiCtrls list. The aim angle is shared between
 * the Spine UpdateLocal callback, which turns bone "11", and fire, which orients the bullet.
 */
using UnityEngine;
using Spine.Unity;
using Spine;
using System.Collections.Generic;

public class PaotaiController
{
	public GameObject skeletonPrefab;
	public SkeletonAnimation skeletonAnimation;
	/// <summary>
	/// Bone "11", rotated by boneRotate on each Spine local update.
	/// </summary>
	private Bone touBone;

	public float boneRotate = 0;

	public HeroBase owner;
	/// <summary>
	/// Aim in degrees from +x, signed within -180..180 when set by calAttackDeg, and used as the
	/// bullet's heading.
	/// </summary>
	public float attackDeg = 0;
	/// <summary>
	/// Holds either a Monster or an enemy HeroController, since both are HeroBase.
	/// </summary>
	public HeroBase targetMonster;
	public Tower targetTower;
	public Ore targetOre;

	/// <summary>
	/// posX/posY is the spawn point used for every range check; pos sits 0.7 higher and is the aim
	/// origin and muzzle.
	/// </summary>
	public float posX;
	public float posY;
	public Vector2 pos;

	public float curFireTime = 0;
	public float fireTime = 0.2f;
	/// <summary>
	/// Countdown to the next retarget tick, reset to 0.1s.
	/// </summary>
	public float degUpdateTime = 0.1f;
	/// <summary>
	/// Lifetime in seconds before dead() is called.
	/// </summary>
	public float aliveTime = 4;
	/// <summary>
	/// Grace period between dead() and realDead(), used by the death animation.
	/// </summary>
	public float preDeadTime = 0;
	/// <summary>
	/// Targeting range; a target beyond this distance is dropped.
	/// </summary>
	public float atkDis = 8;
	public bool alive = true;

	public PaotaiController(HeroBase owner_)
	{
		owner = owner_;
		initSpine();
	}

	public void initSpine()
	{
		int petId = Utils.getHeroPetId(owner.SkinId);
		string name = "skeleton" + petId;
		var skeletonPrfabs = View.ui.getSpineAsset(name, petId);
		// Created at the origin and moved to the body position on the next line.
		skeletonPrefab = (GameObject)GameObject.Instantiate(skeletonPrfabs, new Vector3(0f, 0f, 0f), Quaternion.Euler(new Vector3(0, 0, 0)));
		skeletonPrefab.transform.localPosition = new Vector3(owner.MBody.Pos.x, owner.MBody.Pos.y,0f);
		skeletonAnimation = skeletonPrefab.GetComponent<SkeletonAnimation>();
		touBone = skeletonAnimation.skeleton.FindBone("11");
		// Runs after Spine poses the skeleton each frame, so the aim is added on top of the
		// animated bone rotation.
		skeletonAnimation.UpdateLocal += UpdateGunRotation;
		posX = owner.MBody.Pos.x;
		posY = owner.MBody.Pos.y;
		pos = new Vector2(posX, posY + 0.7f);


		// Idle loops on track 0, while attack and death play on track 1 and layer over it.
		skeletonAnimation.state.SetAnimation(0, "generalidle", true);
	}

	public void setAttackDeg(float angle)
	{
		attackDeg = angle;
		boneRotate = angle;
	}

	public void UpdateGunRotation(SkeletonRenderer skeletonRenderer)
	{
		float deg = boneRotate;
		// Maps large angles to negatives, for example 300 to -60; values from calAttackDeg are
		// already at most 180.
		if(deg >= 270)
		{
			deg -= 360;
		}

		touBone.Rotation += deg;
	}

	public void mUpdate(float deltTime)
	{
		if(alive)
		{
			if(degUpdateTime > 0)
			{
				degUpdateTime -= deltTime;
				if(degUpdateTime <= 0)
				{
					lockEnemy();
					calAttackDeg();
					updateOwnerBuff();
					degUpdateTime = 0.1f;
				}
			}
            // With no target the fire timer pauses and keeps its accumulated time.
            if (targetMonster || targetTower || targetOre)
			{
				if(curFireTime <= 0.3f)
				{
					curFireTime += deltTime;
					// Fires on the first frame the accumulated time reaches fireTime, then
					// restarts from 0 and discards the overshoot.
					if(curFireTime >= fireTime)
					{
						fire();
						curFireTime = 0;
					}
				}
			}

			// Lifetime runs down whether or not the turret has a target.
			if(aliveTime > 0)
			{
				aliveTime -= deltTime;
				if(aliveTime <= 0)
				{
					dead();
				}
			}
		}
		else
		{
			// After dead(), waits preDeadTime for the death animation before removal.
			if(preDeadTime > 0)
			{
				preDeadTime -= deltTime;
				if(preDeadTime <= 0)
				{
					realDead();
				}
			}
		}
	}

	public void calAttackDeg()
	{
		if (targetMonster)
		{
			Vector2 tarPos = targetMonster.getRPosition();
			Vector2 distancePos = tarPos - pos;

			// Vector2.Angle is unsigned (0–180), so it is negated when the target is below the
			// muzzle; a target straight below gives -90.
			float angle = Vector2.Angle(distancePos, Vector2.right);
			if (pos.y - targetMonster.getRPositionY() > 0.00001f)
			{
				angle = -angle;
			}

			setAttackDeg(angle);
		}
		else if(targetTower)
		{
			Vector2 tarPos = targetTower.getRPosition();
			Vector2 distancePos = tarPos - pos;

			float angle = Vector2.Angle(distancePos, Vector2.right);
			if (pos.y - targetTower.getRPositionY() > 0.00001f)
			{
				angle = -angle;
			}

			setAttackDeg(angle);
		}
		else if(targetOre)
		{
			Vector2 tarPos = targetOre.getRPosition();
			Vector2 distancePos = tarPos - pos;

			float angle = Vector2.Angle(distancePos, Vector2.right);
			if (pos.y - targetOre.getRPositionY() > 0.00001f)
			{
				angle = -angle;
			}

			setAttackDeg(angle);
		}
		
	}
    /// <summary>
    /// Each retarget tick, the owner standing within 5 units of the spawn point gets two buffs
    /// reapplied.
    /// </summary>
    public void updateOwnerBuff() {
        if (owner.Alive) {
            Vector2 posOne = owner.getRPosition();
            float value = Mathf.Sqrt(Mathf.Pow(this.posX - posOne.x, 2) + Mathf.Pow(this.posY - posOne.y, 2));
            if (value <= 5) {
                owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10006, 30f, 3, 0, null), owner, owner));
				owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10040, 5000f, 3, 0, null), owner, null));

            }
            //planToHead-run
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR && Model.battleVo.battleMap != "battle16")
            {
                // The owner team's ore stored under key 1, which lockEnemy also treats as the main
                // ore. Within 5 units it gets defUp flags and +50 defences; addAdDef's cap keeps
                // repeated ticks at +50.
                Ore ore = SingtonMgr.gameManager.GameMap.OreDic[(int)owner.TeamId][1];
                if (ore && ore.Alive) {
                    Vector2 oreOne = ore.getRPosition();
                    float oreLenthDis = Mathf.Sqrt(Mathf.Pow(this.posX - oreOne.x, 2) + Mathf.Pow(this.posY - oreOne.y, 2));
                    if (oreLenthDis <= 5) {
                        ore.defUp = true;
                        ore.defUpTime = 3;
                        ore.defUpEffect = 50f;
                        ore.oreAttr.addAdDef(50);
                        ore.oreAttr.addApDef(50);
                    }
                }

            }
            //planToHead-end

        }

    }
	/// <summary>
	/// Keeps the current target if it is still valid and within atkDis, otherwise clears it.
	/// Searches then pick the nearest valid unit, which must be closer than minDis by at least
	/// 1e-5. minDis starts at atkDis and shrinks as candidates are found.
	/// </summary>
	public void lockEnemy()
	{
		//锁定敌人
		float minDis = atkDis;
        // Protect-style modes only target monsters, then enemy heroes from enemyHeroMap, never
        // towers or ores.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PROTECT || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK)
		{//如果是守护模式
			if(targetMonster && targetMonster.Alive)
			{
				Vector2 monsterPos = targetMonster.getRPosition();
				float monsterDis = Mathf.Sqrt(Mathf.Pow(posX - monsterPos.x, 2) + Mathf.Pow(posY - monsterPos.y, 2));

				if(minDis - monsterDis < 0)
				{
					targetMonster = null;
				}
			}
			else
			{
				targetMonster = null;
			}

			if(targetMonster == null || !targetMonster.Alive)
			{
				Dictionary<int, Monster>.ValueCollection monsters = HeroManger.Instance.monsterMap.Values;
				foreach(Monster monster in monsters)
				{
					// A candidate must have a different Uid and team, be alive and not be hidden.
					if(monster.Uid != owner.Uid)
					{
						if(monster.TeamId != owner.TeamId)
						{
							if(monster.Alive == true)
							{
								if(!monster.Hide)
								{
									Vector2 tmpPos = monster.getRPosition();
									float monsterDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
									if(minDis - monsterDis >= 0.00001f)
									{
										minDis = monsterDis;
										targetMonster = monster;
									}
								}
							}
						}
					}
				}
			}

			// Enemy heroes are considered only when no monster qualified.
			if(targetMonster == null)
			{
				Dictionary<int, HeroController>.ValueCollection heroControllers = HeroManger.Instance.enemyHeroMap.Values;
				foreach(HeroController heroController in heroControllers)
				{
					if(heroController.Uid != owner.Uid)
					{
						if(heroController.TeamId != owner.TeamId)
						{
							if(heroController.Alive == true)
							{
								if(!heroController.Hide)
								{
									Vector2 tmpPos = heroController.getRPosition();
									float monsterDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
									if(minDis - monsterDis >= 0.00001f)
									{
										minDis = monsterDis;
										targetMonster = heroController;
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			//英雄
			if(targetMonster && targetMonster.Alive && !targetMonster.Hide)
			{
				Vector2 monsterPos = targetMonster.getRPosition();
				float monsterDis = Mathf.Sqrt(Mathf.Pow(posX - monsterPos.x, 2) + Mathf.Pow(posY - monsterPos.y, 2));

				if(minDis - monsterDis < 0)
				{
					targetMonster = null;
				}
			}
			else
			{
				targetMonster = null;
			}

			//塔
			if(targetTower && targetTower.Alive)
			{
				Vector2 towerPos = targetTower.getRPosition();
				float towerDis = Mathf.Sqrt(Mathf.Pow(posX - towerPos.x, 2) + Mathf.Pow(posY - towerPos.y, 2));
				
				if(minDis - towerDis < 0)
				{
					targetTower = null;
				}
			}
			else{
				targetTower = null;
			}

			//矿
			if(targetOre && targetOre.Alive)
			{
				Vector2 OrePos = targetOre.getRPosition();
				float oreDis = Mathf.Sqrt(Mathf.Pow(posX - OrePos.x, 2) + Mathf.Pow(posY - OrePos.y, 2));
				
				if(minDis - oreDis < 0)
				{
					targetOre = null;
				}
			}
			else{
				targetOre = null;
			}

			// In other modes heroes come first; towers and ores are searched only when no hero
			// qualifies.
			if(targetMonster == null || !targetMonster.Alive || targetMonster.Hide)
			{
				//找英雄
				Dictionary<string, HeroController>.ValueCollection heroControllers = HeroManger.Instance.heroMaps.Values;
				foreach(HeroController heroController in heroControllers)
				{
					if(heroController.Uid != owner.Uid)
					{
						if(heroController.TeamId != owner.TeamId)
						{
							if(heroController.Alive == true)
							{
								if(!heroController.Hide)
								{
									Vector2 tmpPos = heroController.getRPosition();
									float monsterDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
									if(minDis - monsterDis >= 0.00001f)
									{
										minDis = monsterDis;
										targetMonster = heroController;
									}
								}
							}
						}
					}
				}
			}

			if(targetMonster == null)
			{
				if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.RANK_BATTLE)//如果是排位模式
				{
					//找塔
					if(targetTower == null || !targetTower.Alive)
					{
						// Opposing team: 1 maps to 2, and any other id maps to 1.
						int teamId = owner.TeamId == 1? 2 : 1;
						var towerD = SingtonMgr.gameManager.GameMap.towerDic[teamId].Values;
						foreach(Tower tower in towerD)
						{
							if(tower.Alive)
							{
								Vector2 tmpPos = tower.getRPosition();
								float towerDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
								if(minDis - towerDis >= 0.00001f)
								{
									minDis = towerDis;
									targetTower = tower;
								}
							}
						}
					}

					if (targetTower == null || !targetTower.Alive)
					{
						// Towers under key 3 are tried only if no enemy-team tower was found, and
						// they still have to beat the remaining minDis.
						var towerD = SingtonMgr.gameManager.GameMap.towerDic[3].Values;
						foreach(Tower tower in towerD)
						{
							if(tower.Alive)
							{
								Vector2 tmpPos = tower.getRPosition();
								float towerDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
								if(minDis - towerDis >= 0.00001f)
								{
									minDis = towerDis;
									targetTower = tower;
								}
							}
						}
					}
				}
				else if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR)//如果是争夺模式
				{
					//找矿
					if (targetOre == null || !targetOre.Alive)
					{
                        //planToHead-run
                        if (Model.battleVo.battleMap == "battle16" && owner.TeamId == 1) { return; }
                        //planToHead-end
						int teamId = owner.TeamId == 1 ? 2 : 1;
                        // On map battle16, team 1 has already returned above without picking an
                        // ore. Otherwise the enemy main ore under key 1 is preferred when alive
                        // and in range.
                        if (SingtonMgr.gameManager.GameMap.OreDic[teamId][1].Alive) {
                            //优先攻击主矿
						    Ore ore = SingtonMgr.gameManager.GameMap.OreDic[teamId][1];
						    Vector2 tmpPos = ore.getRPosition();
						    float oreDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
						    if(minDis - oreDis >= 0.00001f)
						    {
							    minDis = oreDis;
							    targetOre = ore;
						    }
                        }
                        //planToHead-run
                        if (Model.battleVo.battleMap == "battle16") { return; }
                        //planToHead-end
                        if (null == targetOre) {
                           // Ores under key 3 are searched only when the main ore was not
                           // selected; battle16 returned just above.
                           var ores = SingtonMgr.gameManager.GameMap.OreDic[3].Values;
						    foreach(Ore ore in ores)
						    {
							    if(ore.Alive)
							    {
							    	Vector2 tmpPos = ore.getRPosition();
							    	float oreDis = Mathf.Sqrt(Mathf.Pow(posX - tmpPos.x, 2) + Mathf.Pow(posY - tmpPos.y, 2));
							    	if(minDis - oreDis >= 0.00001f)
							    	{
							    		minDis = oreDis;
							    		targetOre = ore;
							    	}
							    }
						    }
                        }
					}
				}
			}
		}
	}
	
	public void fire()
	{
		// Plays the attack animation once on track 1, leaving idle on track 0.
		skeletonAnimation.state.SetAnimation(1, "attack", false);
        //打物理攻击子弹的炮台
        string bulletName = "bullet_qps_pt_74";
		// Skins 78 and 222 use their own bullet prefab; all others use the default.
		if (owner.SkinId == 78)
		{
			bulletName = "bullet_qps_pt_78";
		}
        else if (owner.SkinId == 222)
        {
            bulletName = "bullet_qps_pt_222";
        }

		GameObject bulletObj = SingtonMgr.bulletFactory.createBullet(bulletName);
		bulletObj.name = bulletName;
		bulletObj.transform.position = new Vector3(pos.x, pos.y, 0f);
		bulletObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, attackDeg));

		AttackController attackController = bulletObj.GetComponent<AttackController>();
		BulletController attack = attackController as BulletController;
		attack.setOwner(owner, true);
		
		// Converts degrees to radians (π/180); velocity is 24 along the aim, so 90° gives (0, 24).
		float deg = 0.017453292f * attackDeg;
		
		attack.setVelocity(24 * Mathf.Cos(deg), 24 * Mathf.Sin(deg));
		attack.updateDeg(deg);
		attack.StartPos = new Vector2(pos.x, pos.y);
		
		//关于伤害计算
		attack.Time = 0.3f;
		attack.isSkill = true;
		attack.DamageMult = 2.25f;//炮台攻击1.5倍 再*1.5倍
		attackController.CritVal = BattleCal.calCritVal(owner.getAttrManager());
		attackController.addBuff(new BuffParam(10008, 50f, 2, 0, null));
	}

	public void dead()
	{
		alive = false;
		skeletonAnimation.state.SetAnimation(1, "death", false);
		// Stops ticking and targeting; realDead follows once preDeadTime runs out in mUpdate.
		preDeadTime = 0.2f;
	}

	public void realDead()
	{
        GameObject.Destroy(skeletonPrefab);
		// Removes this controller from the owner's paotaiCtrls list.
		owner.paotaiCtrls.Remove(this);
	}
}
