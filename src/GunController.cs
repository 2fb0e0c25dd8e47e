/*
 * Turns one attack request into one or more delayed shots, spawns and configures a bullet for each
 * shot once its delay runs out, and runs the magazine reload timer. preFire expands an attack into
 * preBulletStruct entries according to the hero id and takes one round from BulletBox, starting a
 * reload when it reaches zero. An external caller drives mUpdate with an explicit deltaTime; it
 * counts every pending delay down, calls fire for each expired entry, and refills the magazine
 * when the reload countdown ends. fire works out the spawn point and resource, casts the bullet's
 * controller to the hero-specific subclass, and stacks crit and damage-multiplier effects from the
 * hero's buffs. Start must run before preFire, because bulletList and heroCtrl are only assigned
 * there.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class GunController : MonoBehaviour {
	public GameObject bullet;
	/// <summary>
	/// Start overwrites this with attrManager.BulletSpeed, so 40 only holds before Start runs. fire
	/// multiplies it by the cosine and sine of the shot angle to get the velocity.
	/// </summary>
	public ObscuredFloat speed = 40;
	/// <summary>
	/// Holds the base bullet resource name. Start picks it by skin id, and fire may swap it per
	/// shot without changing this field.
	/// </summary>
	public string resStr = string.Empty;

	private HeroController heroCtrl = null;
	/// <summary>
	/// Pending shots that have not fired yet. It stays null until Start; mUpdate checks for null,
	/// but preFire does not.
	/// </summary>
	private List<preBulletStruct> bulletList;
	/// <summary>
	/// Set to true by preFire when the magazine empties and cleared by mUpdate when the countdown
	/// ends. Clearing it is what refills BulletBox.
	/// </summary>
	private bool reloadBullet = false;
    private ObscuredFloat reloadBulletTime = 0;
	/// <summary>
	/// Setting this from outside starts or stops the countdown without touching reloadBulletTime,
	/// so the remaining time is whatever value was last stored.
	/// </summary>
	public bool ReloadBullet { 
		get {
			return reloadBullet;
		} 
		set {
			reloadBullet = value;
		} 
	}

    public ObscuredFloat ReloadBulletTime
    {
        get
        {
            return reloadBulletTime;
        }
        set
        {
            reloadBulletTime = value;
        }
    }

	/// <summary>
	/// Runs once per component and assigns the list and the hero reference that every other method
	/// uses. The skin lookup falls back to the default resource when the skin has no entry.
	/// </summary>
	void Start () {
		bulletList = new List<preBulletStruct>();
		heroCtrl = gameObject.GetComponent<HeroController>();
		resStr = "bullet_zdbq";
		if (HeroConfig.BulletResDic.ContainsKey(heroCtrl.SkinId)) {
			resStr = HeroConfig.BulletResDic[heroCtrl.SkinId];
		}
		// Speed is copied once, so later changes to BulletSpeed do not reach bullets fired by this
		// component.
		speed = heroCtrl.attrManager.BulletSpeed;
	}

	/// <summary>
	/// Walks the list backwards so that RemoveAt does not shift entries that are still unvisited.
	/// Example: delays 0.01 and 0.06 with deltaTime 0.033 fire the first entry now and leave the
	/// second at 0.027.
	/// </summary>
	public void mUpdate(float deltaTime) {
		if (bulletList != null) {
			for (int i = bulletList.Count-1; i >= 0; i--) {
				// preBulletStruct is a class, so lowering delayTime here changes the entry stored
				// in the list and the countdown carries over to the next call.
				var tmpData = bulletList[i];
				tmpData.delayTime -= deltaTime;
				if (tmpData.delayTime <= 0) {
					// Entries that expire in the same call fire in reverse order of insertion.
					fire(tmpData);
					bulletList.RemoveAt(i);
				}
			}
		}
		
		// The magazine only refills here, to MaxBulletBox in one step, once the countdown drops to
		// zero or below.
		if (reloadBullet) {
			reloadBulletTime -= deltaTime;
			if (reloadBulletTime <= 0) {
				reloadBullet = false;
				heroCtrl.attrManager.BulletBox = heroCtrl.attrManager.MaxBulletBox;
			}
		}
	}
     
	/// <summary>
	/// One queued shot. delayTime is in seconds before mUpdate fires it, angle is in degrees and is
	/// converted with Deg2Rad in fire, and subX and subY are added to the spawn position.
	/// </summary>
	public class preBulletStruct
	{
		public float delayTime;
		public float angle;
		public int crit;
		public float subX;
		public float subY;
	}

	/// <summary>
	/// Each call queues entries for a single attack and takes exactly one round from BulletBox,
	/// however many bullets it queues. Several cases below ignore the delay argument and use fixed
	/// delays instead.
	/// </summary>
	public void preFire(float angle_ = 0, float delay = 0.01f, int crit = 0) {
		
		switch (heroCtrl.HeroId)
		{
		case 3://  芈月
			// Fans the bullets upward from 20 degrees below the aim. The table supplies the count
			// and the step; for example, 3 and 20 give offsets of -20, 0 and +20 degrees.
			float bulletAngle = angle_ - 20;
			for (int i = 0; i < BaseData.SubBuffBaseMap[17][101704].Effect; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = delay;
				tmpData.angle = bulletAngle + i*BaseData.SubBuffBaseMap[17][101703].Effect;
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 7://  韩信
			// Three bullets fire together, stacked at subY 0.3, 0 and -0.3, with subX 0, then -0.5
			// and -1.0 times FaceDir, so each lower bullet sits further behind the facing
			// direction.
			float subY = 0.3f;
			float subX = 0;
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = delay;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				tmpData.subY = subY;
				subY -= 0.3f;
				tmpData.subX = subX;
				subX -= 0.5f * heroCtrl.FaceDir;
				bulletList.Add(tmpData);
			}
			break;
		case 10://  云中君
			// A three-shot burst at delay, delay+0.05 and delay+0.1.
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = delay+0.05f*i;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 14://  嫦娥
			// A fixed 0.15 s delay. subY is 0.1 then -0.1, and subX is 0 then -0.2 times FaceDir.
			float subY2 = 0.1f;
			float subX2 = 0;
			for (int i = 0; i < 2; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = 0.15f;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				tmpData.subY = subY2;
				subY2 -= 0.2f;
				tmpData.subX = subX2;
				subX2 -= 0.2f * heroCtrl.FaceDir;
				bulletList.Add(tmpData);
			}
			break;
		case 15://  王昭君
		case 23://  霓裳
			// Seeding with the current frame makes the rolls repeat for the same frame. The delay
			// is the roll divided by 1000 and multiplied by the index, so the first bullet has 0
			// and a roll of 30 on index 2 gives 0.06 s. subY runs 0.15, 0 and -0.15, and subX
			// stays 0.
			float subY3 = 0.15f;
			float subX3 = 0;
			UnityEngine.Random.seed = AppDelegate.curFrame;
			for (int i = 0; i < 3; i++) {
				int randomVal = UnityEngine.Random.Range(0, 50);
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = (float)randomVal/1000*i;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				tmpData.subY = subY3;
				subY3 -= 0.15f;
				tmpData.subX = subX3;
				bulletList.Add(tmpData);
			}
			break;
		case 22://  桑姬
			
			// The middle-index bullet sits at the base height, and the others sit at 0.2 and 0.4
			// above it with slightly different delays.
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.angle = angle_;
				tmpData.crit = crit;
				if (i == 0) {
					tmpData.subY = 0.2f;
					tmpData.delayTime = delay+0.05f;
				} else if (i == 1) {
					tmpData.subY = 0;
					tmpData.delayTime = delay+0.06f;
				} else if (i == 2) {
					tmpData.subY = 0.4f;
					tmpData.delayTime = delay+0.06f;
				}
				
				bulletList.Add(tmpData);
			}
			break;
		case 24://  苏烈
			// Queues attackTimes+1 bullets, each after 0.3 s. With two bullets they sit at -0.15
			// and 0.15. Otherwise index 0 stays centred and indexes 1 and 2 sit at -0.25 and 0.25;
			// any higher index keeps subY 0.
			for (int i = 0; i < heroCtrl.attackTimes+1; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = 0.3f;
				tmpData.angle = angle_;
				if (heroCtrl.attackTimes + 1 == 2) {
					if (i == 0) {
						tmpData.subY = -0.15f;
					} else if (i == 1) {
						tmpData.subY = 0.15f;
					}
				} else {
					if (i == 1) {
						tmpData.subY = -0.25f;
					} else if (i == 2) {
						tmpData.subY = 0.25f;
					}
				}
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 27://  杨戬
			// A single bullet after 0.18 s, raised by 0.2.
			preBulletStruct tmpData27 = new preBulletStruct();
			tmpData27.delayTime = 0.18f;
			tmpData27.subY = 0.2f;
			tmpData27.angle = angle_;
			tmpData27.crit = crit;
			bulletList.Add(tmpData27);
			break;
		case 29:
            // Despite its name, this value is used as a base delay. With weaponState 1 a single
            // bullet fires after 0.1 s. Otherwise three bullets use the seeded scatter of the
            // case-15 pattern on top of 0.1 s, at subY 0.1, 0 and -0.1.
            float standBulletY = 0.1f;
			if(heroCtrl.weaponState==1){
                preBulletStruct standBulletData = new preBulletStruct();
                standBulletData.delayTime = standBulletY;
                standBulletData.angle = angle_;
                standBulletData.crit = crit;
                bulletList.Add(standBulletData);
            }else{
                float subY4 = 0.1f;
                float subX4 = 0;
                UnityEngine.Random.seed = AppDelegate.curFrame;
                for (int i = 0; i < 3; i++) {
                    int randomVal = UnityEngine.Random.Range(0, 50);
                    preBulletStruct tmpData = new preBulletStruct();
                    tmpData.delayTime = standBulletY+(float)randomVal/1000*i;
                    tmpData.angle = angle_;
                    tmpData.crit = crit;
                    tmpData.subY = subY4;
                    subY4 -= 0.1f;
                    tmpData.subX = subX4;
                    bulletList.Add(tmpData);
                }
            }
			break;
		case 31://  露娜
			// The same 0.05 s three-shot burst as case 10.
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = delay+0.05f*i;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 35:
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = delay+0.05f*i;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 36:
			// Two shots at fixed delays of 0.1 and 0.15 s.
			for (int i = 0; i < 2; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.delayTime = 0.1f+0.05f*i;
				tmpData.angle = angle_;
				tmpData.crit = crit;
				bulletList.Add(tmpData);
			}
			break;
		case 41:
			// delayTime stays 0, so both shots fire on the next mUpdate, at subY -0.2 and then
			// -0.1.
			for (int i = 0; i < 2; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.angle = angle_;
				tmpData.crit = crit;
				if (i == 1) {
					tmpData.subY = -0.1f;
				} else {
					tmpData.subY = -0.2f;
				}
				bulletList.Add(tmpData);
			}
			break;
		case 71:
			// The centre shot fires at delay, the upper one (0.3) 0.05 s later and the lower one
			// (-0.3) 0.1 s later.
			for (int i = 0; i < 3; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.angle = angle_;
				tmpData.crit = crit;
				if (i == 0) {
					tmpData.delayTime = delay;
				} else if (i == 1) {
					tmpData.subY = 0.3f;
					tmpData.delayTime = delay+0.05f;
				} else if (i == 2) {
					tmpData.subY = - 0.3f;
					tmpData.delayTime = delay+0.1f;
				}
				bulletList.Add(tmpData);
			}
			break;
		case 70:
			// Both angle offsets come from the table and are mirrored by FaceDir; the second shot
			// fires 0.3 s after the first.
			for (int i = 0; i < 2; i++) {
				preBulletStruct tmpData = new preBulletStruct();
				tmpData.crit = crit;
				if (i == 0) {
                    tmpData.angle = angle_ + heroCtrl.FaceDir * BaseData.SubBuffBaseMap[165][116505].Effect;
					tmpData.delayTime = delay;
				} else if (i == 1) {
                   tmpData.angle = angle_ + heroCtrl.FaceDir * BaseData.SubBuffBaseMap[165][116506].Effect;
					tmpData.delayTime = delay + 0.3f;
				}
				bulletList.Add(tmpData);
			}
			break;
        case 81:
            // One base shot, plus nDajiNormalAtkAddCnt extra shots 0.1 s apart when the hero is a
            // DaJiHero. The Unity object bool test is false when the cast gives null.
            preBulletStruct tmpData81 = new preBulletStruct();
            tmpData81.delayTime = delay;
			tmpData81.angle = angle_;
			tmpData81.crit = crit;
			bulletList.Add(tmpData81);
            DaJiHero daji = heroCtrl as DaJiHero;
            if (daji)
            {
                for (int i = 0; i < daji.nDajiNormalAtkAddCnt; i++)
                {
                    preBulletStruct tmpData = new preBulletStruct();
                    tmpData.delayTime = delay + 0.1f * (i + 1);
                    tmpData.angle = angle_;
                    tmpData.crit = crit;
                    bulletList.Add(tmpData);
                }
            }
            break;
		default:
			// A single shot. The per-hero delays below replace the argument, and skin 2005 is
			// checked last, so its 0.25 s wins over any hero value.
			preBulletStruct tmpData1 = new preBulletStruct();
			tmpData1.delayTime = delay;
			if (heroCtrl.HeroId == 25) {
				tmpData1.delayTime = 0.3f;
			} else if (heroCtrl.HeroId == 28) {
				tmpData1.delayTime = 0.2f;
			} else if (heroCtrl.HeroId == 30) {
				tmpData1.delayTime = 0.1f;
			} else if (heroCtrl.HeroId == 53) {
				tmpData1.delayTime = 0.2f;
			} else if (heroCtrl.HeroId == 42) {
				tmpData1.delayTime = 0.2f;
			} else if (heroCtrl.HeroId == 78) {
				tmpData1.delayTime = 0.3f;
				tmpData1.subY = 0.25f;
			}

			if (heroCtrl.SkinId == 2005) {
				tmpData1.delayTime = 0.25f;
			}
			tmpData1.angle = angle_;
			tmpData1.crit = crit;
			bulletList.Add(tmpData1);
			break;
		}

		// Stores the decremented count and tests that stored value, so going from 1 to 0 starts
		// the reload, the progress action and the HeroReload event.
		if ((heroCtrl.attrManager.BulletBox = heroCtrl.attrManager.BulletBox - 1) <= 0) {
			reloadBullet = true;
			reloadBulletTime = heroCtrl.attrManager.KreloadTime;
			heroCtrl.runReloadProAction();
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroReload, this));
			// Hero 75 gains one stored count per reload, capped at the table maximum. Only the
			// local player's hero notifies the description panel.
			if (heroCtrl.HeroId == 75)
			{
				heroCtrl.GuanYuStoreSpiritNum++;
				heroCtrl.GuanYuStoreSpiritNum = Math.Min(heroCtrl.GuanYuStoreSpiritNum, (int)BaseData.SubBuffBaseMap[178][117804].Effect);
				
				if (heroCtrl.Uid == AppDelegate.UID) {
					// 通知技能描述界面预测需要生成的关羽标记数量
					Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PassiveSkillDescCnt,heroCtrl.GuanYuStoreSpiritNum));
				}
			}

		}
		// atkTimes1 counts preFire calls, while fire increments atkTimes once per bullet.
		heroCtrl.atkTimes1 += 1;
	}

	/// <summary>
	/// Builds and configures one bullet from a queued entry and returns true when it reaches the
	/// end.
	/// </summary>
	public bool fire(preBulletStruct data) {
		// Starts from the body position. The offset chain is else-if, so only the first match
		// applies; for example, the skin 87 check is only reached for hero ids other than 2, 15,
		// 23, 17, 20 and 30.
		float px = heroCtrl.MBody.Pos.x;
		float py = heroCtrl.MBody.Pos.y;
		if (heroCtrl.HeroId == 2) {
			if(heroCtrl.SkinId == 6){
				py -= 0.03f;
			}else{
				py -= 0.12f;
			}
		} else if (heroCtrl.HeroId == 15 || heroCtrl.HeroId == 23) {
			py -= 0.2f;
			px += 0.2f * heroCtrl.FaceDir;
		} else if (heroCtrl.HeroId == 17) {
			py += 0.05f;
		} else if (heroCtrl.HeroId == 20) {
			py -= 0.05f;
		}else if (heroCtrl.HeroId == 30) {
			py += 0.1f;
		}else if (heroCtrl.SkinId == 87) {
			py -= 0.1f;
		}else if (heroCtrl.SkinId == 66 || heroCtrl.SkinId == 67 || heroCtrl.SkinId == 73) {
			py -= 0.3f;
			px += 0.2f * heroCtrl.FaceDir;
		}else if (heroCtrl.HeroId == 34) {
			py += 0.3f;
		}else if (heroCtrl.HeroId == 36) {
			py += 0.1f;
		}else if (heroCtrl.HeroId == 44) {
			py += 0.3f;
		}else if (heroCtrl.HeroId == 45) {
			py += 0.3f;
		}


		// The per-shot offsets from preFire are added after the hero offset.
		if (data.subX != 0) {
			px += data.subX;
		}
		if (data.subY != 0) {
			py += data.subY;
		}

		// A local copy, so the buff 30006 override affects only this shot.
		string resSTr = resStr;

		if (heroCtrl.getBuffManager().getBuffEffect(30006) > 0) {
			resSTr = "bullet_jt_skill_118";
            if (heroCtrl.SkinId == 239)
            {
                resSTr = "bullet_jt_skill_239";
            }
		}
        //资源逻辑处理 姜子牙肤色区分
        if (heroCtrl.HeroId == 77 && heroCtrl.SkinId == 225)
        {
            // The integer Range excludes its maximum, so the suffix is 1 or 2; the seed makes it
            // the same within a frame.
            UnityEngine.Random.seed = AppDelegate.curFrame;
            resSTr = string.Format("bullet_JiangZiya{0}_225", UnityEngine.Random.Range(1, 3));
        }
		GameObject bullet = SingtonMgr.bulletFactory.createBullet(resSTr);
		bullet.name = resSTr;
		bullet.transform.position = new Vector3(px, py, 0);
		bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, data.angle));
		AttackController bulletCtrl = bullet.GetComponent<AttackController>();
		// Defaults to destroying the bullet on hit before the buff loops. When several rebound
		// buffs are present, the last one in the table sets ReboundTimes.
		bulletCtrl.HitDestory = true;
		bulletCtrl.resetValue();
        for (int i = 0; i < CommonSkillFactory.NormalAtkReboundBuffTypeTb.Count; ++i)
        {
            BuffBase buff = heroCtrl.buffManager.getBuffBase(CommonSkillFactory.NormalAtkReboundBuffTypeTb[i]);
            if (buff != null)
            {
                bulletCtrl.ReboundTimes = (int)buff.Effect;
            }
        }
        for (int i = 0; i < CommonSkillFactory.NormalAtkPenetrateBuffTypTb.Count; ++i)
        {
            BuffBase buff = heroCtrl.buffManager.getBuffBase(CommonSkillFactory.NormalAtkPenetrateBuffTypTb[i]);
            if (buff != null)
            {
                // A penetration buff keeps the bullet alive on a hit and sets HitTgDestory
                // instead.
                bulletCtrl.HitDestory = false;
				bulletCtrl.HitTgDestory = true;
            }
        }

		// Each branch assumes the pooled prefab carries that controller subclass. Most set the
		// owner, velocity as speed times (cos, sin) of the angle, heading and start point; for
		// example, 90 degrees at speed 40 gives roughly (0, 40).
		if (heroCtrl.HeroId == 5 || heroCtrl.HeroId == 19) {
			FireController fireBulletCtrl = bulletCtrl as FireController;
			fireBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			fireBulletCtrl.updateDeg(angleH);
			fireBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 4 || resSTr=="bullet_jt_skill_118" || resSTr=="bullet_jt_skill_239") {
			RocketController rocketBulletCtrl = bulletCtrl as RocketController;
			rocketBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			rocketBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			rocketBulletCtrl.updateDeg(angleH);
			rocketBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 13) {
            HlbController hBulletCtrl = bulletCtrl as HlbController;
			hBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			hBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			hBulletCtrl.updateDeg(angleH);
			hBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 42) {
			// Moves the spawn point 4 units along the aim and sets no velocity here.
			float angleH = Mathf.Deg2Rad * data.angle;
			px += 4 * Mathf.Cos(angleH);
			py += 4 * Mathf.Sin(angleH);
			bullet.transform.position = new Vector3(px, py, 0);
			TJController tjBulletCtrl = bulletCtrl as TJController;

			tjBulletCtrl.setOwner(heroCtrl);
			tjBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 44) {
			LxbBulletController lxbBulletCtrl = bulletCtrl as LxbBulletController;
			lxbBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			lxbBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			lxbBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 37) {
			float angleH = Mathf.Deg2Rad * data.angle;
			bullet.transform.position = new Vector3(px, py, 0);
			DLController dlBulletCtrl = bulletCtrl as DLController;
			dlBulletCtrl.setOwner(heroCtrl);
			dlBulletCtrl.StartPos = new Vector2(px, py);
			dlBulletCtrl.updateDeg(angleH);
		}else if (heroCtrl.HeroId == 40) {
			float angleH = Mathf.Deg2Rad * data.angle;
			bullet.transform.position = new Vector3(px, py, 0);
			DCZJController dlBulletCtrl = bulletCtrl as DCZJController;
			dlBulletCtrl.setOwner(heroCtrl);
			dlBulletCtrl.StartPos = new Vector2(px, py);
			dlBulletCtrl.updateDeg(angleH);
		}else if (heroCtrl.HeroId == 48) {
			BulletController vsBulletCtrl = bulletCtrl as BulletController;
			vsBulletCtrl.HitDestory = false;
			vsBulletCtrl.HitTgDestory = true;
			vsBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			vsBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			vsBulletCtrl.updateDeg(angleH);
			vsBulletCtrl.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 69) {
			BulletController bloutangController = bulletCtrl as BulletController;
			// Hits do not destroy the bullet while bIceHunterInnerEddy is set.
			bloutangController.HitDestory = heroCtrl.bIceHunterInnerEddy ? false : true;
			bloutangController.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			bloutangController.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			bloutangController.updateDeg(angleH);
			bloutangController.StartPos = new Vector2(px, py);
		}else if (heroCtrl.HeroId == 70) {
			SeaSoilderBulletController seaSoilderBulletCtrl = bulletCtrl as SeaSoilderBulletController;
			seaSoilderBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			seaSoilderBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			seaSoilderBulletCtrl.StartPos = new Vector2(px, py);
		}
		else if (heroCtrl.HeroId == 79)
		{
			ThirdDragonPrinceBulletController seaSoilderBulletCtrl = bulletCtrl as ThirdDragonPrinceBulletController;
			bulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			seaSoilderBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			seaSoilderBulletCtrl.updateDeg(angleH);
			seaSoilderBulletCtrl.StartPos = new Vector2(px, py);
		}
        else if (heroCtrl.HeroId == 81)
        {
            BulletController vsBulletCtrl = bulletCtrl as BulletController;
            vsBulletCtrl.canCrossWall = true;
            vsBulletCtrl.setOwner(heroCtrl);
            float angleH = Mathf.Deg2Rad * data.angle;
            vsBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
            vsBulletCtrl.updateDeg(angleH);
            vsBulletCtrl.StartPos = new Vector2(px, py);
        }
		else if (heroCtrl.HeroId == 1)
		{//诸葛亮跳起射击附加穿甲
			BulletController zgl_Bullets = bulletCtrl as BulletController;
			zgl_Bullets.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			zgl_Bullets.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			zgl_Bullets.updateDeg(angleH);
			zgl_Bullets.StartPos = new Vector2(px, py);
			// Only shots fired while Jumping get the extra 0.4 penetration on both damage types.
			if (heroCtrl.Jumping)
			{
				zgl_Bullets.AddAdPenPer = 0.4f;
				zgl_Bullets.AddApPenPer = 0.4f;
			}
        }
		else {
			BulletController vsBulletCtrl = bulletCtrl as BulletController;
			vsBulletCtrl.setOwner(heroCtrl);
			float angleH = Mathf.Deg2Rad * data.angle;
			vsBulletCtrl.setVelocity(speed * Mathf.Cos(angleH), speed * Mathf.Sin(angleH));
			vsBulletCtrl.updateDeg(angleH);
			vsBulletCtrl.StartPos = new Vector2(px, py);
		}

		//计算暴击
		int critVal;
		// Buff 10001 forces a crit value of 500 and is ended right away, so it applies to one
		// bullet. tmpCritVal keeps the buff effect, not the final critVal.
		float tmpCritVal = heroCtrl.buffManager.getBuffEffect(10001);
		if(tmpCritVal > 0f){
			critVal = 500;
			heroCtrl.buffManager.endBuffByType(10001);
		} else {
			critVal = BattleCal.calCritVal(heroCtrl.getAttrManager());	
		}
		// Enemies within the table range divided by 100 are hit at once through a temporary
		// AttackController, which is destroyed right after. bQSAttackCrite then overrides critVal
		// for this one shot.
		if (heroCtrl.HeroId == 53) {
			List<HeroBase> heroList = SingtonMgr.gameManager.getBadHeroArrInnerDis(heroCtrl, BaseData.SubBuffBaseMap[132][113203].Effect/100);
			if (heroList.Count > 0) {
				GameObject gameObj = new GameObject();
				AttackController dmgObj = gameObj.AddComponent<AttackController>();
				dmgObj.isSkill = true;
				dmgObj.DamageMult = 1;
				dmgObj.setOwner(heroCtrl);
				for (int i = 0; i < heroList.Count; ++i) {
					heroList[i].getHurt(dmgObj, 1);
				}
				GameObject.Destroy(gameObj);
			}
			if (heroCtrl.bQSAttackCrite) {
				critVal = (int)BaseData.SubBuffBaseMap[132][113201].Effect;//击中每个目标均造成暴击
				heroCtrl.bQSAttackCrite = false;

			}
		} else if (heroCtrl.HeroId == 75) {
			heroCtrl.createGuanYuSpiritAtk();
		}
		//暴击伤害
		for (int i = 0; i < CommonSkillFactory.NormalAtkCritBuffTypeTb.Count; ++i)
		{
			BuffBase buff = heroCtrl.buffManager.getBuffBase(CommonSkillFactory.NormalAtkCritBuffTypeTb[i]);
			if (buff != null)
			{
				critVal += (int)buff.Effect;
			}
		}
		//普通攻击暴击判断
		bulletCtrl.CritVal = critVal;

		//buff处理
		//芙蓉杖
		if (heroCtrl.buffManager.getBuffEffect(30006) != 0) {
			// Passes -1 or 1, taken from the sign of the bullet's horizontal velocity.
			bulletCtrl.addBuff(new BuffParam(10020, bulletCtrl.MBody.Velocity.x < 0 ? -1:1, 0.15f, 0, null));
		}
		//掠魂
		if (heroCtrl.buffManager.getBuffEffect(74) != 0) {
			// On the third attack stage this sets lifesteal and ×1.5. On stage 0, after at least
			// one earlier bullet, it sets ×1.75 with buff 10008.
			if (heroCtrl.attackTimes == 2) {
				bulletCtrl.EatBlood = true;
				bulletCtrl.DamageMult = 1.5f;
			}else if(heroCtrl.attackTimes == 0 && heroCtrl.atkTimes != 0){
				bulletCtrl.addBuff(new BuffParam(10008, 50, 1, 0, null));
				bulletCtrl.DamageMult = 1.75f;
			}
			// Each reseed with the frame restarts the sequence, so Range(0, 100) gives the same
			// value for every such roll in the same frame; only the thresholds differ.
			UnityEngine.Random.seed = AppDelegate.curFrame;
			int rValue = UnityEngine.Random.Range(0, 100);
			if (rValue < 35) {
				bulletCtrl.addBuff(new BuffParam(10030, 60, 2, 0, null));
			}
		}
		//贞观
		if (heroCtrl.buffManager.getBuffEffect(114) != 0) {
			UnityEngine.Random.seed = AppDelegate.curFrame;
			// Adds 1 because the integer Range excludes its maximum, which makes the upper table
			// value reachable.
			int damageMult = UnityEngine.Random.Range((int)BaseData.SubBuffBaseMap[114][111401].Effect, (int)BaseData.SubBuffBaseMap[114][111402].Effect+1);
			bulletCtrl.DamageMult = damageMult;
		}
		//虎牙
		if (heroCtrl.buffManager.getBuffEffect(19) != 0) {
			bulletCtrl.addBuff(new BuffParam(10002, -1, -1, 0, null));
		}
		//掠魂
		if (heroCtrl.buffManager.getBuffEffect(74) != 0) {
			bulletCtrl.addBuff(new BuffParam(10014, 0.5f, 1, 0, null));
		}
		//猪突
		if (heroCtrl.buffManager.getBuffEffect(35) != 0) {
			UnityEngine.Random.seed = AppDelegate.curFrame;
			int gValue = UnityEngine.Random.Range(0, 100);
			// The test is <=, so an effect of 30 passes on 31 of the 100 possible rolls.
			if (gValue <= heroCtrl.buffManager.getBuffEffect(35)) {
				bulletCtrl.addBuff(new BuffParam(10004, -1, -1, 0, null));
			}
		}
		//火魂
		if (heroCtrl.buffManager.getBuffEffect(64) != 0) {
			UnityEngine.Random.seed = AppDelegate.curFrame;
			int gValue = UnityEngine.Random.Range(0, 100);
			if (gValue <= heroCtrl.buffManager.getBuffEffect(64)) {
				bulletCtrl.addBuff(new BuffParam(10008, 60, 3, 0, null));
			}
		}
		//海盗，剧毒
		if (heroCtrl.buffManager.getBuffEffect(66) != 0) {
			UnityEngine.Random.seed = AppDelegate.curFrame;
			int gValue = UnityEngine.Random.Range(0, 100);
			if (gValue <= BaseData.SubBuffBaseMap[66][106601].Effect) {
				bulletCtrl.addBuff(new BuffParam(10022, 1, BaseData.SubBuffBaseMap[66][106601].Time, 0, null));
			}
		}
		//赠送增幅
		if (heroCtrl.buffManager.getBuffEffect(10009) != 0) {
			bulletCtrl.DamageMult = 2.0f;
		}
		//蒙珧
		if (heroCtrl.buffManager.getBuffEffect(84) != 0) {
			if (heroCtrl.weaponState == 2) {
				// An effect of 50 gives ×1.5, but only in weaponState 2.
				bulletCtrl.DamageMult = 1 + heroCtrl.buffManager.getBuffEffect(84) / 100; 
			}
		}
		//任务，通过技能表传参数
		ObscuredFloat kdv = heroCtrl.buffManager.getBuffEffect(10013);
		if (kdv != 0)
		{
			// Replaces a neutral 1 and otherwise adds: 1.5 with kdv 0.5 becomes 2.0.
			if (bulletCtrl.DamageMult == 1)
				bulletCtrl.DamageMult = kdv;
			else
				bulletCtrl.DamageMult += kdv;
		}

		ObscuredFloat loc = heroCtrl.buffManager.getBuffEffect(10014);
		if (loc != 0)
		{
			bulletCtrl.DamageMult *= loc;
		}

		//猥琐男增伤
		float percentVal = heroCtrl.buffManager.getBuffEffect(55);
		if (percentVal != 0) {
			float hpPercent = heroCtrl.attrManager.getHpPercent();
			// Adds 0.5 for each full 20 percent of missing HP on a 0 to 100 scale: at 45 percent,
			// 55/20 floors to 2, giving +1.0.
			float tmpMult = Mathf.FloorToInt((100-hpPercent)/20) * 0.5f;
			bulletCtrl.DamageMult += tmpMult;
		}

		//新野王技能
		percentVal = heroCtrl.buffManager.getBuffEffect(72);
		if (percentVal != 0) {
			float hpPercent = heroCtrl.attrManager.getHpPercent();
			if (hpPercent <= 50) {
                // Only applies at 50 percent HP or less: 50 percent gives 1 × 0.25, and 25 percent
                // gives 35/10, floored to 3, so +0.75.
                float tmpMult = Mathf.FloorToInt((60 - hpPercent) / 10) * 0.25f;
				bulletCtrl.DamageMult += tmpMult;
			}
		}

		//大聖增伤
		percentVal = heroCtrl.buffManager.getBuffEffect(47);
		// Once DiannengVal reaches the table threshold, this sets the multiplier to the table
		// value divided by 100.
		if (percentVal != 0 && heroCtrl.DiannengVal >= BaseData.SubBuffBaseMap[47][104704].Effect) {
			bulletCtrl.DamageMult = BaseData.SubBuffBaseMap[47][104705].Effect / 100f;
		}

		//阿珂技能增伤
		percentVal = heroCtrl.buffManager.getBuffEffect(39);
		// The stage check matches the 1.75 case of buff 74, so this overwrites it when both are
		// present.
		if (percentVal != 0 && heroCtrl.attackTimes == 0 && heroCtrl.atkTimes != 0) {
			bulletCtrl.DamageMult =percentVal;
		}

		//海军枷楼义手
		if (heroCtrl.buffManager.getBuffEffect(2210) != 0)
		{
			 UnityEngine.Random.seed = AppDelegate.curFrame;
			 int ResultProb = UnityEngine.Random.Range(0, 100);
			 if (ResultProb <= heroCtrl.buffManager.getBuffEffect(2210))
			 {
				// The buff's CurVal is passed as the duration argument.
				bulletCtrl.addBuff(new BuffParam(10007, 1, heroCtrl.buffManager.getBeBuffBase(2210).CurVal, 0, null));
			 }
		}

		//太岁兵器技能
		if (heroCtrl.buffManager.getBuffEffect(2220) != 0 && heroCtrl.attackTimes == 3)
        {
            float value = heroCtrl.buffManager.getBuffEffect(2220);
             bulletCtrl.addBuff(new BuffParam(10008, value, heroCtrl.buffManager.getBeBuffBase(2220).CurVal, 0, null));
        }

		// Buffs 1 and 10011 are ended after every bullet, so each one covers a single shot.
		if (heroCtrl.buffManager.getBuffEffect(1) != 0) {
			heroCtrl.buffManager.endBuffByType(1);
		}

		if (heroCtrl.buffManager.getBuffEffect(10011) != 0) {
			heroCtrl.buffManager.endBuffByType(10011);
		}

		//闪电连锁buff
        if (heroCtrl.buffManager.getBuffEffect(2320) != 0)
        {
			 UnityEngine.Random.seed = AppDelegate.curFrame;
			 int ResultProb = UnityEngine.Random.Range(0, 100);
			 if (ResultProb <= heroCtrl.buffManager.getBuffEffect(2320))
			 {
				bulletCtrl.PerDamage = 1;
			 }
        }


		// Clears any existing handlers by setting the field to null before adding, so each bullet
		// carries one handler.
		if (heroCtrl.HeroId == 34) {
				bulletCtrl.updateTime = 0.08f;
				bulletCtrl.updateRTime = 0.08f;
				bulletCtrl.updateFunc = null;
				bulletCtrl.updateFunc += delegate(float time) {
				// Each call hits everything within 1.6 units of the bullet and skips same-team
				// heroes, towers and ores. The explosion effect spawns on every call, even when
				// nothing is hit.
				List<PhysicsBody> circleAll = PhysicsWorld.Instance.OverlapCircleAll(bulletCtrl.MBody.Pos, 1.6f, Constant.BulletBit, Constant.HeroBit);
					if (circleAll != null) {
						int count = 0;
						for (int i = 0; i < circleAll.Count; ++i) {
							PhysicsBody eachPhysics = circleAll[i];
							if (null == eachPhysics.MGameObject) {
								continue;
							}
							if (eachPhysics.MGameObject.CompareTag("Hero")) {
								HeroBase eachHero = eachPhysics.MGameObject.GetComponent<HeroBase>();
								if (eachHero.TeamId == heroCtrl.TeamId) {
									continue;
								}
								eachHero.getHurt(bulletCtrl, 1);
								count ++;
							} else if (eachPhysics.MGameObject.CompareTag("Tower")) {
								Tower eachTower = eachPhysics.MGameObject.GetComponent<Tower>();
								if (eachTower.TeamId == heroCtrl.TeamId) {
									continue;
								}
								eachTower.getHurt(bulletCtrl);
								count++;
							} else if (eachPhysics.MGameObject.CompareTag("Ore")) {
								Ore ore = eachPhysics.MGameObject.GetComponent<Ore>();
								if (ore.TeamId == heroCtrl.TeamId) {
									continue;
								}
								ore.getHurt(bulletCtrl, 1);
								count ++;
							}
						}
					}
					//爆炸特效
					string erf = "baozha_yj_1_88";
					// Skins 124 and 157 share the same effect.
					if (heroCtrl.SkinId == 93) {
						erf = "baozha_yj_1_93";
					}else if(heroCtrl.SkinId == 124){
						erf = "baozha_yj_124";
					}else if(heroCtrl.SkinId == 157){
						erf = "baozha_yj_124";
					}
					GameObject etargetEffect = SingtonMgr.effectFactory.createEffect(erf);
					etargetEffect.name = erf;
					etargetEffect.transform.position = bulletCtrl.transform.position;
				};
		}

		//如果有飞镖buff则发射飞镖
		if (heroCtrl.buffManager.getBuffEffect(102) != 0) {
			// Sends an extra projectile along the same angle, from the body position without the
			// offsets above.
			fireBiao(data.angle);
		}
		heroCtrl.atkTimes += 1;

		// The log records the radian angle and tmpCritVal, not the final crit value.
		SingtonMgr.gameManager.battleReport.addReport(heroCtrl.Uid,"Fire : x:"+px+" y:"+py+" rad:"+Mathf.Deg2Rad * data.angle+" CritVal:"+tmpCritVal);
		return true;
	}

	//韩信飞镖

	public void fireBiao(float angle)
	{
		// Flies at a fixed speed of 24 instead of the speed field. It has its own crit roll, ×1.5
		// damage, Time 1.3 and buff 10022 with 0.5 as its third argument.
		string biaoRes = "bullet_gzz_fb_102";
		if (heroCtrl.SkinId == 104) {
			biaoRes = "bullet_gzz_fb_104";
		}
		GameObject bullet = SingtonMgr.bulletFactory.createBullet(biaoRes);
		bullet.name = biaoRes;
		bullet.transform.position = new Vector3(heroCtrl.MBody.Pos.x, heroCtrl.MBody.Pos.y, 0);
		bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
		AttackController bloutangController = bullet.GetComponent<AttackController>();
		BiaoController bloutangController2 = bloutangController as BiaoController;
		bloutangController2.setOwner(heroCtrl);
		bloutangController2.setAngel(angle);
		float angleH = Mathf.Deg2Rad * angle;
		bloutangController2.setVelocity(24 * Mathf.Cos(angleH), 24 * Mathf.Sin(angleH));
		bloutangController2.updateDeg(angleH);
		bloutangController2.StartPos = new Vector2(heroCtrl.MBody.Pos.x, heroCtrl.MBody.Pos.y);
		bloutangController2.Time = 1.3f;
		bloutangController2.isSkill = true;
		bloutangController2.DamageMult = 1.5f;
		bloutangController.CritVal = BattleCal.calCritVal(heroCtrl.getAttrManager());
		bloutangController.addBuff(new BuffParam(10022, 1, 0.5f, 0, null));
	}


}
