/*
 * Builds BuffBase objects for several hero skills. Each factory sets fields such as Time,
 * DelayTime and Step and assigns the startFunc, endFunc, effectFunc and reStartFunc delegates. The
 * delegates capture the hero and the buff itself, so state between calls lives in bb.Step, bb.Time
 * and in hero fields such as skillObjCtrl, skillObjCtrls, skillAtcs and weaponState. In
 * createBuff49's second path, effectFunc calls nextXMAttack five times to plan a route. The
 * spawned object's updateFunc follows that route and calls createXMAttackHero on each hero it
 * reaches. createBuff55 and createBuff63 drive the skill manager through resetSkillTime and
 * skillTimes.
 */
using UnityEngine;
using System.Collections.Generic;

partial class SkillFactory
{
	/// <summary>
	/// Picks CurVal from the buff id in steps of 0.2: 2221 gives 1, 2223 gives 1.4 and 2225 gives
	/// 1.8. Any other id leaves CurVal as the BuffBase constructor set it.
	/// </summary>
	public static BuffBase createBuff2220(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		switch(buffData.Id)
		{
			case 2221:
				bb.CurVal = 1f;
				break;
			case 2222:
				bb.CurVal = 1.2f;
				break;
			case 2223:
				bb.CurVal = 1.4f;
				break;
			case 2224:
				bb.CurVal = 1.6f;
				break;
			case 2225:
				bb.CurVal = 1.8f;
				break;
		}
		return bb;
	}

	/// <summary>
	/// Time is set to -1 instead of a positive duration. The skill animation is queued as soon as
	/// the buff is created, not inside startFunc.
	/// </summary>
	public static BuffBase createBuff41(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.Time =-1;
		hc_.AddAnimation(hc_.animas["skillAni"],false,2,0);
		bb.startFunc = delegate(){
			// Toggles between 1 and 2. Any value other than 1, including an initial 0, becomes 1,
			// so the first start from 0 enters state 1.
			hc_.weaponState = hc_.weaponState == 1 ? 2 : 1;
			if(hc_.weaponState == 1)
			{
				hc_.setAnimas(HeroConfig.animas1);
				// State 1 uses animas1 and adds buff 10024 with value 550 for 3. It restores the
				// plain shoot delay, zeroes attackTimes, hides the extra object and plays sound
				// index 3.
				hc_.buffManager.addBuff(createBuff( new BuffParam(10024,550f,3,0)
				                                         ,hc_,null));
				hc_.getAttrManager().ShootDelay = hc_.getAttrManager().RealShootDelay;
				hc_.attackTimes = 0;
				if(null != hc_.skillExtraObj)
					hc_.skillExtraObj.SetActive(false);
				AudioUtil.PlayAudioByDis(hc_,View.ui.getAudioClip(HeroConfig.SoundResDic[(int)hc_.HeroId][3]));

			}
			else
			{
				hc_.setAnimas(HeroConfig.animas2);
				hc_.buffManager.addBuff(createBuff( new BuffParam(10025,80f,3,0)
				                                         ,hc_,null));
				// State 2 doubles the delay; for example, a RealShootDelay of 0.5 gives a
				// ShootDelay of 1.0. It also sets attackTimes to 1, shows the extra object and
				// plays sound index 4.
				hc_.getAttrManager().ShootDelay = hc_.getAttrManager().RealShootDelay * 2;
				hc_.attackTimes = 1;
				if(null != hc_.skillExtraObj)
					hc_.skillExtraObj.gameObject.SetActive(true);
				AudioUtil.PlayAudioByDis(hc_,View.ui.getAudioClip(HeroConfig.SoundResDic[(int)hc_.HeroId][4]));
			}
			// Runs on every switch, in either direction, while buff effect 68 is nonzero. It heals
			// by addHpPer(30) and adds buff 10006 with the hero as its own source.
			if(hc_.buffManager.getBuffEffect(68) != 0)
			{
				hc_.getAttrManager().addHpPer(30);
				hc_.buffManager.addBuff(createBuff( new BuffParam(10006,50,2,0)
				                                         ,hc_,hc_));
			}
			// Only a hero idling in one of these two animations is restarted. The "idleAni" lookup
			// runs after setAnimas, so it takes the idle animation of the set just chosen.
			if (hc_.currentAnimation == "generalidle" || hc_.currentAnimation == "generalidle_1")
			{
				hc_.SetAnimation(hc_.animas["idleAni"],true,0);
			}


			return true;
		};


		return bb;
	}

	public static BuffBase createBuff45(HeroBase hc_,BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.startFunc = delegate(){
			string res = "effect_jdl_skills";
			if(hc_.SkinId == 46)
			{
				res = "effect_jdl_skills2";
			}
			GameObject obj = SingtonMgr.effectFactory.createEffect(res);
			obj.transform.parent = hc_.rotateNode;
			obj.transform.localPosition = new Vector3(0,0.16f,0);
			// The GameObject is renamed to its resource name so that endFunc can find it under
			// rotateNode with Find.
			obj.name = res;
			res = "effect_jdl_dun";
			obj = SingtonMgr.effectFactory.createEffect(res);
			obj.transform.parent = hc_.rotateNode;
			obj.transform.localPosition = new Vector3(0,0,0);
			obj.name = res;

			// The duration comes from bb.Time as it stands when startFunc runs, so buff 10006
			// lasts as long as this buff.
			hc_.buffManager.addBuff(createBuff( new BuffParam(10006,20f,bb.Time,0)
			                                         ,hc_,hc_));
			
			// Zeroed at start so that the heal in endFunc covers only what is added to xiXueHp
			// after this point.
			hc_.getAttrManager().xiXueHp = 0f;
			return true;
		};


		bb.endFunc = delegate(){
			string res = "effect_jdl_skills";
			if(hc_.SkinId == 46)
			{
				res = "effect_jdl_skills2";
			}
			// Finds the effects by the names startFunc gave them. The skin test must match
			// startFunc's, or Find returns nothing for the skin-specific effect.
			PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find(res).gameObject);
			res = "effect_jdl_dun";
			PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find(res).gameObject);
			res = "effect_jdl_skille";
			if(hc_.SkinId == 46)
			{
				res = "effect_jdl_skille2";
			}
			GameObject obj = SingtonMgr.effectFactory.createEffect(res);
			obj.transform.parent = hc_.rotateNode;
			obj.transform.localPosition = new Vector3(0,0.16f,0);
			obj.name = res;
			
			// Heals by whatever has built up in xiXueHp since startFunc zeroed it, and then sets
			// noBuffTime to 3.
			hc_.getAttrManager().addHp((float)hc_.getAttrManager().xiXueHp);
			hc_.buffManager.noBuffTime = 3;
			return true;
		};

		return bb;
	}

	/// <summary>
	/// Precondition: hc_.skillObjCtrl must be set, since it is used without a null check; the
	/// effectFunc in createBuff49 checks this before calling.
	/// </summary>
	public static void nextXMAttack(HeroBase hc_)
	{
		if(hc_.skillAtcs.Count > 0)
		{
			AttackController ac = hc_.skillAtcs[0];
			float fminX = 0;
			float fminY = 0;
			// The rectangle spans the hero's body and the first skill controller's body. Example:
			// hero at x=0 with width 2 and controller at x=10 with width 4 give fminX=-1 and
			// fwidth=10+2-(-1)=13. Y works the same way, comparing bottom edges.
			if(hc_.MBody.Pos.x <= ac.MBody.Pos.x)
			{
				fminX = hc_.MBody.Pos.x - hc_.MBody.Width/2;
			}
			else
			{
				fminX = ac.MBody.Pos.x - ac.MBody.Width/2;
			}
			if(hc_.MBody.Pos.y - hc_.MBody.Height/2 <= ac.MBody.Pos.y - ac.MBody.Height/2)
			{
				fminY = hc_.MBody.Pos.y - hc_.MBody.Height/2;
			}
			else
			{
				fminY = ac.MBody.Pos.y - ac.MBody.Height/2;
			}
			float fwidth = 0;
			float fheight = 0;
			if(hc_.MBody.Pos.x <= ac.MBody.Pos.x)
			{
				fwidth = ac.MBody.Pos.x + ac.MBody.Width/2 -(hc_.MBody.Pos.x - hc_.MBody.Width/2);
			}
			else
			{
				fwidth = hc_.MBody.Pos.x + hc_.MBody.Width/2 -(ac.MBody.Pos.x - ac.MBody.Width/2);
			}
			if(hc_.MBody.Pos.y - hc_.MBody.Height/2 <= ac.MBody.Pos.y - ac.MBody.Height/2)
			{
				fheight = ac.MBody.Pos.y + ac.MBody.Height/2 -(hc_.MBody.Pos.y - hc_.MBody.Height/2);
			}
			else
			{
				fheight = hc_.MBody.Pos.y + hc_.MBody.Height/2 -(ac.MBody.Pos.y - ac.MBody.Height/2);
			}

			Rect rect = new Rect(fminX,fminY,fwidth,fheight);
			List<HeroBase> hls = new List<HeroBase>();
			// Bodies are queried with the bullet category against the hero mask. Enemies are kept
			// in the order the query returns them, which becomes the visiting order.
			List<PhysicsBody> collidBodys = PhysicsWorld.Instance.OverlapRectAndRectAll(rect,Constant.BulletBit,Constant.HeroBit);
			if(collidBodys != null )
			{
				Debug.Log("collidBodys count   " + collidBodys.Count);
				for(int i=0;i<collidBodys.Count;i++)
				{
					PhysicsBody pb = collidBodys[i];
					if(null != pb.MGameObject && pb.MGameObject.tag == "Hero")
					{
						HeroBase c_hc = pb.MGameObject.GetComponent<HeroBase>();
						if(c_hc.TeamId != hc_.TeamId)
						{
							hls.Add(c_hc);
							Debug.Log("hit   " + c_hc.Name);
						}

					}
				}
			}

			float fd = 0;
			Vector2 lastp = new Vector2();
			ObjectController hoc = hc_.skillObjCtrl;
			lastp.x = hoc.MBody.Pos.x;
			lastp.y = hoc.MBody.Pos.y;
			List<MoveParam> mps = hoc.getMoveParam();
			List<float> dis1 = new List<float>();
			// The move list is cleared and rebuilt. It holds one point per enemy found, then the
			// first skill controller's position, then the hero's position. dis1[i] is the length
			// of the leg ending at point i, measured from the object's current position.
			mps.Clear();
			for(int a = 0;a < hls.Count;a++)
			{
				MoveParam mp = new MoveParam(hls[a].MBody.Pos.x,hls[a].MBody.Pos.y,0,0);
				mp.hc = hls[a];
				mps.Add(mp);
				float dis = Mathf.Sqrt(Mathf.Pow(lastp.x - hls[a].MBody.Pos.x,2) + Mathf.Pow(lastp.y - hls[a].MBody.Pos.y,2));
				fd +=  dis;
				lastp.x = hls[a].MBody.Pos.x;
				lastp.y = hls[a].MBody.Pos.y;
				dis1.Add(dis);
			}
			mps.Add(new MoveParam(hc_.skillAtcs[0].MBody.Pos.x,hc_.skillAtcs[0].MBody.Pos.y,0,0));
			float dis2 = Mathf.Sqrt(Mathf.Pow(lastp.x - hc_.skillAtcs[0].MBody.Pos.x,2) + Mathf.Pow(lastp.y - hc_.skillAtcs[0].MBody.Pos.y,2));
			fd+=  dis2;
			lastp.x = hc_.skillAtcs[0].MBody.Pos.x;
			lastp.y = hc_.skillAtcs[0].MBody.Pos.y;
			dis1.Add(dis2);
			mps.Add(new MoveParam(hc_.MBody.Pos.x,hc_.MBody.Pos.y,0,0));
			float dis3 = Mathf.Sqrt(Mathf.Pow(lastp.x - hc_.MBody.Pos.x,2) + Mathf.Pow(lastp.y - hc_.MBody.Pos.y,2));
			fd+=  dis3;
			lastp.x = hc_.MBody.Pos.x;
			lastp.y = hc_.MBody.Pos.y;
			dis1.Add(dis3);
			Debug.Log("count   " + hls.Count);

			// Resetting ExtTime makes updateFunc measure the new schedule from now.
			hoc.ExtTime = 0;
			for(int i = 0; i < mps.Count;i++)
			{
				// Each leg gets a share of 0.2 seconds in proportion to its length. Legs of 3 and
				// 1 give a total of 4, so the durations are 0.15 and 0.05 and the start times are
				// 0 and 0.15. The first entry keeps the time its constructor gave it.
				float conT = 0.2f * dis1[i] / fd;
				if(i > 0)
					mps[i].time = mps[i-1].time + mps[i-1].continueTime;
				mps[i].continueTime = conT;
			}
		}
	}
	/// <summary>
	/// Does nothing if there is no hit hero or no active skill object. The damage goes through a
	/// throwaway AttackController owned by hc_ with DamageMult 0.85, which is destroyed right after
	/// getHurt.
	/// </summary>
	public static void createXMAttackHero(HeroBase hc_,HeroBase hitHc_)
	{
		if(null == hitHc_ || hc_.skillObjCtrl == null)
			return;
		GameObject atk = new GameObject();
		AttackController tAControl = (AttackController)atk.AddComponent<AttackController>();
		tAControl.isSkill = true;
		tAControl.setOwner(hc_);
		float a = 0.85f;
		tAControl.DamageMult = a;
		hitHc_.getHurt(tAControl);
		UnityEngine.Object.Destroy(atk);
		Vector2 po = hc_.skillObjCtrl.MBody.Pos;
		Vector2 po1 = hitHc_.getRPosition();
		float rad = CallUtil.CalTowVec2Rad(po,po1);
		string res = "baozha_xm_shit";
		if(hc_.SkinId == 59)
		{
			res = "baozha_xm_shit2";
		} else if(hc_.SkinId == 161){
			res = "baozha_xm_shit_161";
		}
		GameObject obj = SingtonMgr.effectFactory.createEffect(res);
		obj.transform.parent = hitHc_.rotateNode;
		obj.transform.localPosition = new Vector3(0,0.3f,0);
		// Rotates the hit effect to point along the line from the skill object to the hit hero.
		// The angle is converted from radians to degrees and offset by 90, so a rad of 0 gives 90
		// degrees.
		obj.transform.eulerAngles = new Vector3(0,0,(180/Mathf.PI) * rad + 90);
		obj.name = res;
	}

	public static BuffBase createBuff49(HeroBase hc_,BuffBaseVo buffData)
	{
		BuffBase bb;
		// The first path is taken only when skillAtcs exists and is empty. Any existing controller
		// leads to the hide-and-dash path below.
		if(hc_.skillAtcs != null && hc_.skillAtcs.Count == 0)
		{
			bb = new BuffBase(buffData);
			bb.DelayTime = 0.3f;
			bb.startFunc = delegate(){
				int i;
				float sx = hc_.MBody.Pos.x;
				float sy = hc_.MBody.Pos.y;
				string rl = "bullet_xm_ljf";
				if(hc_.SkinId == 59)
				{
					rl = "bullet_xm_ljf2";
				}else if(hc_.SkinId == 161){
					rl = "bullet_xm_ljf_161";
				}
				// Fires two bullets from 0.5 above the hero, one at +12 and one at -12 on x. Each
				// uses DamageMult 3.15, a fresh crit roll, Time 4 and buff 10026. HitTgDestory is
				// set while HitDestory is cleared.
				for(i = 0;i < 2;i++)
				{
					string res = rl;
					GameObject obj = SingtonMgr.bulletFactory.createBullet(res);
					obj.name = res;
					obj.transform.position = new Vector3(sx,sy + 0.5f,0);
					AttackController ac = obj.GetComponent<AttackController>();
					LjfController ljf = ac as LjfController;
					ljf.isSkill = true;
					ljf.HitDestory = false;
					ljf.HitTgDestory = true;
					ljf.setOwner(hc_,true);
					float a = 3.15f;
					ljf.DamageMult = a;
					if(i == 0)
						ljf.setVelocity(12,0);
					else
						ljf.setVelocity(-12,0);
					ljf.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
					ljf.StartPos = new Vector2(sx,sy);
					ljf.Time = 4;
					ljf.addBuff(new BuffParam(10026,50,3,0));

				}
				return true;
			};
		}
		else
		{
			bb = new BuffBase(buffData);
			bb.Time = 1.15f;
			bb.DelayTime = 0.15f;
			bb.Step = 0;
			// The first skill controller's Time is set to 10 here and back to 0 in endFunc.
			hc_.skillAtcs[0].Time = 10;
			bb.startFunc = delegate(){
				// Hides the living hero by setting the skeleton and sprite alpha to 0. It drops
				// BulletBit from the mask, clears CanBeAttack, and stops gravity and movement;
				// endFunc undoes each of these.
				if(hc_.Alive)
				{
					hc_.Stop = true;
					hc_.setMoving(false,0);
					hc_.skeletonAnimation.skeleton.A = 0;
					SpriteRenderer[] srs = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
					foreach(SpriteRenderer sr in srs)
					{
						Color tC = sr.color;
						tC.a = 0;
						sr.color = tC;
					}
					hc_.Hide = true;
					hc_.MBody.Shapes[0].MaskBit = hc_.aliveMaskBit - Constant.BulletBit;
					hc_.CanBeAttack = false;
					hc_.setGravitySacel(0);
					hc_.setVelocity(Vector2.zero);
					AudioUtil.PlayAudioByDis(hc_,View.ui.getAudioClip(HeroConfig.SoundResDic[(int)hc_.HeroId][3]));
				}
				GameObject obj = SingtonMgr.effectFactory.createEffect("xm_guangxiao");
				obj.transform.position = hc_.getRPosition();
				obj.name = "xm_guangxiao";
				TrailRenderer tr = obj.GetComponent<TrailRenderer>();
				tr.sortingLayerName = "Effect";
				tr.sortingOrder = 10;
				tr.Clear();//不清楚残影存在地图上面。
				// The trail object lives 1.15, the same as bb.Time. It is stored in
				// hc_.skillObjCtrl, which effectFunc and nextXMAttack both read.
				ObjectController objCtrl = SingtonMgr.objectFactory.createObject(obj,true);
				objCtrl.Time = 1.15f;
				PhysicsBody body1 = PhysicsWorld.Instance.createBody();
				body1.MGameObject = obj;
				body1.EventDispter = objCtrl;
				body1.GravitySacel = 0;
				body1.IsStatic = false;
				body1.Pos = new Vector2(hc_.getRPositionX(),hc_.getRPositionY());
				hc_.skillObjCtrl = objCtrl;
				objCtrl.MBody = body1;
				objCtrl.updateFunc = delegate(float deltime) {
					if(!hc_.Alive)
						return;
					if(objCtrl.moveParams != null)
					{
						objCtrl.ExtTime += deltime;
						// When ExtTime reaches the next point's start time, the speed is set to
						// cover the leg in its duration; a leg of 2 over 0.05 gives a speed of 40.
						// A living target is damaged as the leg starts, and then the point is
						// removed.
						if(objCtrl.moveParams.Count > 0 && objCtrl.ExtTime >=  objCtrl.moveParams[0].time)
						{
							Vector2 sp = objCtrl.MBody.Pos;
							Vector2 ep = new Vector2(objCtrl.moveParams[0].x,objCtrl.moveParams[0].y);
							float rad = CallUtil.CalTowVec2Rad(sp,ep);
							float dis = CallUtil.CalTowVec2Dis(sp,ep);
							float v = dis/objCtrl.moveParams[0].continueTime;
							objCtrl.setVelocity(v * Mathf.Cos(rad),v*Mathf.Sin(rad));
							if(null != objCtrl.moveParams[0].hc && objCtrl.moveParams[0].hc.Alive)
							{
								createXMAttackHero(hc_,objCtrl.moveParams[0].hc);
							}
							objCtrl.moveParams.RemoveAt(0);
						}
					}
				};


				return true;
			};
			bb.endFunc = delegate()
			{
				hc_.Stop = false;
				hc_.skeletonAnimation.skeleton.A = 1;
				SpriteRenderer[] srs = hc_.rotateNode.GetComponentsInChildren<SpriteRenderer>();
				foreach(SpriteRenderer sr in srs)
				{
					Color tC = sr.color;
					tC.a = 1;
					sr.color = tC;
				}
				hc_.Hide = false;
				hc_.MBody.Shapes[0].MaskBit = hc_.aliveMaskBit;
				hc_.CanBeAttack = true;
				hc_.setGravitySacel(1);
				// Clearing skillObjCtrl stops effectFunc from planning more routes and makes
				// createXMAttackHero return early.
				hc_.skillObjCtrl = null;
				hc_.SetAnimation("rifleshoot2_1",false,2);
				if(hc_.skillAtcs.Count > 0)
				{
					hc_.skillAtcs[0].Time = 0;
				}
				
				
				return true;
			};

			bb.effectFunc = delegate(){
				if(hc_.skillObjCtrl != null)
				{
					// Time counts down from 1.15, so routes are planned at 1, 0.8, 0.6, 0.4 and
					// 0.2. That is five passes 0.2 apart, matching the 0.2 total that nextXMAttack
					// spreads over each route. At most one pass happens per call, and Step records
					// which ones are done.
					if(bb.Step == 0 && bb.Time <= 1f)
					{
						nextXMAttack(hc_);
						bb.Step = 1;
					}
					else if(bb.Step == 1 && bb.Time <= 0.8f)
					{
						nextXMAttack(hc_);
						bb.Step = 2;
					}
					else if(bb.Step == 2 && bb.Time <= 0.6f)
					{
						nextXMAttack(hc_);
						bb.Step = 3;
					}
					else if(bb.Step == 3 && bb.Time <= 0.4f)
					{
						nextXMAttack(hc_);
						bb.Step = 4;
					}
					else if(bb.Step == 4 && bb.Time <= 0.2f)
					{
						nextXMAttack(hc_);
						bb.Step = 5;
					}
				}
				return true;
			};
		}
		return bb;
	}

	public static BuffBase createBuff55(HeroBase hc_,BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.Step = 0;
		bb.Time = 3f;
		// A restart during step 0 sets Time to 1.5, so the next effectFunc call at once switches
		// to the falling phase. It also sets skillTimes to 2.
		bb.reStartFunc = delegate(){
			if(bb.Step == 0)
			{
				bb.Time = 1.5f;
			}
			hc_.getSkillManager().skillTimes = 2;
			return true;
		};

		bb.startFunc = delegate(){
			hc_.getSkillManager().resetSkillTime(false);
			hc_.getSkillManager().skillTimes = 1;
			float sx = 0f;
			float sy = 0f;
			
			// AI heroes centre the skill on themselves; other heroes centre it on the mouse
			// position.
			if(hc_.aiModel)
			{
				sx = hc_.MBody.Pos.x;
				sy = hc_.MBody.Pos.y;
			}
			else
			{
				sx = hc_.mousePosX;
				sy = hc_.mousePosY;
			}
						
			int i;
			// Three rising effects are made at the centre and at 3 to the left and right. Only the
			// centre one, i==0, gets a trigger shape 9 body widths wide and 2.5 body heights tall
			// that detects heroes. Their Time is bb.Time plus 0.2, which is 3.2 at start.
			for(i = 0;i < 3;i++)
			{
				string res = "effect_lj_up_63";
				if(hc_.SkinId == 69)
				{
					res = "effect_lj_up_69";
				}
				GameObject obj = null;
				bool isX = true;
				{
					obj = SingtonMgr.effectFactory.createEffect(res);
					obj.name = res;
					obj.transform.localPosition = new Vector3(0,0,0);
					ObjectController objCtrl = SingtonMgr.objectFactory.createObject(obj,isX);
					objCtrl.Time = bb.Time + 0.2f;
					PhysicsBody mBody = PhysicsWorld.Instance.createBody();
					mBody.MGameObject = obj;
					mBody.EventDispter = objCtrl;
					mBody.GravitySacel = 0;
					mBody.IsStatic = false;
					
					Vector2 spos = new Vector2(sx,sy);
					if(i == 1)
					{
						spos.x -= 3;
					}
					else if(i == 2)
					{
						spos.x += 3;
					}
					mBody.Pos = spos;
					objCtrl.MBody = mBody;
					objCtrl.setVelocityY(3f);
					if(i == 0)
					{
						ShapeInfo sf = new ShapeInfo();
						sf.type = ShapeType.Rect;
						sf.isTrigger = true;
						sf.width = hc_.bodyW*9;
						sf.height = hc_.bodyH * 2.5f;
						sf.categoryBit = Constant.PropBit;
						sf.maskBit = Constant.HeroBit;
						mBody.createShape(sf);
						
						objCtrl.contactBeginFunc = delegate(ConcactInfo info) {
							// The other body is picked by comparing ids, so the callback works
							// whichever side of the contact this body is on.
							PhysicsBody p1 = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
							if(p1.MGameObject == null)
								return ;
							if(p1.MGameObject.CompareTag("Hero"))
							{
								HeroBase chc = p1.MGameObject.GetComponent<HeroBase>();
								if(chc.TeamId != hc_.TeamId)
								{
									chc.buffManager.addBuff(createBuff( new BuffParam(10021,1.8f,5,0.1f)
									                                         ,chc,hc_,1));
								}
							}
							else if(p1.MGameObject.CompareTag("Tower"))
							{
								Tower t = p1.MGameObject.GetComponent<Tower>();
								if(t.TeamId != hc_.TeamId)
								{
									// getHurtNum counts overlapping contacts. Only the first
									// contact installs the durative attack controller, which ticks
									// every 0.1.
									if(t.getHurtNum == 0)
									{
										GameObject atk = new GameObject();
										AttackController tAControl = (AttackController)atk.AddComponent<AttackController>();
										tAControl.setOwner(hc_);
										tAControl.isSkill = true;
										t.SetDurativeAttackCtrl(tAControl,0.1f);
									}
									t.getHurtNum++;
								}
							}
							else if(p1.MGameObject.CompareTag("Ore"))
							{
								Ore r = p1.MGameObject.GetComponent<Ore>();
								if(r.TeamId != hc_.TeamId)
								{
									if(r.getHurtNum == 0)
									{
										GameObject atk = new GameObject();
										AttackController tAControl = (AttackController)atk.AddComponent<AttackController>();
										tAControl.setOwner(hc_);
										tAControl.isSkill = true;
										r.SetDurativeAttackCtrl(tAControl,0.1f);
									}
									r.getHurtNum++;
								}
							}
						};
						objCtrl.contactEndFunc = delegate(ConcactInfo info) {
							PhysicsBody p1 = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
							if(p1.MGameObject == null)
								return ;
							if(p1.MGameObject.CompareTag("Hero"))
							{
								HeroBase chc = p1.MGameObject.GetComponent<HeroBase>();
								if(chc.TeamId != hc_.TeamId)
								{
									// Leaving the trigger ends buff 10021 on the enemy hero. For
									// towers and ores it removes the durative controller.
									chc.buffManager.endBuffByType(10021);
								}
							}
							else if(p1.MGameObject.CompareTag("Tower"))
							{
								Tower t = p1.MGameObject.GetComponent<Tower>();
								if(t.TeamId != hc_.TeamId)
								{
									t.RemoveDurativeAttackCtrl();
								}
							}
							else if(p1.MGameObject.CompareTag("Ore"))
							{
								Ore r = p1.MGameObject.GetComponent<Ore>();
								if(r.TeamId != hc_.TeamId)
								{
									r.RemoveDurativeAttackCtrl();
								}
							}
						};
					}
					hc_.skillObjCtrls.Add(objCtrl);
				}
			}
			return true;
		};


		bb.endFunc = delegate(){
			if(hc_.skillObjCtrls != null && hc_.skillObjCtrls.Count > 0)
			{
				// Each object gets Time 0 and then one mUpdate(1) call, in reverse order, before
				// the list is cleared.
				for(int i = hc_.skillObjCtrls.Count-1; i >=0 ;i--)
				{
					hc_.skillObjCtrls[i].Time = 0f;
					hc_.skillObjCtrls[i].mUpdate(1);
				}
				
			}
			hc_.skillObjCtrls.Clear();
			hc_.getSkillManager().resetSkillTime(true);
			hc_.getSkillManager().skillTimes = 0;
			return true;
		};


		bb.effectFunc = delegate(){
			if(bb.Step == 0)
			{
				// Starting at Time 3, this fires after 1.5 seconds. Each object swaps its effect
				// for the falling one, updates its body's GameObject to match and reverses to -3
				// on y. Time is then reset to 1.5 for the descent.
				if(bb.Time <= 1.5f)
				{
					if(hc_.skillObjCtrls != null && hc_.skillObjCtrls.Count > 0)
					{
						for(int i = hc_.skillObjCtrls.Count-1; i >=0 ;i--)
						{
							hc_.skillObjCtrls[i].recycleGameObject();
							string res = "effect_lj_down_63";
							if(hc_.SkinId == 69)
							{
								res = "effect_lj_down_69";
							}
							GameObject obj = SingtonMgr.effectFactory.createEffect(res);
							obj.transform.parent = hc_.rotateNode;
							obj.transform.localPosition = new Vector3(0,0,0);
							obj.name = res;
							hc_.skillObjCtrls[i].MBody.MGameObject = obj;
							hc_.skillObjCtrls[i].setGameObject(obj);
							hc_.skillObjCtrls[i].setVelocityY(-3f);
						}
						
					}
					bb.Step = 1;
					bb.Time = 1.5f;
				}
			}else if(bb.Step == 1)
			{
				bb.Step = 2;
			}
			return true;
		};
		
		return bb;
	}

	public static BuffBase createBuff63(HeroBase hc_,BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		// A restart only calls changeState on jKPaotaiController.
		bb.reStartFunc = delegate(){
			if(hc_.jKPaotaiController != null)
			{
				hc_.jKPaotaiController.changeState();
			}
			return true;
		};
		
		bb.startFunc = delegate(){
			// Has no effect while bJKSkillCanTouch is false. In that case the skill timer is not
			// reset and the controller is not shown.
			if(hc_.bJKSkillCanTouch)
			{
				hc_.getSkillManager().resetSkillTime(false);
				if(hc_.jKPaotaiController != null)
				{
					hc_.jKPaotaiController.showPaoTai();
				}
			}
			
			return true;
		};
		bb.endFunc = delegate(){
			
			hc_.getSkillManager().resetSkillTime(true);
			hc_.getSkillManager().skillTimes = 0;
			
			// Blocks startFunc for 1 second after the buff ends. The delayed callback then sets
			// bJKSkillCanTouch back to true.
			hc_.bJKSkillCanTouch = false;
			GameUtil.callFuncAfterDelayTimeInnerBattle(1f,delegate() {
				hc_.bJKSkillCanTouch = true;
			});
			
			if(hc_.jKPaotaiController != null)
			{
				hc_.jKPaotaiController.hidePaoTai();
			}
			
			
			return true;
		};
		
		return bb;
	}

}
