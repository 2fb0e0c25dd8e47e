/*
 * Handles the hero's short teleport ("flash"), vertical movement, portal crossing and firing, plus
 * the per-attack hooks that feed counters and the energy bar. The movement methods check
 * canMoving, then change the physics body's velocity or position, and add a line to the battle
 * report. fireDeg checks canAttack and ammo, calls gunCtrl.preFire, chooses an animation for the
 * hero, then runs onCommonAttack and each onAttackNN hook whose buff effect is nonzero. These
 * hooks share attackTimes, weaponState, skillVal and diannengVal, and the ones that change
 * diannengVal call updateDiannengBar, which can swap animation sets and bullet resources. croseCsm
 * only picks csmPos and sets preMove; setPosToCsm makes the jump and restarts the 10 second
 * cooldown that croseCsm checks.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using Spine;
using Spine.Unity;

public partial class HeroController : HeroBase, IPhysicsEvent 
{
	/// <summary>
	/// Moves the hero dis units along its movement direction, stopping short of the first Grounds
	/// wall. Example: starting at x=3 with direction 1 and dis 5.5 and nothing in the way, the hero
	/// ends at x=8.5. A flash effect is spawned at both the old and the new position.
	/// </summary>
	public override void flash(float dis = 5.5f,string res = "effect_flash" ,bool isSkill = false)
	{
		// When movement is blocked and bCanFlashWhenStop is false, the method returns before the
		// jiejiu follow-up and before the battle report.
		if((!canMoving()) && !(bool)bCanFlashWhenStop)
		{
			return;
		}
		// A skill-driven flash skips useFlashSkill. When useFlashSkill refuses, no move happens,
		// but the jiejiu follow-up and the report still run.
		if(isSkill || skillManager.useFlashSkill())
		{
			if(buffManager.getBuffEffect(57) != 0f)
			{
				// Only one copy is kept at a time. It is made at the pre-flash position, at half
				// alpha, with a 10 second countdown.
				if(null == copyHero)
				{
					copyHero = SingtonMgr.heroFactory.copyHero(this);
					copyHeroTimeDown = 10f;
					var tmpCopyHeroController = copyHero.GetComponent<HeroController>();
					tmpCopyHeroController.skeletonAnimation.skeleton.A = 0.5f;
					tmpCopyHeroController.transform.position = MBody.Pos;
					tmpCopyHeroController.updateBodyPos();
					preCreateCopyHero = true;
				}
			}
			// offSetFlg multiplies every horizontal offset below. When the hero is standing still
			// it comes from the facing direction, not the movement direction.
			var cPos = getRPosition();
			var offSetFlg = movingDir;
			if(!moving)
			{
				offSetFlg = faceDir;
			}
			//魔龙王特殊处理
			if(isSkill && heroId == 69 && useSkillStep == 1)
			{
				offSetFlg = -faceDir;
			}
			// Probes the target spot at the top of the body and just above its bottom. The 0.001
			// lift keeps the lower point off the floor surface.
			var testPos = new Vector2(cPos.x + offSetFlg * dis, cPos.y + (float)bodyH / 2f);
			var testCol = Physics2D.OverlapPoint(testPos, 1 << LayerMask.NameToLayer("Grounds"));

			var testPos1 = new Vector2(cPos.x + offSetFlg * dis, cPos.y - (float)bodyH / 2f + 0.001f);
			var testCol1 = Physics2D.OverlapPoint(testPos1, 1 << LayerMask.NameToLayer("Grounds"));

			// Also tests the body's bounding rect, shifted by the same distance, against floor
			// bits in the custom PhysicsWorld.
			var rectShape = MBody.Shapes[0] as RectShape;
			var testRect = new Rect(rectShape.getBoundRect());
			testRect.x += offSetFlg * dis;

			var test = PhysicsWorld.Instance.OverlapRect(testRect,Constant.HeroBit,Constant.FloorBit);
			// The departure effect is created before any position change, so it marks where the
			// hero started.
			var playerOldPos = mBody.Pos;
			var flashFlyObj = SingtonMgr.effectFactory.createEffect(res);
			flashFlyObj.name = res;
			flashFlyObj.transform.position = playerOldPos;

			var checkPos = true;
			//判定目标传送点是否可去
			if(test || null != testCol || null != testCol1)
			{
				// The feet cast starts at the body's front edge, 0.001 above the bottom.
				Vector3 start = cPos;
				start.x += offSetFlg * (float)bodyW / 2f;
				start.y -= (float)bodyH / 2f - 0.001f;

				Vector2 end = new Vector2(start.x + offSetFlg * dis, start.y);
				var hit = Physics2D.Linecast(start, end, 1 << LayerMask.NameToLayer("Grounds"));
				if(hit != null && hit.collider != null)
				{
					checkPos = false;
					cPos.x = hit.point.x - bodyCollider.size.x / 2 * offSetFlg;
					transform.position = cPos;
					mBody.Pos = cPos;
				}

				if(checkPos)
				{
					// The head cast runs only if the feet cast found nothing.
					Vector3 start1 = cPos;
					start1.x += offSetFlg * (float)bodyW / 2f;
					start1.y += (float)bodyH / 2f;

					Vector2 end1 = new Vector2(start1.x + offSetFlg * dis, start1.y);
					var hit1 = Physics2D.Linecast(start1, end1, 1 << LayerMask.NameToLayer("Grounds"));
					if(hit1 != null && hit1.collider != null)
					{
						checkPos = false;
						cPos.x = hit1.point.x - bodyCollider.size.x / 2 * offSetFlg;
						transform.position = cPos;
						mBody.Pos = cPos;
					}
				}

				if(checkPos)
				{
					// The last cast runs only if both earlier casts missed.
					Vector3 start2 = cPos;
					start2.x += offSetFlg * (float)bodyW / 2f;

					Vector2 end2 = new Vector2(start2.x + offSetFlg * dis, start2.y);
					var hit2 = Physics2D.Linecast(cPos, end2, 1 << LayerMask.NameToLayer("Grounds"));
					if(hit2 != null && hit2.collider != null)
					{
						checkPos = false;
						cPos.x = hit2.point.x - bodyCollider.size.x / 2 * offSetFlg;
						transform.position = cPos;
						mBody.Pos = cPos;
					}
				}
			}
			//可到达目标点则传送
			if(checkPos)
			{
				cPos.x += dis * offSetFlg;
				transform.position = cPos;
				mBody.Pos = cPos;
			}

			// The arrival effect goes to the final body position, whether that position was
			// clamped or the full distance.
			var pos = mBody.Pos;
			var flashObj = SingtonMgr.effectFactory.createEffect(res);
			flashObj.name = res;
			flashObj.transform.position = pos;

			AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip("attack_sx"));
		}
		// This runs even when the flash itself was refused by useFlashSkill.
		if(jiejiuNpc != null) {
			onJiejiuMove();
		}
		SingtonMgr.gameManager.battleReport.addReport(uid,"Flash : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
	}
	/// <summary>
	/// Changes only the vertical velocity and keeps the horizontal part. true sets the speed from
	/// attrManager; false stops vertical motion. movingY records whether vertical input is held.
	/// </summary>
	public override void movingUp (bool b)
	{
		if(!canMoving())
		{
			return;
		}
		var vector2 = mBody.Velocity;
		movingY = b;
		if (b) 
		{
			vector2.y = attrManager.getMovingSpeed ();
		} 
		else
		{
			vector2.y = 0f;
		}

		setVelocity(vector2);


		if(jiejiuNpc != null) {
			onJiejiuMove();
		}
		SingtonMgr.gameManager.battleReport.addReport(uid,"MovingUp : x:" + getRPositionX() + " y:" + getRPositionY());
	}

	/// <summary>
	/// Mirrors movingUp with a negative speed. Unlike movingUp, it does not call onJiejiuMove.
	/// </summary>
	public override void movingDown (bool b)
	{
		if(!canMoving())
		{
			return;
		}
		movingY = b;
		var vector2 = mBody.Velocity;
		if (b) 
		{
			vector2.y = -attrManager.getMovingSpeed ();
		} 
		else
		{
            vector2.y = 0f;
		}

		setVelocity(vector2);

		SingtonMgr.gameManager.battleReport.addReport(uid,"MovingDown : x:" + getRPositionX() + " y:" + getRPositionY());
	}

	/// <summary>
	/// Places the hero at the csmPos chosen by croseCsm, restarts the 10 second crossCsmTime,
	/// clears preMove and stops the body. The camera re-tracks only for the local player.
	/// </summary>
	public void setPosToCsm()
	{
		crossCsmTime = 10.0f;
		transform.position = csmPos;
		mBody.Pos = csmPos;
		if(AppDelegate.UID == uid)
		{
			AppDelegate.battleCamera.GetComponent<CamareController>().TrackPlayer(true);
		}
		preMove = false;
		setVelocity(Vector2.zero);
	}

	/// <summary>
	/// When the cooldown has run out, the target x comes from portal object 2 if the fly-test buff
	/// effect is exactly 1, and from portal object 1 otherwise. The current y and z are kept. The
	/// jump itself happens later, through preMove and setPosToCsm.
	/// </summary>
	public void croseCsm()
	{
		if((float)crossCsmTime <= 0f)
		{
			float val = buffManager.getBuffEffect(BaseData.SubBuffType.CrossFortKing_flyTest);
			if(1f == val)
			{
				var v3 = transform.position;
				v3.x = SingtonMgr.gameManager.GameMap.csmObjs[2].MGameObject.transform.position.x;
				csmPos = v3;
			}
			else
			{
				var v3 = transform.position;
				v3.x = SingtonMgr.gameManager.GameMap.csmObjs[1].MGameObject.transform.position.x;
				csmPos = v3;
			}
			preMove = true;
		}
		else
		{
			// While the cooldown is still running, a tip is sent as a HeroState event, placed at
			// the hero's current position.
			var hd = new DmgDetail(uid,string.Empty,(int)DmgDetail.DmgType.TipMove,0.0f,"传送门10秒内只能使用一次");
			hd.Pos = transform.position;

            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState,hd));
		}

		SingtonMgr.gameManager.battleReport.addReport(uid,"CroseCsm : x:" + getRPositionX() + " y:" + getRPositionY());
	}

    /// <summary>
    /// Plays the shoot animation and calls preFire at angle 0 with crit 0. Unlike fireDeg, it does
    /// not check canAttack, ammo or buffs. Setting boneRotate to 0 levels the aim bone.
    /// </summary>
    public void fire(int crit)
    {

        if(HeroId == 5)
        {
            SetAnimation("huo1",false,1);
        }
        else
        {
            SetAnimation((string)animas["shootAni"],false,1);
        }
        gunCtrl.preFire(0f, 0.01f, 0);
		boneRotate = 0;
		if(jiejiuNpc != null)
        {
            onJiejiuMove();
        }
    }

    /// <summary>
    /// Converts a screen point to world space and returns the angle in degrees from the body to
    /// that point, measured from +x. Vector3.Angle only returns 0 to 180, so points below the body
    /// get a negated angle. Example: a point straight below gives -90.
    /// </summary>
    public float calScreenPosToMeAngel(Vector3 pos)
    {
        var worldPoint = Camera.main.ScreenToWorldPoint(pos);
        worldPoint.z = 0;
        var direction = worldPoint - (Vector3)mBody.Pos;
        var angle = Vector3.Angle(direction, Vector3.right);
        if(worldPoint.y < mBody.Pos.y)
        {
            angle = -angle;
        }
        return angle;
    }

    /// <summary>
    /// Returns true only when a normal shot was fired. Hero 36 with skill charges left spawns a
    /// skill projectile and returns false before any ammo or canAttack check.
    /// </summary>
    public virtual bool fireDeg(float angle, int crit = 0)
    {
        if (heroId == 36 && getSkillManager().skillTimes > 0)
        {
            Debug.LogWarning("creataDaodang");
            //五虎
            if (getBuffManager().getBuffTimeByType(BaseData.SubBuffType.WuSiXunHu_hdCdShortDun) != 0f)
            {
                SkillFactory.createHdBaozha(this);
            }
            else
            {
                SkillFactory.createHdDaoDang(this);
            }
            return false;
        }
        //联动打击
        if (heroId == 49)
        {
            // While this skill is active, each attack records the mouse position and shows the
            // marker with the same index. The third recorded position adds the skill buff. The
            // attack then continues as normal.
            if (XHDDJUnderSkill)
            {
                //进行记录坐标
                XHDDJTargetPosArr.Add(new Vector2(mousePosX,mousePosY));
                //显示
                if (XHDDJTargetEffectArr[XHDDJTargetPosArr.Count - 1])
                {
                    XHDDJTargetEffectArr[XHDDJTargetPosArr.Count - 1].SetActive(true);
                    XHDDJTargetEffectArr[XHDDJTargetPosArr.Count - 1].transform.position = XHDDJTargetPosArr[XHDDJTargetPosArr.Count - 1];
                }
                if (XHDDJTargetPosArr.Count == 3)
                {
                    //添加技能开启buff
                    buffManager.addBuff(XHDDJSkillFactory.createXHDDJSkillBuff(new BuffParam(), this, this, 0f));
                }
            }
        }else if(heroId == 79 && bThirdDragonPrinceHadNomalAtk)
        {
            return false;
        }
        
        // This check comes after the hero-specific early exits above, so those exits ignore
        // canAttack and ammo.
        if(!canAttack() || attrManager.BulletBox <= 0)
        {
            return false;
        }
        // onAttack76 is called only when the buff effect is nonzero, because of short-circuiting.
        // On every third call the shot is replaced: sound only, no preFire, and the method returns
        // false.
        if(buffManager.getBuffEffect(BaseData.SubBuffType.OrientalArmy_attack) != 0f && onAttack76())
        {
            AudioUtil.PlayAudioByDis(this, audioSource.clip);
            return false;
        }
		// The gun fires before the animation choice and before the buff hooks below.
		gunCtrl.preFire(angle,0.01f,crit);

        if(HeroId == 5)
        {
            SetAnimation("huo1",false,1);
        }
        else if(HeroId == 16)       //抗日英雄
            {
			// Heroes 16, 37, 49, 75 and 77 alternate between two animations, using attackTimes as
			// a 0/1 toggle. Later hooks also change attackTimes, so they can shift this
			// alternation.
			if(attackTimes == 0)
			{
				SetAnimation("rifleshoot",false,1);
				attackTimes = 1;
			}
			else
			{
				SetAnimation("rifleshoot_1",false,1);
				attackTimes = 0;
			}
        }
        else if (HeroId == 37)    //法老王之女
        {
            if (attackTimes == 0)
            {
                SetAnimation("rifleshoot", false, 1);
                attackTimes = 1;
            }
            else
            {
                SetAnimation("rifleshoot_1", false, 1);
                attackTimes = 0;
            } 
        }
        else if (HeroId == 40)
        {
            SetAnimation("rifleshoot_1", false, 1);
        }
        else if (HeroId == 75 || HeroId == 77)
        {
            if(attackTimes == 0)
            {
                SetAnimation("rifleshoot_1", false, 1);
                attackTimes = 1;
            }
            else
            {
                SetAnimation("rifleshoot_2", false, 1);
                attackTimes = 0;
            }
        }
        else if(HeroId == 49)   //联动打击
        {
            if (attackTimes == 0)
            {
                SetAnimation("rifleshoot", false, 1);
                attackTimes = 1;
            }
            else
            {
                SetAnimation("rifleshoot_1", false, 1);
                attackTimes = 0;
            }
        }
        else if(heroId == 70)
        {
            SetAnimation((string)animas["shootAni"],false,1);
            // Hero 70 plays the shot sound again after 0.3 seconds, on top of the sound played at
            // the end of this method.
            SingtonMgr.executeFunAfterTimeManager
                .addExcuteFunAfterTime(0.3f, () =>
                {
                    AudioUtil.PlayAudioByDis(this, audioSource.clip);
                }, 1);
        }
        else if(heroId == 79)
        {
            bThirdDragonPrinceHadNomalAtk = true;
            SetAnimation((string)animas["shootAni"], false, 1);
        }else if (heroId == 80)
        {
            SetAnimation((string)animas["shootAni"], false, 1);
            ZhouYuHero tmpZhouYuHero = this as ZhouYuHero;
            if (tmpZhouYuHero)
            {
                // Seeding with the current frame makes the chosen index depend only on the frame
                // number. The chosen effect is hidden and shown again after 0.5 seconds.
                UnityEngine.Random.seed = AppDelegate.curFrame;
                int val = UnityEngine.Random.Range(0, tmpZhouYuHero.ZhouYuNormalAtkEffectArr.Count);
                if(tmpZhouYuHero.ZhouYuNormalAtkEffectArr[val] != null)
                {
                    tmpZhouYuHero.ZhouYuNormalAtkEffectArr[val].SetActive(false);
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.5f, () => {tmpZhouYuHero.ZhouYuNormalAtkEffectArr[val].SetActive(true);}, 1);
                }
            } 
        }
        else
        {
            SetAnimation((string)animas["shootAni"],false,1);
        }
        
        // Each attack under this buff adds a moving-speed buff with the same effect value.
        // setMoving(true) is called again only when the hero is already moving.
        if(buffManager.getBuffEffect(BaseData.SubBuffType.DaJiKing_attackAddSpeed) != 0f)
        {
            var val = buffManager.getBuffEffect(BaseData.SubBuffType.DaJiKing_attackAddSpeed);
            var param = new BuffParam(BaseData.SubBuffType.DaJiKing_movingSpeedUp,val,-1,0f);
            buffManager.addBuff(SkillFactory.createBuff(param,this,this,0f));

            if(moving)
            {
                setMoving(true);
            }
        }

        // onCommonAttack runs on every fired shot. Each hook after it runs only when its buff
        // effect is nonzero, in this fixed order. Several hooks share attackTimes, so holding more
        // than one of these buffs changes their counts.
        onCommonAttack();
        if(buffManager.getBuffEffect(BaseData.SubBuffType.LongZhaoJiang_attackAdd) != 0f)
        {
            onAttack();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.longzuan_attackAdd) != 0f)
        {
            onAttack47();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.ABack_attackAdd) != 0f)
        {
            onAttack41();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.BMYTDS_attackAdd) != 0f)
        {
            onAttack62(false);
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.DJDEVIL_attackAdd) != 0f)
        {
            onAttack74();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.CHUGEAccurac_attackAdd) != 0f)
        {
            onAttack78();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.WKFighter_attackAdd) != 0f)
        {
            onAttack82();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.ThinkingKing_attackAdd) != 0f)
        {
            onAttack84();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.OurArmy_attackAdd) != 0f)
        {
            onAttack92();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.TYWLBJ_attackAdd) != 0f)
        {
            onAttack102();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.BAGUA_attackAdd) != 0f)
        {
            onAttack104();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.SNBQ_attackAdd) != 0f)
        {
            onAttack108();
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.LXB_attackAdd) != 0f)
        {
            onAttack110();
        }
        //21赛季 新增 周瑜
        if(buffManager.getBuffEffect(BaseData.SubBuffType.season21ZhouYu_NormalAtkAddBuff_1) != 0f)
        {
            onAttack2220();
        }
        //21赛季 新增 华木兰
        if (heroId == 78)
        {
            onHuaMulanAttack();
        }
        //21赛季 新增 大机魔
        onDajiDevilAttack();

        AudioUtil.PlayAudioByDis(this, audioSource.clip);
       
        return true;
    }

	public void runReloadProAction()
    {
        // The reload animation plays on track 3 for every hero, but the sound plays only for the
        // local player.
        SetAnimation((string)animas["clipAni"],false,3);
        if (Uid == AppDelegate.UID)
			AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip("huanzidan"));
	}

    /// <summary>
    /// Ends certain buffs as soon as the hero attacks, so they apply to a single attack. It then
    /// runs onAttack78 under the ChukGeAccuracy buff.
    /// </summary>
    public void onCommonAttack()
    {
        if(buffManager.getBuffEffect(BaseData.SubBuffType.Tank_killIconAttack) != 0f)
        {
            buffManager.endBuffByType(BaseData.SubBuffType.Tank_killIconAttack);
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.DiYing3TankAttackDst) != 0f)
        {
            buffManager.endBuffByType(BaseData.SubBuffType.DiYing3TankAttackDst);
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.DaJiKing_attackSpeedUp) != 0f)
        {
            buffManager.endBuffByType(BaseData.SubBuffType.DaJiKing_attackSpeedUp);
        }
        if(buffManager.getBuffEffect(BaseData.SubBuffType.ChukGeAccuracy_ThreeAtk) != 0f)
        {
            onAttack78();
        }
    }

    /// <summary>
    /// Counts attacks and places one effect under rotateNode per count: count 1 at the left (-0.7),
    /// count 2 at the right (0.7), count 3 above. The fourth attack, or flag true, returns every
    /// such effect to the pool and resets the count to 0. flag true does not increment the count.
    /// </summary>
    public override void onAttack(bool flag = false)
    {
        if(flag == false)
        {
            attackTimes += 1;
        }

        if(attackTimes >= 4 || flag == true)
        {
            string str = "effect_leidianq";
            if(SkinId == 89)
            {
                //90星蕴雷电桥
                str = "effect_leidianq_89";
            }
            // Find returns one matching child at a time, so the loop recovers children until Find
            // returns null.
            Transform tf = rotateNode.Find(str);
            while(null != tf)
            {
                PoolManager.Instance.RecoveryObj(tf.gameObject);
                tf = rotateNode.Find(str);
            }
            attackTimes = 0;
        }
		else
		{
            string str = "effect_leidianq";
            if(SkinId == 89)
            {
                //90星蕴雷电桥
                str = "effect_leidianq_89";
            }
            var obj = SingtonMgr.effectFactory.createEffect(str);
			obj.transform.parent = rotateNode;
			if(attackTimes == 1)
			{
				obj.transform.localPosition = new Vector3(-0.7f,0,0);
			}else if(attackTimes == 2){
				obj.transform.localPosition = new Vector3(0.7f,0,0);
			}else if(attackTimes == 3){
				obj.transform.localPosition = new Vector3(0,1f,0);
			}
			// Naming the effect str lets the clearing branch find it later with rotateNode.Find.
			obj.name = str;
		}
    }

    //周瑜平a加一层梵天神力
    public void onAttack2220()
    {
        // Cycles attackTimes through 1, 2, 3, 1 and never back to 0 here. Example: 3 becomes 4,
        // which is reset to 1.
        attackTimes += 1;
        if(attackTimes >= 4)
        {
            attackTimes = 1;
        }
    }

    public void onAttack47()
    {
        // Adds the effect value of config entry 104702, capped at 100.
        diannengVal = Mathf.Min(diannengVal + (int)(float)BaseData.SubBuffBaseMap[BaseData.SubBuffType.longzuan_attackAdd][104702].Effect,100);
        updateDiannengBar();
    }

    public void onAttack102()
    {
        diannengVal = Mathf.Min(diannengVal + 10,100);
        updateDiannengBar();
    }
    
//抗日英雄
    public bool onAttack78()
    {
        // In state 1, the third attack switches to animas2 and state 2 and returns true. The next
        // call in state 2 switches back to state 1 and returns false, while still counting that
        // attack. currentAnimation is cleared after each swap.
        attackTimes++;
        if(attackTimes >= 3 && weaponState == 1)
        {
            attackTimes = 0;
            setAnimas(HeroConfig.animas2);
            currentAnimation = string.Empty;
            weaponState = 2;
            if(null != skillExtraObj)
            {
                skillExtraObj.SetActive(true);
            }
            return true;
        }else if(weaponState == 2)
        {
            setAnimas(HeroConfig.animas1);
            currentAnimation = string.Empty;
            weaponState = 1;
            if(null != skillExtraObj)
            {
                skillExtraObj.SetActive(false);
            }
        }
        return false;
    }

    //狂野天使
    public void onAttack82()
    {
        // Every third attack toggles weaponState and swaps which of the two objects is visible.
        // The newly shown object's alpha is reset to 1.
        attackTimes++;
        if(attackTimes >= 3)
        {
            attackTimes = 0;
            weaponState = weaponState == 1 ? 2 : 1;
            if(weaponState == 2)
            {
                skillExtraObj.SetActive(false);
                skillObj.SetActive(true);
                var tcolor = skillObj.GetComponent<SpriteRenderer>().color;
                tcolor.a = 1f;
                skillObj.GetComponent<SpriteRenderer>().color = tcolor;
            }else{
                skillExtraObj.SetActive(true);
                skillObj.SetActive(false);
                var tcolor = skillExtraObj.GetComponent<SpriteRenderer>().color;
                tcolor.a = 1f;
                skillExtraObj.GetComponent<SpriteRenderer>().color = tcolor;
            }
        }
    }

    //王牌思考者
    public void onAttack84()
    {
        // Drains 5 energy in state 1 and 10 in state 2, floored at 0. At 0 energy,
        // updateDiannengBar can switch state 2 back to state 1.
        if(weaponState == 1)
        {
            diannengVal = Mathf.Max(diannengVal - 5,0);
        }else if(weaponState == 2)
        {
            diannengVal = Mathf.Max(diannengVal - 10,0);
        }
        updateDiannengBar();
    }

    //八卦道士
    public void onAttack104()
    {
        // Every eighth attack adds the buff and restarts the count.
        attackTimes++;
        if(attackTimes >= 8)
        {
            attackTimes = 0;
            //添加buff
            getBuffManager().addBuff(SkillFactory.createBaGuaBuff(this));
        }
    }

    //天雷无脑挂
    public void onAttack108()
    {
        // Keeps two separate counters. Every sixth attack adds a buff. Every third attack raises
        // skillVal up to 5 and sets energy to (skillVal-1)*25. Example: skillVal 3 gives 50, and
        // skillVal 5 gives 100.
        attackTimes++;
        attackTimes2++;

        if(attackTimes2 >= 6)
        {
            attackTimes2 = 0;
            //添加buff
            getBuffManager().addBuff(BQSNSkillFactory.createJiGuangBuff(this));
        }
        if(attackTimes >= 3)
        {
            attackTimes = 0;
            skillVal = Math.Min(skillVal + 1,5);
            diannengVal = (skillVal - 1) * 25;
            updateDiannengBar();
        }
    }

    //骊兴邦
    public void onAttack110()
    {
        // While skillVal is 2, each attack costs 15 through subHpPer.
        if (skillVal == 2)
        {
            getAttrManager().subHpPer(15f, string.Empty);
        }
    }

    //大机魔
    public void onDajiDevilAttack()
    {
        if(null != attachDevilController)
        {
            attachDevilController.attack();
        }
    }

    /// <summary>
    /// flag true removes every ball effect. Otherwise one ball is added, at the left, centre or
    /// right for skillVal 2, 3 or 4; any other skillVal keeps the position the effect was created
    /// with. The ball is scaled to 0.8.
    /// </summary>
    public override void updateQiu(bool flag = false)
    {
        if(flag == true)
        {
            string str = "effect_lxb_qiu";
            Transform tf = rotateNode.Find(str);
            while(null != tf)
            {
                PoolManager.Instance.RecoveryObj(tf.gameObject);
                tf = rotateNode.Find(str);
            }
        }
        else
        {
            string str = "effect_lxb_qiu";
            var obj = SingtonMgr.effectFactory.createEffect(str);
            obj.transform.parent = rotateNode;
            if(skillVal == 2)
            {
                obj.transform.localPosition = new Vector3(-0.3f,0.95f,0f);
            }
            else if(skillVal == 3)
            {
                obj.transform.localPosition = new Vector3(0,0.95f,0f);
            }
            else if(skillVal == 4)
            {
                obj.transform.localPosition = new Vector3(0.3f,0.95f,0f);
            }
            var tScale = obj.transform.localScale;
            tScale.x = 0.8f;
            tScale.y = 0.8f;
            obj.transform.localScale = tScale;
            obj.name = str;
        }
    }

    /// <summary>
    /// Every third call plays its own animation, adds a buff and returns true. fireDeg then skips
    /// the normal shot.
    /// </summary>
    public bool onAttack76()
    {
        attackTimes++;
        if (attackTimes >= 3)
        {
            attackTimes = 0;
            SetAnimation("rifleshoot_1", false, 1);

            buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BaseData.SubBuffType.season20SilverWeapon_76_1, 1, -1, 0f), this, null, 0f));
            return true;
        }
        return false;
    }

    public void onAttack74()
    {
        // Cycles attackTimes through 0, 1, 2 only.
        attackTimes++;
        if(attackTimes >= 3)
        {
            attackTimes = 0;
        }
    }

    /// <summary>
    /// Bar scale is diannengVal/100*1.5; for example, 50 energy gives 0.75. With buff effect 84
    /// above 0, full energy in state 1 switches to state 2 and the skill bullet, while empty energy
    /// in state 2 switches back to state 1 and the skin's bullet. Hero 11 is checked only when that
    /// buff is absent. Nothing here runs when diannengSpr is null.
    /// </summary>
    public override void updateDiannengBar()
    {
        if(null != diannengSpr)
        {
            var tL = diannengSpr.transform.localScale;
            tL.x = diannengVal / 100f * 1.5f;
            diannengSpr.transform.localScale = tL;

            if(buffManager.getBuffEffect(84) > 0f)
            {
                if(diannengVal >= 100 && weaponState == 1)
                {
                    weaponState = 2;
                    setAnimas(HeroConfig.animas2);

                    if(SkinId == 73)
                    {
                        if(null != getGun())
                        {
                            getGun().resStr = "bullet_wk_skill_73";
                        }
                    }
                    else
                    {
                        if(null != getGun())
                        {
                            getGun().resStr = "bullet_wk_skill";
                        }
                    }

                }else if(diannengVal <= 0 && weaponState == 2)
                {
                    weaponState = 1;
                    setAnimas(HeroConfig.animas1);
                    if(null != getGun())
                    {
                        getGun().resStr = HeroConfig.BulletResDic[SkinId];
                    }
                }
            }else if(heroId == 11)
            {
                if(diannengVal >= 50)
                {
                    AddAnimation("buff",true,3);
                }else
                {
                    AddAnimation("buff2",false,3);
                }
            }
            if(heroId == 38)
            {
                // Maps energy to an icon level: below 30 gives 1, below 60 gives 2, below 100
                // gives 3, and 100 or more gives 4. Only the local player's icon event is sent.
                int c = 1;
                if(DiannengVal < 30)
                {
                    c = 1;
                }else if(DiannengVal < 60)
                {
                    c = 2;
                }else if(DiannengVal < 100)
                {
                    c = 3;
                }else if(DiannengVal >= 100)
                {
                    c = 4;
                }
                if(Uid == AppDelegate.UID)
                {
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.IconChange,c));
                }
            } 
        }
    }

    public override void updateBajieBar(float per)
    {
        if(null != diannengSpr)
        {
            var tL = diannengSpr.transform.localScale;
            // per is scaled the same way as energy/100, so a per of 1 gives the full 1.5 width.
            tL.x = per * 1.5f;
            diannengSpr.transform.localScale = tL;
        }
    }

    public override void setAttackDeg(float angle)
    {
        // When the hero is stopped or dead, the angle is applied only if canControl is true.
        if(stop || !alive)
        {
            if(!canControl)
            {
                return;
            }
        }

        if(stopTurnDirDegree == true)
        {
            return;
        }
        attackDeg = angle;
        if(Mathf.Abs(angle) < 90)
        {
            setDirection(1);
        }else
        {
            setDirection(-1);
        }
		// The bone angle is mirrored when facing left. Example: angle 150 faces left and gives a
		// bone rotation of 30.
		boneRotate = faceDir == 1 ? angle : 180 - angle;
	
        SingtonMgr.gameManager.battleReport.addReport(uid,"SetAttackDeg : x:" + getRPositionX() + " y:" + getRPositionY() + " aDeg:" + attackDeg);
    }

    public override void setAttacking(bool b)
    {
        // When the local player releases attack, keys 1 and 2 become touchable again. The report
        // below is written only for other players' heroes, and only when the state actually
        // changes.
        if(uid == AppDelegate.UID && !b && attacking)
        {
            HeroManger.Instance.keyCanTouch[1] = true;
            HeroManger.Instance.keyCanTouch[2] = true;
        }
        if(attacking != b)
        {
            attacking = b;
            if(uid != AppDelegate.UID)
            {
                SingtonMgr.gameManager.battleReport.addReport(uid,"SetAttacking :" + (attacking ? "true" : "false") + " x:" + getRPositionX() + " y:" + getRPositionY());
            }

        }
    }
}
