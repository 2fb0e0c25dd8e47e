/*
 * Drives a computer-controlled hero on a platform map: a slow think tick picks a goal and a route,
 * and a fast action tick steers, jumps, aims and fires toward it. aiUpdate is the only method here
 * that advances time; it waits out delayTime, then calls thinkUpdate every aiThinkTime seconds and
 * actionUpdate every aiActionTime seconds. thinkUpdate moves aiState between peace, search and
 * attack states for enemy heroes, judian objects, towers and ores, depending on battle type. Its
 * planners route across floors through getNextFloorId, searchNextRange and isTargetInNearFloor,
 * storing the chosen JumpInfo in targetRange and the next movement step in aiIntent, which
 * actionUpdate then carries out along with skill use. init must run after owner is assigned,
 * because it reads owner's parameters and may create a bullet-sensing trigger body whose contacts
 * arrive through onContactBegin.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every field below is public and is read or written across the think and action ticks. As an
/// IPhysicsEvent, the instance becomes the EventDispter of the trigger body created in init, which
/// routes that body's contacts to onContactBegin.
/// </summary>
public class HeroAi : MonoBehaviour, IPhysicsEvent
{
    /// <summary>
    /// Seconds between thinkUpdate calls. aiUpdate resets its counter to 0 instead of subtracting,
    /// so time past the threshold is dropped. With 0.033 s frames, 15 frames sum to 0.495 and the
    /// 16th reaches 0.528, so thinking runs every 16 frames.
    /// </summary>
    public float aiThinkTime = 0.5f;
    /// <summary>
    /// Seconds between actionUpdate calls. It is also the amount bossSkillAiUpdate adds to
    /// skillDeltTime on each action tick while it waits.
    /// </summary>
    public float aiActionTime = 0.1f;
    public HeroBase owner;
    /// <summary>
    /// Enemy hero currently aimed at. It is set through setTargetMonster so that xieShoot is
    /// rerolled, and it is cleared on death, when out of range, or when the target hides or dies.
    /// </summary>
    public HeroBase targetMonster;
    /// <summary>
    /// Judian object pursued in the Search state. searchUpdate replaces it by battle-type rules,
    /// and searchNextRange and isTargetInNearFloor read its floor and position.
    /// </summary>
    public ObjectBase targetJudian;
    /// <summary>
    /// Tower pursued in RANK_BATTLE. thinkUpdate keeps it across ticks while it is Alive and asks
    /// lockTower for another only when it is missing or dead.
    /// </summary>
    public Tower targetTower;
    /// <summary>
    /// Ore pursued in ORE_CAR battles and by team 1 in ESCAPE battles. The attack and search
    /// handlers read its position, and searchNextRange and isTargetInNearFloor read it while
    /// aiState is SearchOre.
    /// </summary>
    public Ore targetOre;
    /// <summary>
    /// JumpInfo chosen by the routing methods. peaceActionUpdate reads it to time climbs and drops,
    /// and sets it back to null after an OnJump landing.
    /// </summary>
    public JumpInfo targetRange;
    /// <summary>
    /// Top-level goal. Only init assigns it directly; everywhere else it changes through
    /// changeAiState.
    /// </summary>
    public AiState aiState;
    /// <summary>
    /// Sub-step of movement toward a floor change or a target. changeAiState resets it to Default,
    /// and peaceActionUpdate advances UpFloor to UpJump and then to OnJump.
    /// </summary>
    public AiIntent aiIntent;
    /// <summary>
    /// Floor id written by recodeLeavefloorObj. isLeaveOldfloorObjWithDown compares it with the
    /// current floor, and 0 there means no floor is recorded.
    /// </summary>
    public int leavefloorId;
    /// <summary>
    /// Seconds accumulated toward the next think tick and the next action tick. aiUpdate resets
    /// each one after its update runs.
    /// </summary>
    public float thinkDeltTime;
    public float actionDeltTime;
    /// <summary>
    /// Accumulator for bossSkillAiUpdate's roughly one-second pacing. It is set back to 0 once a
    /// pass gets past the canAttack check.
    /// </summary>
    public float skillDeltTime;
    /// <summary>
    /// Initial idle time in seconds, which aiUpdate counts down before any thinking. It is 0 for
    /// monsters and between 1 and 3 for other heroes.
    /// </summary>
    public float delayTime;
    /// <summary>
    /// When true, calAttackDeg aims along the line to the target and attackTest no longer requires
    /// the target to be on the same row. It is rolled again for each target in setTargetMonster.
    /// </summary>
    public bool xieShoot;
    /// <summary>
    /// Records whether init's roll created the bullet-sensing trigger body; mBody is created only
    /// in that branch.
    /// </summary>
    public bool jumpBullet;
    /// <summary>
    /// Spread of the random aim offset in degrees, copied from aiParam.IsPian. The offset drawn is
    /// an integer from -shootPy up to shootPy - 1.
    /// </summary>
    public int shootPy;
    /// <summary>
    /// Trigger body that follows the owner on each aiUpdate. It stays null unless the jumpBullet
    /// roll in init succeeded.
    /// </summary>
    private PhysicsBody mBody;
    public PhysicsBody MBody
    {
        get
        {
            return mBody;
        }
    }

    /// <summary>
    /// True while the hero walks the staged route in targetFloors. It makes thinkUpdate use
    /// peaceUpdateSearchFloor in the Peace state and makes peaceActionUpdate fire at heroes ahead.
    /// It is cleared when the route runs out or when an enemy is sighted.
    /// </summary>
    public bool searchFloor  = false;
    /// <summary>
    /// Floor picked for the current route step. Null means peaceUpdateSearchFloor draws a new one;
    /// reachFloorTarget clears it on arrival.
    /// </summary>
    public TargetFloorInfo targetFloor = null;
    /// <summary>
    /// One-based key into the team's targetFloors dictionary. reachFloorTarget advances it, and it
    /// is reset to 1 when the next key is missing or when the hero dies.
    /// </summary>
    public int targetFloorStep = 1;

    /// <summary>
    /// Flags rolled once in init against aiParam.IsLei, IsDao and IsSan. In the skill updates they
    /// enable, in turn, the second army skill, the first army skill and flash use.
    /// </summary>
    public bool isLei = false;
    public bool isDao = false;
    public bool isFlash = false;

    /// <summary>
    /// Rolls the hero's behaviour flags and start delay. Heroes of heroType 5 and bosses skip
    /// everything after the delay, so they keep the default flags and get no trigger body. Each
    /// roll draws 0 to 99 and passes when the draw is at most the rounded probability times 100.
    /// For example, IsDuo 0.3 gives a threshold of 30, so 31 of the 100 values pass.
    /// </summary>
    public void init()
    {
        if (owner.isMonster)
        {
            delayTime = 0.0f;
        }
        else
        {
            // Seeding from the current frame plus flagId gives heroes created on the same frame
            // distinct seeds. Their delays are drawn from different sequences, while the same
            // frame and id always reproduce the same delay.
            UnityEngine.Random.seed = AppDelegate.curFrame + owner.flagId;
            // Random.Range with float bounds returns a value from 0 to 2 inclusive, so the delay
            // lies between 1 and 3 seconds.
            delayTime = 1.0f + UnityEngine.Random.Range(0.0f, 2.0f);
        }
        if (owner.heroType != 5 && !owner.isBoss)
        {
            shootPy = owner.aiParam.IsPian;
            aiState = AiState.Peace;
            // The four rolls below share this single seed, built from the frame and the owner's
            // RecoveryHp, and use the sequence in the order rd1, rd2, rd3, rd4. Reordering them
            // changes which flags a given seed produces.
            UnityEngine.Random.seed = AppDelegate.curFrame + (int)owner.getAttrManager().RecoveryHp;
            int rd1 = UnityEngine.Random.Range(0, 100);
            if (rd1 <= Convert.ToInt32(owner.aiParam.IsDuo * 100.0f))
            {
                jumpBullet = true;
                // The trigger body is a rect 5 wide and as tall as the owner's collider. It uses
                // the hero category bit and the bullet mask bit, with zero gravity scale and no
                // static flag; aiUpdate keeps it on the owner's position.
                mBody = PhysicsWorld.Instance.createBody();
                // Registering this object as the dispatcher sends the body's contacts to
                // onContactBegin and to the other IPhysicsEvent methods of this class.
                mBody.EventDispter = this;
                mBody.GravitySacel = 0;
                mBody.IsStatic = false;
                mBody.Pos = new Vector2(owner.getRPositionX(), owner.getRPositionY());
                ShapeInfo info = new ShapeInfo();
                info.type = ShapeType.Rect;
                info.width = 5;
                info.isTrigger = true;
                info.height = owner.bodyCollider.size.y;
                info.categoryBit = Constant.HeroBit;
                info.maskBit = Constant.BulletBit;

                mBody.createShape(info);
            }
            else
            {
                jumpBullet = false;
            }

            int rd2 = UnityEngine.Random.Range(0, 100);
            if(rd2 <= Convert.ToInt32(owner.aiParam.IsLei * 100.0f))
            {
                isLei = true;
            }

            int rd3 = UnityEngine.Random.Range(0, 100);
            if (rd3 <= Convert.ToInt32(owner.aiParam.IsDao * 100.0f))
            {
                isDao = true;
            }

            int rd4 = UnityEngine.Random.Range(0, 100);
            if (rd4 <= Convert.ToInt32(owner.aiParam.IsSan * 100.0f))
            {
                isFlash = true;
            }

            // Route search starts only when the map defines targetFloors; in ESCAPE battles, team
            // 2 returns here and never starts it. The return comes after all four rolls, so the
            // flags are set either way.
            if (SingtonMgr.gameManager.GameMap.targetFloors != null)
            {
                if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2)
                    return;

                searchFloor = true;
            }
        }
    }

    /// <summary>
    /// Asking for the current state does nothing, so aiIntent and the attacking flag survive. A
    /// real change restarts the movement intent and stops firing, so the new state's handlers start
    /// from a neutral posture.
    /// </summary>
    public void changeAiState(AiState state)
    {
        if (aiState == state)
        {
            return;
        }
        aiState = state;
        aiIntent = AiIntent.Default;
        owner.setAttacking(false);
    }
    /// <summary>
    /// Clears the monster, judian and tower targets and returns to Peace; targetOre and targetRange
    /// keep their values. Route search restarts at step 1 under the same map and team conditions as
    /// in init.
    /// </summary>
    public void onHeroDead()
    {
        targetMonster = null;
        targetJudian = null;
        targetTower = null;
        changeAiState(AiState.Peace);
        // changeAiState ignores a change from Peace to Peace, so the intent is reset here for a
        // hero that died while already in Peace.
        aiIntent = AiIntent.Default;
        if (SingtonMgr.gameManager.GameMap.targetFloors != null)
        {
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2)
                return;

            searchFloor = true;
            targetFloorStep = 1;
        }
    }
    /// <summary>
    /// Per-frame entry, called with the frame's delta time. Both timers compare with &gt;= and
    /// reset to 0, so one call runs at most one think and one action. While delayTime is above
    /// 0.0001 nothing else happens: the timers do not advance and the trigger body is not moved. A
    /// leftover of 0.0001 or less counts as finished.
    /// </summary>
    public void aiUpdate(float deltTime)
    {
        if (delayTime > 0.0001f)
        {
            delayTime -= deltTime;
            return;
        }
        thinkDeltTime += deltTime;
        if (thinkDeltTime >= aiThinkTime)
        {
            // thinkUpdate runs before actionUpdate in the same frame, so when both timers fire
            // together, a state chosen by thinking is acted on at once.
            thinkUpdate();
            thinkDeltTime = 0;
        }
        actionDeltTime += deltTime;
        if (actionDeltTime >= aiActionTime)
        {
            actionUpdate();
            actionDeltTime = 0;
        }

        if (mBody != null)
        {
            // The sensor is moved to the owner after both updates, so it also follows any teleport
            // done in thinkUpdate.
            mBody.Pos = owner.MBody.Pos;
        }
    }

    /// <summary>
    /// Maps each aiState to its per-tick steering. Peace and the three Search states share
    /// peaceActionUpdate, which works from aiIntent; the three attack states have their own
    /// handlers. States not listed do no movement but still reach the skill step.
    /// </summary>
    public void actionUpdate()
    {
        //AiState
        switch (aiState)
        {
            case AiState.Peace:
                peaceActionUpdate();
                break;
            case AiState.Attack:
                attackActionUpdate();
                break;
            case AiState.Search:
                peaceActionUpdate();
                break;
            case AiState.SearchTower:
                peaceActionUpdate();
                break;
            case AiState.AttackTower:
                attackTowerActionUpdate();
                break;
            case AiState.SearchOre:
                peaceActionUpdate();
                break;
            case AiState.AttackOre:
                attackOreActionUpdate();
                break;
            default:
                break;
        }
        // The skill step is skipped for heroType 5. Bosses use the paced bossSkillAiUpdate; other
        // heroes use skillAiUpdate on every action tick.
        if (owner.heroType != 5)
        {
            if (owner.isBoss)
            {
                bossSkillAiUpdate();
            }
            else
            {
                skillAiUpdate();
            }
        }
    }

    /// <summary>
    /// Picks the goal for this tick in a fixed order, and each check may override the one before:
    /// judian, then towers in RANK_BATTLE, then ores in ORE_CAR, then the ESCAPE rules for team 1.
    /// For example, in RANK_BATTLE a judian found first sets Search, and the tower check, which
    /// does not exclude Search, can replace it with SearchTower in the same call. The final switch
    /// then runs the planner for the resulting state.
    /// </summary>
    public void thinkUpdate()
    {
        
        if (owner.heroType == 5)
        {
            // A heroType 5 hero that is 10 or more units from ownerHero is moved onto ownerHero's
            // body position and skips this tick's planning. For example, offsets of 6 and 8 give
            // exactly 10, which triggers the move.
            float dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - owner.ownerHero.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - owner.ownerHero.getRPositionY(), 2));
            
            if (dis >= 10.0f)
            {
                owner.MBody.Pos = owner.ownerHero.MBody.Pos;
                return;
            }
        }
        
        if (aiState != AiState.Search)
        {
            
            // lockJudian is asked on every tick outside Search, so any result switches the hero to
            // Search, even in the middle of an attack.
            ObjectBase judian = owner.lockJudian();
            if (null != judian)
            {
                targetJudian = judian;
                changeAiState(AiState.Search);
            }
        }

        if (aiState != AiState.Attack && aiState != AiState.AttackTower && SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.RANK_BATTLE && aiState != AiState.SearchTower)
        {
            Tower tower = targetTower;
            // The current tower is kept while it is alive; lockTower is asked for a replacement
            // only when there is no tower or it has died.
            if (null == targetTower || !targetTower.Alive)
            {
                tower = owner.lockTower();
            }
            if (null != tower)
            {
                targetTower = tower;
                changeAiState(AiState.SearchTower);
            }
        }

        if (aiState != AiState.Attack && aiState != AiState.AttackOre && aiState != AiState.SearchOre && SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR)
        {
            Ore ore = targetOre;
            // Any team id other than 1 maps to 1 here, so only team 1 looks at team 2's entry.
            int targetTeamId = owner.TeamId == 1 ? 2 : 1;
            // Besides a missing or dead ore, the lock is also refreshed whenever
            // OreDic[targetTeamId][1] is alive, so in that case lockOre is asked on every think
            // tick.
            if (null == targetOre || !targetOre.Alive || SingtonMgr.gameManager.GameMap.OreDic[targetTeamId][1].Alive)
            {
                ore = owner.lockOre();
            }
            if (null != ore)
            {
                targetOre = ore;
                changeAiState(AiState.SearchOre);
            }
        }

        // In ESCAPE, team 1 heroes not walking a route go for OreDic[3][1] while it is alive, and
        // use lockJiGuan once it is not. The two branches are exclusive because the second
        // requires the entry to be dead.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && !searchFloor && owner.TeamId == 1)
        {
            if (SingtonMgr.gameManager.GameMap.OreDic[3][1].Alive && aiState != AiState.Attack && aiState != AiState.AttackOre && aiState != AiState.SearchOre)
            {
                Ore ore = targetOre;
                if (null == targetOre || !targetOre.Alive)
                {
                    ore = owner.lockOre();
                }
                if (null != ore)
                {
                    targetOre = ore;
                    changeAiState(AiState.SearchOre);
                }
            }
            else if(aiState != AiState.Search && !SingtonMgr.gameManager.GameMap.OreDic[3][1].Alive)
            {
                ObjectBase judian = owner.lockJiGuan();
                if (null != judian)
                {
                    targetJudian = judian;
                    changeAiState(AiState.Search);
                }
            }
        }

        // In Peace, the planner depends on searchFloor: the staged route when it is set, plain
        // enemy hunting otherwise.
        switch (aiState)
        {
            case AiState.Peace:
                if (searchFloor)
                {
                    peaceUpdateSearchFloor();
                }
                else
                {
                    peaceUpdate();
                }
                break;
            case AiState.Attack:
                attackUpdate();
                break;
            case AiState.Search:
                searchUpdate();
                break;
            case AiState.SearchTower:
                searchTowerUpdate();
                break;
            case AiState.AttackTower:
                attackTowerUpdate();
                break;
            case AiState.SearchOre:
                searchOreUpdate();
                break;
            case AiState.AttackOre:
                attackOreUpdate();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Decides from range whether an army skill id should fire now. Without targetMonster, dis
    /// stays at 1000, above every threshold, so ids 1000 to 1007 fail. Id 1008 measures to
    /// targetTower instead when one is set; id 1009 measures to targetJudian, and only in
    /// STRONG_HOLD. Example: a monster 4 units away passes 1001 (limit 4.5) but not 1000 (limit 2).
    /// Ids not listed return false.
    /// </summary>
    public bool tryJunBeiSkill(int skillId)
    {
        float dis = 1000f;
        if (null != targetMonster)
        {
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
        }
        
        switch (skillId)
        {
            case 1000:
                if (dis <= 2.0f)
                    return true;
                break;
            case 1001:
                if (dis <= 4.5f)
                    return true;
                break;
            case 1002:
                if (dis <= 15.0f)
                    return true;
                break;
            case 1003:
                if (dis <= 6.0f)
                    return true;
                break;
            case 1004:
                if (dis <= 3.0f)
                    return true;
                break;
            case 1005:
                if (dis <= 6.0f)
                    return true;
                break;
            case 1006:
                if (dis <= 6.0f)
                    return true;
                break;
            case 1007:
                if (dis <= 25.0f)
                    return true;
                break;
            case 1008:
                if (null != targetTower)
                {
                    dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetTower.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetTower.getRPositionY(), 2));
                }
                if (dis <= 6.0f)
                    return true;
                break;
            case 1009:
                if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.STRONG_HOLD)
                {
                    if (null != targetJudian)
                    {
                        dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetJudian.MBody.Pos.x, 2) + Mathf.Pow(owner.getRPositionY() - targetJudian.MBody.Pos.y, 2));
                    }
                    if (dis <= 5.0f)
                        return true;
                }
                break;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Boss skill pass, called on every action tick. It first adds aiActionTime until skillDeltTime
    /// exceeds 1, so with the default 0.1 a pass is attempted about once a second. If canAttack
    /// fails, it returns without resetting, so the next tick tries again.
    /// </summary>
    public void bossSkillAiUpdate()
    {
        if (skillDeltTime <= 1)
        {
            skillDeltTime += aiActionTime;
            return;
        }
        if (!owner.canAttack())
        {
            return;
        }
        if (aiState == AiState.Attack && owner.getSkillManager().skills != null)
        {

            // Walks the skill dictionary's values in enumeration order and passes useSkill the
            // one-based position, not the dictionary key. The first ready skill that useSkill
            // accepts ends the loop, so at most one skill fires per pass.
            var valueCollection = owner.getSkillManager().skills.Values;

            Dictionary<int, SkillBase>.ValueCollection.Enumerator enumerator = valueCollection.GetEnumerator();

            int skillId = 1;
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.CdTime <= 0 && owner.useSkill(skillId))
                {
                    Debug.LogWarning("useSkill  " + skillId);
                    break;
                }
                skillId += 1;
            }
        }
        // Flash is tried whether or not a skill fired. It needs the target within 0.1 vertically,
        // the flash cooldown spent, and a straight-line distance from 3 to 8 inclusive; for
        // example, a target 5 units away on the same row triggers flash(5.5).
        if (isFlash && null != targetMonster && Mathf.Abs(targetMonster.getRPositionY() - owner.getRPositionY()) <=0.1f && owner.getSkillManager().FlashCD <= 0)
        {
            float dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
            if (dis >= 3.0f && dis <= 8.0f)
                owner.flash(5.5f);
        }
        // Reached only after canAttack has passed, which restarts the one-second wait.
        skillDeltTime = 0;
    }

    /// <summary>
    /// Per-action-tick skill use for regular heroes. While attacking a hero or a tower, it fires
    /// the main skill once SkillCD is at or below 0 and not equal to -100, then tries one army
    /// skill. isLei takes precedence: when it is set and ArmySkill2CD is ready, the isDao branch is
    /// not tried that tick, even if tryJunBeiSkill rejects skill 2.
    /// </summary>
    public void skillAiUpdate()
    {
        if (!owner.canAttack())
        {
            return;
        }
        if (aiState == AiState.Attack || aiState == AiState.AttackTower)
        {

            if (owner.getSkillManager().skills != null && owner.getSkillManager().SkillCD <= 0 && owner.getSkillManager().SkillCD != -100)
            {
                owner.useSkill();
            }

            if (isLei && owner.getSkillManager().ArmySkill2CD <= 0)
            {
                if (tryJunBeiSkill(owner.getSkillManager().ArmySkillId2))
                {
                    owner.armySkill2Attack(0);
                }
            }
            else if (isDao && owner.getSkillManager().ArmySkill1CD <= 0)
            {
                if (tryJunBeiSkill(owner.getSkillManager().ArmySkillId1))
                {
                    owner.armySkill1Attack(0);
                }
            }
        }

        // Flash uses the same row, cooldown and 3-to-8 distance rule as the boss pass, and here it
        // runs in every state, not only while attacking.
        if (isFlash && null != targetMonster && Mathf.Abs(targetMonster.getRPositionY() - owner.getRPositionY()) <= 0.1f && owner.getSkillManager().FlashCD <= 0)
        {
            float dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
            if (dis >= 3.0f && dis <= 8.0f)
                owner.flash(5.5f);
        }
    }
    
    /** 和平状态 think */
    public void peaceUpdate()
    {
        // Think step for Peace. It targets the enemy returned by lockMonster and picks a way
        // toward it based on the GM buff, whether both stand on the same floor id, and the floor
        // graph. A floor id of 0 becomes -1 on both sides before comparing and before the map
        // lookup. With no enemy, the hero follows ownerNpc or ownerHero instead.
        HeroBase hc = owner.lockMonster();
        if (null != hc)
        {
            setTargetMonster(hc);
            float deltY = hc.getRPositionY() - owner.getRPositionY();
            int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
            int tId = hc.curFloorId != 0 ? hc.curFloorId : -1;
            // With a positive GM buff effect, the floor graph is ignored and decidePlaneMoveDir
            // steers straight toward the enemy's position.
            if (owner.buffManager.getBuffEffect((int)protocol.BUFF_ID.GM) > 0)
            {
                decidePlaneMoveDir(hc.getRPositionX(), hc.getRPositionY());
            }
            else if (curFloorId == tId)
            {
                decideMoveDir(hc);
                // On the same floor, a nonzero curFrontFloorId triggers a jump in the facing
                // direction and is cleared; the early return skips the rest of this tick.
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                    return;
                }
            }
            //不同层
            else
            {
                MapInfo targetNextFloor = null;
                if (owner.curFloorId != 0)
                {
                    // curFloor.maps maps a destination floor id to the ids of neighbouring floors
                    // that lead to it. getNextFloorId picks one of them, and deltY becomes the
                    // next floor's Pos.y plus half its Height, minus the same sum for the current
                    // floor. Example: a next floor at 4 and a current floor at 2, both of height
                    // 1, give 4.5 - 2.5 = 2.
                    MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
                    if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                    {

                        int nextId = getNextFloorId(tId);
                        if (nextId != 0)
                        {
                            targetNextFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nextId];
                            deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                        }
                    }

                }
                // A next floor at the same level or above, or an UpFloor intent already under way,
                // goes through searchNextRange. A lower next floor goes to the near-floor branch
                // instead.
                if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(targetNextFloor);
                    if (null != info)
                    {
                        setTargetRange(info);
                        // info.up above 0, or a JumpInfo without dj, both give UpFloor; dj alone
                        // gives DownJump. peaceActionUpdate later turns UpFloor into an actual
                        // jump once the hero stands inside the interval.
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        // While already moving with a floor in front, the hero jumps as soon as it
                        // reaches the interval on the side it is moving toward. Moving right, that
                        // is when info.x is at or past its left edge; moving left, when its right
                        // edge is at or past info.x2. That jump uses up an UpFloor intent, which
                        // is reset to Default.
                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                            else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }

                        // Runs after any jump, so the walking direction toward the chosen interval
                        // is still refreshed.
                        decideMoveDir(info);
                    }
                    else
                    {
                        // Without a usable JumpInfo, the hero jumps at a floor in front if there
                        // is one; otherwise it walks straight toward the enemy.
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                            return;
                        }
                        decideMoveDir(hc);
                    }
                }
                //同一或附近
                else
                {
                    if (null != targetNextFloor)
                    {
                        bool needJump = true;
                        int direction = 0;

                        // needJump and direction are outputs. needJump becomes false when the
                        // floors are close enough to walk across; direction is 2 for right, 1 for
                        // left, and stays 0 when isTargetInNearFloor sets no direction.
                        JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                        if (null != info)
                        {
                            setTargetRange(info);
                            // A dj interval gets DownJump. A plain interval gets UpFloor only when
                            // a jump is needed and the interval is not marked down; otherwise the
                            // intent is left as it was.
                            if (info.dj)
                            {
                                aiIntent = AiIntent.DownJump;
                            }
                            else if (needJump && !info.down)
                            {
                                aiIntent = AiIntent.UpFloor;
                            }

                            if (owner.curFrontFloorId != 0 && owner.Moving)
                            {
                                if (owner.FaceDir == 1 && info.x - owner.getLeftX() > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    Debug.Log(owner.FaceDir + "     " + owner.curFrontFloorId);
                                    owner.Jump();
                                }
                                else if (owner.FaceDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    Debug.Log(owner.FaceDir + "     " + owner.curFrontFloorId);
                                    owner.Jump();
                                }
                            }

                            // A direction from isTargetInNearFloor takes priority over
                            // decideMoveDir, so on a floor with two exits the hero walks straight
                            // to the exit that was chosen.
                            if (direction == 2)
                            {
                                owner.movingRight();
                            }
                            else if (direction == 1)
                            {
                                owner.movingLeft();
                            }
                            else
                            {
                                decideMoveDir(info);
                            }
                        }
                        else
                        {
                            // Without a JumpInfo, the hero heads for the edge nearer the next
                            // floor in order to drop down. The DownFloor intent guards the call,
                            // so the direction is picked once and then kept while
                            // peaceActionUpdate handles the drop. A floor id of 0 or below skips
                            // this.
                            if (owner.curFloorId <= 0)
                            {
                                return;
                            }
                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(targetNextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // With no enemy found, the hero tracks ownerNpc's or ownerHero's floor and x position
            // through searchFloorUpdate. When both exist, the ownerHero call runs second and its
            // movement calls come last this tick.
            if (owner.ownerNpc)
            {
                setTargetMonster(null);
                if (owner.curFloorId > 0)
                    searchFloorUpdate(owner.ownerNpc.cId, owner.ownerNpc.transform.position.x);
            }
            if (owner.ownerHero)
            {
                setTargetMonster(null);
                if (owner.curFloorId > 0)
                    searchFloorUpdate(owner.ownerHero.curFloorId, owner.ownerHero.MBody.Pos.x);
            }

        }
    }

    /// <summary>
    /// Moves the hero toward x position posX on floor sid, using the same climb and near-floor
    /// routing as peaceUpdate but without the GM-buff branch. On the same floor it stops inside a
    /// band 1 unit either side of posX: with posX 5, a hero at 3.8 moves right, one at 6.2 moves
    /// left, and one at 4.5 stops.
    /// </summary>
    public void searchFloorUpdate(int sid, float posX)
    {
        int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
        int tId = sid;

        float deltY = 0;

        if (curFloorId == tId)
        {
            if (owner.MBody.Pos.x <= posX - 1.0f)
            {
                owner.movingRight();
                return;
            }
            else if (owner.MBody.Pos.x > posX + 1.0f)
            {
                owner.movingLeft();
                return;
            }
            else
            {
                owner.setMoving(false, 0);
                return;
            }
        }
        //不同层
        else
        {
            MapInfo targetNextFloor = null;
            // This lookup is guarded by sid rather than the owner's floor id; both callers check
            // that owner.curFloorId is above 0 before calling.
            if (sid != 0)
            {
                MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
                if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                {

                    int nextId = getNextFloorId(tId);
                    if (nextId != 0)
                    {
                        targetNextFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nextId];
                        deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                    }
                }

            }
            if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
            {
                JumpInfo info = searchNextRange(targetNextFloor);
                // When searchNextRange finds no JumpInfo, this method makes no movement call this
                // tick.
                if (null != info)
                {
                    setTargetRange(info);
                    if (info.up > 0)
                    {
                        aiIntent = AiIntent.UpFloor;
                    }
                    else if (info.dj)
                    {
                        aiIntent = AiIntent.DownJump;
                    }
                    else
                    {
                        aiIntent = AiIntent.UpFloor;
                    }

                    if (owner.curFrontFloorId != 0 && owner.Moving)
                    {
                        if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            if (aiIntent == AiIntent.UpFloor)
                            {
                                aiIntent = AiIntent.Default;
                            }
                        }
                        else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            if (aiIntent == AiIntent.UpFloor)
                            {
                                aiIntent = AiIntent.Default;
                            }
                        }
                    }

                    decideMoveDir(info);
                }
            }
            //同一或附近
            else
            {
                if (null != targetNextFloor)
                {
                    bool needJump = true;
                    int direction = 0;

                    // In the Peace state the caller has already cleared targetMonster, so
                    // searchNextRange aims at nextFloor itself and isTargetInNearFloor compares
                    // against an x of 0 rather than against posX.
                    JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                    if (null != info)
                    {
                        setTargetRange(info);
                        if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else if (needJump && !info.down)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.FaceDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                            }
                            else if (owner.FaceDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                            }
                        }

                        if (direction == 2)
                        {
                            owner.movingRight();
                        }
                        else if (direction == 1)
                        {
                            owner.movingLeft();
                        }
                        else
                        {
                            decideMoveDir(info);
                        }
                    }
                    else
                    {
                        if (owner.curFloorId <= 0)
                        {
                            return;
                        }
                        if (aiIntent != AiIntent.DownFloor)
                        {
                            decideMoveDirForJumpDown(targetNextFloor);
                            aiIntent = AiIntent.DownFloor;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called from peaceActionUpdate when the hero stands inside the current targetFloor. It moves
    /// to the next step key and drops the picked floor, so peaceUpdateSearchFloor draws from the
    /// new step; when the team's dictionary has no such key, the route ends. Example: with steps 1
    /// to 3, reaching step 3 looks for 4, finds none, clears searchFloor and resets the step to 1.
    /// </summary>
    public void reachFloorTarget()
    {
        targetFloorStep += 1;
        targetFloor = null;
        if(!SingtonMgr.gameManager.GameMap.targetFloors[owner.TeamId].ContainsKey(targetFloorStep))
        {
            searchFloor = false;
            targetFloorStep = 1;
        }
    }

    /// <summary>
    /// Think step for Peace while searchFloor is set. It walks to a floor drawn at random from the
    /// current step's list, using the same floor routing as peaceUpdate.
    /// </summary>
    public void peaceUpdateSearchFloor()
    {

        if (null == targetFloor)
        {
            // The floor is drawn once per step and kept until reachFloorTarget clears it. Seeding
            // with the frame and flagId gives heroes with different flagId values different seeds
            // for the draw, and the index ranges from 0 to Count - 1.
            UnityEngine.Random.seed = AppDelegate.curFrame + owner.flagId;
            int listCount = SingtonMgr.gameManager.GameMap.targetFloors[owner.TeamId][targetFloorStep].Count;
            int theIndex = UnityEngine.Random.Range(0, listCount);
            targetFloor = SingtonMgr.gameManager.GameMap.targetFloors[owner.TeamId][targetFloorStep][theIndex];
        }

        // A null entry in the step's list ends the route and resets the step.
        if (null == targetFloor)
        {
            searchFloor = false;
            targetFloorStep = 1;
            return;
        }


        // hc is only used for the GM-buff path and for the no-jump-point fallback. Without an
        // enemy the GM-buff path heads for the target floor instead.
        HeroBase hc = owner.lockMonster();
        if (null != targetFloor)
        {
            // setTargetMonster runs even when hc is null, which clears targetMonster;
            // searchNextRange and isTargetInNearFloor then aim at the next floor. With an enemy
            // locked, they use that enemy's floor and position instead of targetFloor.
            setTargetMonster(hc);
            float deltY = targetFloor.transform.position.y - owner.getRPositionY();
            int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
            int tId = targetFloor.cId != 0 ? targetFloor.cId : -1;
            if (owner.buffManager.getBuffEffect((int)protocol.BUFF_ID.GM) > 0)
            {
                if (null != hc)
                {
                    decidePlaneMoveDir(hc.getRPositionX(), hc.getRPositionY());
                }
                else
                {
                    decidePlaneMoveDir(targetFloor.transform.position.x, targetFloor.transform.position.y);
                }
            }
            else if (curFloorId == tId)
            {
                // On the target floor, the hero walks toward the floor object's transform; arrival
                // is detected in peaceActionUpdate, not here.
                decideMoveDir(targetFloor.transform);
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                    return;
                }
            }
            //不同层
            else
            {
                MapInfo targetNextFloor = null;
                if (owner.curFloorId != 0)
                {
                    // Floors are read from GameMap.MapInfos here, while getNextFloorId,
                    // searchNextRange and isTargetInNearFloor read the Map component found on the
                    // foreGround object.
                    MapInfo curFloor = SingtonMgr.gameManager.GameMap.MapInfos[owner.curFloorId];
                    if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                    {

                        int nextId = getNextFloorId(tId);
                        if (nextId != 0)
                        {
                            targetNextFloor = SingtonMgr.gameManager.GameMap.MapInfos[nextId];
                            deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                        }
                    }

                }
                if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(targetNextFloor);
                    if (null != info)
                    {
                        setTargetRange(info);
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                            else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }

                        decideMoveDir(info);
                    }
                    else
                    {
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                            return;
                        }
                        // With no enemy, hc is null and this call returns at once without a
                        // movement call.
                        decideMoveDir(hc);
                    }
                }
                //同一或附近
                else
                {
                    if (null != targetNextFloor)
                    {
                        bool needJump = true;
                        int direction = 0;

                        JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                        if (null != info)
                        {
                            setTargetRange(info);
                            if (info.dj)
                            {
                                aiIntent = AiIntent.DownJump;
                            }
                            else if (needJump && !info.down)
                            {
                                aiIntent = AiIntent.UpFloor;
                            }

                            if (owner.curFrontFloorId != 0 && owner.Moving)
                            {
                                if (owner.FaceDir == 1 && info.x - owner.getLeftX() > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    Debug.Log(owner.FaceDir + "     " + owner.curFrontFloorId);
                                    owner.Jump();
                                }
                                else if (owner.FaceDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    Debug.Log(owner.FaceDir + "     " + owner.curFrontFloorId);
                                    owner.Jump();
                                }
                            }

                            if (direction == 2)
                            {
                                owner.movingRight();
                            }
                            else if (direction == 1)
                            {
                                owner.movingLeft();
                            }
                            else
                            {
                                decideMoveDir(info);
                            }
                        }
                        else
                        {
                            if (owner.curFloorId <= 0)
                            {
                                return;
                            }
                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(targetNextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Think step for Attack. It drops a target that is hidden or dead, falls back to Peace when
    /// there is no target, and then keeps spacing; keepSafeDisWithTarget does nothing for a null
    /// target.
    /// </summary>
    public void attackUpdate()
    {
        if (null != targetMonster)
        {
            if (targetMonster.Hide || !targetMonster.Alive)
            {
                setTargetMonster(null);
            }
        }
        if (null == targetMonster)
        {
            changeAiState(AiState.Peace);
        }
        keepSafeDisWithTarget();
    }

    /// <summary>
    /// Tower counterpart of attackUpdate. Only Alive is checked; keepSafeDisWithTower also stops
    /// the hero inside its firing band.
    /// </summary>
    public void attackTowerUpdate()
    {
        if (null != targetTower)
        {
            if (!targetTower.Alive)
            {
                setTargetTower(null);
            }
        }
        if (null == targetTower)
        {
            changeAiState(AiState.Peace);
        }
        keepSafeDisWithTower();
    }
    /// <summary>
    /// Ore counterpart of attackUpdate. Only Alive is checked, and keepSafeDisWithOre applies its
    /// own fixed distance band.
    /// </summary>
    public void attackOreUpdate()
    {
        if (null != targetOre)
        {
            if (!targetOre.Alive)
            {
                setTargetOre(null);
            }
        }
        if (null == targetOre)
        {
            changeAiState(AiState.Peace);
        }
        keepSafeDisWithOre();
    }

    /// <summary>
    /// Think step for Search. It keeps or replaces targetJudian, then routes to it the same way
    /// peaceUpdate routes to an enemy. In ESCAPE the target comes from lockJiGuan and is replaced
    /// once its curState is 1. In other battles it comes from lockJudian and is replaced once its
    /// OwnerTeamId equals the hero's team. If no judian is found, the hero returns to Peace.
    /// </summary>
    public void searchUpdate()
    {
        ObjectBase judian = null;
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
        {
            if (targetJudian)
            {
                judian = targetJudian;
                if(targetJudian.curState == 1)
                    judian = owner.lockJiGuan();
            }
            else
                judian = owner.lockJiGuan();

        }
        else
        {
            if (targetJudian)
            {
                judian = targetJudian;
                if (targetJudian.OwnerTeamId == owner.TeamId)
                    judian = owner.lockJudian();

            }
            else
                judian = owner.lockJudian();
        }

        if (null != judian)
        {
            setTargetJudian(judian);
            float deltY = judian.transform.position.y - owner.getRPositionY();
            int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
            int tId = judian.curFloorId != 0 ? judian.curFloorId : -1;
            if (owner.buffManager.getBuffEffect((int)protocol.BUFF_ID.GM) > 0)
            {
                decidePlaneMoveDir(judian.MBody.Pos.x, judian.MBody.Pos.y);
            }
            else if (curFloorId == tId)
            {
                decideMoveDir(judian);
                // peaceActionUpdate has no handling for SearchJudian, so setting it also clears
                // any pending climb or drop intent while the hero walks on the same floor.
                aiIntent = AiIntent.SearchJudian;
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                    return;
                }
            }
            //不同层
            else
            {
                MapInfo targetNextFloor = null;
                if (owner.curFloorId != 0)
                {
                    MapInfo curFloor = SingtonMgr.gameManager.GameMap.MapInfos[owner.curFloorId];
                    if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                    {

                        int nextId = getNextFloorId(tId);
                        if (nextId != 0)
                        {
                            targetNextFloor = SingtonMgr.gameManager.GameMap.MapInfos[nextId];
                            deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                        }
                    }

                }
                if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(targetNextFloor);
                    if (null != info)
                    {
                        setTargetRange(info);
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                            else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }

                        decideMoveDir(info);
                    }
                    else
                    {
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                            return;
                        }
                        // With no JumpInfo and no floor in front, the hero walks straight toward
                        // the judian's transform x.
                        decideMoveDir(judian);
                    }
                }
                //同一或附近
                else
                {
                    if (null != targetNextFloor)
                    {
                        bool needJump = true;
                        int direction = 0;

                        JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                        if (null != info)
                        {
                            setTargetRange(info);
                            if (info.dj)
                            {
                                aiIntent = AiIntent.DownJump;
                            }
                            else if (needJump && !info.down)
                            {
                                aiIntent = AiIntent.UpFloor;
                            }

                            if (owner.curFrontFloorId != 0 && owner.Moving)
                            {
                                if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                                else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                            }

                            if (direction == 2)
                            {
                                owner.movingRight();
                            }
                            else if (direction == 1)
                            {
                                owner.movingLeft();
                            }
                            else
                            {
                                decideMoveDir(info);
                            }
                        }
                        else
                        {
                            if (owner.curFloorId <= 0)
                            {
                                return;
                            }
                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(targetNextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            changeAiState(AiState.Peace);
        }
    }

    /// <summary>
    /// Think step for SearchTower. If an enemy is within shooting range while the tower is out of
    /// range, this tick runs peaceUpdate instead, so the hero steers toward the enemy while staying
    /// in SearchTower. peaceActionUpdate then switches to Attack once that enemy is sighted ahead.
    /// </summary>
    public void searchTowerUpdate()
    {
        HeroBase hc = owner.lockMonster();
        Tower tower = null;
        if (targetTower)
        {
            tower = targetTower;
            if (!targetTower.Alive)
                tower = owner.lockTower();
        }
        else
            tower = owner.lockTower();

        if (null != tower)
        {
            setTargetTower(tower);
            // Example: with ShootDis 8, an enemy 6 away and a tower 12 away send this tick to
            // peaceUpdate. With the tower 7 away, the hero keeps routing to the tower.
            if ((null != hc && !isTargetMonsterLose(hc)) && isTargetTowerLose(tower))
            {
                peaceUpdate();
                return;
            }
            float deltY = tower.transform.position.y - owner.getRPositionY();
            int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
            int tId = tower.curFloorId != 0 ? tower.curFloorId : -1;
            if (owner.buffManager.getBuffEffect((int)protocol.BUFF_ID.GM) > 0)
            {
                decidePlaneMoveDir(tower.getRPositionX(), tower.getRPositionY());
            }
            else if (curFloorId == tId)
            {
                decideMoveDir(tower);
                // SearchTower has no handling in peaceActionUpdate, so the hero walks on the same
                // floor with no climb or drop pending.
                aiIntent = AiIntent.SearchTower;
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                    return;
                }
            }
            //不同层
            else
            {
                MapInfo targetNextFloor = null;
                if (owner.curFloorId != 0)
                {
                    MapInfo curFloor = SingtonMgr.gameManager.GameMap.MapInfos[owner.curFloorId];
                    if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                    {

                        int nextId = getNextFloorId(tId);
                        if (nextId != 0)
                        {
                            targetNextFloor = SingtonMgr.gameManager.GameMap.MapInfos[nextId];
                            deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                        }
                    }

                }
                if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(targetNextFloor);
                    if (null != info)
                    {
                        setTargetRange(info);
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                            else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }

                        decideMoveDir(info);
                    }
                    else
                    {
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                            return;
                        }
                        // With no JumpInfo and no floor in front, the hero walks straight toward
                        // the tower's x position.
                        decideMoveDir(tower);
                    }
                }
                //同一或附近
                else
                {
                    if (null != targetNextFloor)
                    {
                        bool needJump = true;
                        int direction = 0;

                        JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                        if (null != info)
                        {
                            setTargetRange(info);
                            if (info.dj)
                            {
                                aiIntent = AiIntent.DownJump;
                            }
                            else if (needJump && !info.down)
                            {
                                aiIntent = AiIntent.UpFloor;
                            }

                            if (owner.curFrontFloorId != 0 && owner.Moving)
                            {
                                if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                                else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                            }

                            if (direction == 2)
                            {
                                owner.movingRight();
                            }
                            else if (direction == 1)
                            {
                                owner.movingLeft();
                            }
                            else
                            {
                                decideMoveDir(info);
                            }
                        }
                        else
                        {
                            if (owner.curFloorId <= 0)
                            {
                                return;
                            }
                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(targetNextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            changeAiState(AiState.Peace);
        }
    }

    /// <summary>
    /// Ore counterpart of searchTowerUpdate. It falls back to peaceUpdate in the same way when an
    /// enemy is in range and the ore is not, and returns to Peace when lockOre finds nothing.
    /// </summary>
    public void searchOreUpdate()
    {
        HeroBase hc = owner.lockMonster();
        Ore ore = null;
        if (targetOre)
        {
            ore = targetOre;
            if (!targetOre.Alive)
                ore = owner.lockOre();
        }
        else
            ore = owner.lockOre();

        if (null != ore)
        {
            setTargetOre(ore);
            if ((null != hc && !isTargetMonsterLose(hc)) && isTargetOreLose(ore))
            {
                peaceUpdate();
                return;
            }
            float deltY = ore.transform.position.y - owner.getRPositionY();
            int curFloorId = owner.curFloorId != 0 ? owner.curFloorId : -1;
            int tId = ore.curFloorId != 0 ? ore.curFloorId : -1;
            if (owner.buffManager.getBuffEffect((int)protocol.BUFF_ID.GM) > 0)
            {
                decidePlaneMoveDir(ore.getRPositionX(), ore.getRPositionY());
            }
            else if (curFloorId == tId)
            {
                decideMoveDir(ore);
                // SearchOre, like SearchTower, has no handling in peaceActionUpdate and leaves the
                // hero walking straight on the same floor.
                aiIntent = AiIntent.SearchOre;
                if (owner.curFrontFloorId != 0)
                {
                    owner.setMoving(true, owner.FaceDir);
                    owner.Jump();
                    owner.setFrontFloorId(0);
                    aiIntent = AiIntent.Default;
                    return;
                }
            }
            //不同层
            else
            {
                MapInfo targetNextFloor = null;
                if (owner.curFloorId != 0)
                {
                    MapInfo curFloor = SingtonMgr.gameManager.GameMap.MapInfos[owner.curFloorId];
                    if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
                    {

                        int nextId = getNextFloorId(tId);
                        if (nextId != 0)
                        {
                            targetNextFloor = SingtonMgr.gameManager.GameMap.MapInfos[nextId];
                            deltY = targetNextFloor.body.Pos.y + targetNextFloor.body.Height / 2.0f - curFloor.body.Pos.y - curFloor.body.Height / 2.0f;
                        }
                    }

                }
                if (null != targetNextFloor && (deltY > -0.00001f || aiIntent == AiIntent.UpFloor))
                {
                    JumpInfo info = searchNextRange(targetNextFloor);
                    if (null != info)
                    {
                        setTargetRange(info);
                        if (info.up > 0)
                        {
                            aiIntent = AiIntent.UpFloor;
                        }
                        else if (info.dj)
                        {
                            aiIntent = AiIntent.DownJump;
                        }
                        else
                        {
                            aiIntent = AiIntent.UpFloor;
                        }

                        if (owner.curFrontFloorId != 0 && owner.Moving)
                        {
                            if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                            else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                            {
                                owner.setMoving(true, owner.FaceDir);
                                owner.Jump();
                                if (aiIntent == AiIntent.UpFloor)
                                {
                                    aiIntent = AiIntent.Default;
                                }
                            }
                        }

                        decideMoveDir(info);
                    }
                    else
                    {
                        if (owner.curFrontFloorId != 0)
                        {
                            owner.setMoving(true, owner.FaceDir);
                            owner.Jump();
                            owner.setFrontFloorId(0);
                            aiIntent = AiIntent.Default;
                            return;
                        }
                        // With no JumpInfo and no floor in front, the hero walks straight toward
                        // the ore's x position.
                        decideMoveDir(ore);
                    }
                }
                //同一或附近
                else
                {
                    if (null != targetNextFloor)
                    {
                        bool needJump = true;
                        int direction = 0;

                        JumpInfo info = isTargetInNearFloor(targetNextFloor, ref needJump, ref direction);
                        if (null != info)
                        {
                            setTargetRange(info);
                            if (info.dj)
                            {
                                aiIntent = AiIntent.DownJump;
                            }
                            else if (needJump && !info.down)
                            {
                                aiIntent = AiIntent.UpFloor;
                            }

                            if (owner.curFrontFloorId != 0 && owner.Moving)
                            {
                                if (owner.MovingDir == 1 && info.x - owner.getLeftX() > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                                else if (owner.MovingDir == -1 && owner.getRightX() - info.x2 > -0.00001)
                                {
                                    owner.setMoving(true, owner.FaceDir);
                                    owner.Jump();
                                }
                            }

                            if (direction == 2)
                            {
                                owner.movingRight();
                            }
                            else if (direction == 1)
                            {
                                owner.movingLeft();
                            }
                            else
                            {
                                decideMoveDir(info);
                            }
                        }
                        else
                        {
                            if (owner.curFloorId <= 0)
                            {
                                return;
                            }

                            if (aiIntent != AiIntent.DownFloor)
                            {
                                decideMoveDirForJumpDown(targetNextFloor);
                                aiIntent = AiIntent.DownFloor;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            changeAiState(AiState.Peace);
        }
    }
    public void commonUpdate()
    {

    }

    /** 和平状态 action */
    public void peaceActionUpdate()
    {
        // Action step for Peace and the Search states. It shoots at heroes ahead, detects arrival
        // on a route floor, advances aiIntent, then checks whether the current target can be
        // attacked. While searching a judian or walking a route, a hero seen ahead is fired at
        // without leaving the state, and the route is abandoned.
        if(aiState == AiState.Search || searchFloor)
        {
            HeroBase hc = owner.lockFrontMonster();
            if (null != hc)
            {
                float deg = calAttackDeg(hc);
                owner.setAttackDeg(deg);
                if (!owner.Attacking)
                {
                    owner.setAttacking(true);
                }
                searchFloor = false;
            }
            else
            {
                owner.setAttacking(false);
            }
        }

        // While searching a tower or an ore, a hero seen ahead takes over: it becomes
        // targetMonster and the state switches to Attack, and the return skips the intent handling
        // for this tick.
        if(aiState == AiState.SearchTower || aiState == AiState.SearchOre)
        {
            HeroBase hc = owner.lockFrontMonster();
            if(null != hc)
            {
                float deg = calAttackDeg(hc);
                owner.setAttackDeg(deg);
                if(!owner.Attacking)
                {
                    owner.setAttacking(true);
                }
                setTargetMonster(hc);
                changeAiState(AiState.Attack);
                return;
            }

        }

        // Arrival needs the owner's floor id to match targetFloor.cId and its center to lie
        // strictly between the floor's x and x2.
        if (searchFloor && null != targetFloor && owner.curFloorId == targetFloor.cId)
        {
            float selfCenterX = owner.getCenterX();
            if (selfCenterX - targetFloor.x > 0.00001 && targetFloor.x2 - selfCenterX > 0.00001)
            {
                reachFloorTarget();
            }
        }

        // Carries out the movement step chosen by the planners, with a tolerance of 0.00001 on
        // each interval bound. UpFloor leads to UpJump and then OnJump; DownJump and DownFloor
        // each end the intent once the drop has started or finished.
        switch (aiIntent)
        {
            // UpFloor waits until the edge used for the jump lies within x to x2: the left edge
            // for dir -1, the right edge otherwise. The hero then turns to face dir and the intent
            // moves to UpJump.
            case AiIntent.UpFloor:
                if (null != targetRange)
                {
                    float selfBorder;
                    if (targetRange.dir == -1)
                    {
                        selfBorder = owner.getLeftX();
                    }
                    else
                    {
                        selfBorder = owner.getRightX();
                    }
                    if (selfBorder - targetRange.x > -0.00001 && targetRange.x2 - selfBorder > -0.00001)
                    {
                        if (owner.FaceDir != targetRange.dir)
                        {
                            if (targetRange.dir == 1)
                            {
                                owner.turnRight();
                            }
                            else
                            {
                                owner.turnLeft();
                            }
                        }
                        aiIntent = AiIntent.UpJump;
                    }
                }
                break;
            // DownFloor ends once the hero stands on a floor lower than the one in leavefloorId.
            // Until then, a floor in front that the current floor lists in nearInfos is jumped
            // onto, and any other floor in front turns the hero around.
            case AiIntent.DownFloor:
                if(owner.curFloorId != 0 && isLeaveOldfloorObjWithDown(owner.curFloorId))
                {
                    aiIntent = AiIntent.Default;
                    owner.setMoving(false, owner.FaceDir);
                    // aiIntent is reset before changeAiState, because that call does nothing when
                    // the state is already Peace.
                    changeAiState(AiState.Peace);
                }
                else if (owner.curFrontFloorId != 0 && owner.curFloorId != 0)
                {
                    MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
                    if (null != curFloor.nearInfos && curFloor.nearInfos.ContainsKey(owner.curFrontFloorId))
                    {
                        owner.Jump();
                    }
                    else
                    {
                        turnDir();
                    }
                }
                break;
            // For link or down intervals the jump is skipped and the intent stays at UpJump. When
            // up is above 0, horizontal motion stops as the jump starts.
            case AiIntent.UpJump:
                if (!targetRange.link && !targetRange.down)
                {
                    owner.Jump();
                    aiIntent = AiIntent.OnJump;
                    if (targetRange.up > 0)
                    {
                        owner.setMoving(false, 0);
                    }
                }
                break;
            // Landing is recognised when the center lies strictly inside tx to tx2; only then is
            // targetRange dropped.
            case AiIntent.OnJump:
                float centerX = owner.getCenterX();
                if (null != targetRange && centerX - targetRange.tx > 0.00001 && targetRange.tx2 - centerX > 0.00001)
                {
                    owner.setMoving(false, owner.FaceDir);
                    aiIntent = AiIntent.Default;
                    targetRange = null;
                }
                break;
            // The drop starts when the center lies within x to x2, and the intent is cleared at
            // once.
            case AiIntent.DownJump:
                if (null != targetRange)
                {
                    float centerX2 = owner.getCenterX();
                    if (centerX2 - targetRange.x > -0.00001 && targetRange.x2 - centerX2 > -0.00001)
                    {
                        owner.setMoving(false, owner.FaceDir);
                        owner.downJump();
                        aiIntent = AiIntent.Default;
                    }
                }
                break;
            case AiIntent.SearchJudian:

                break;
            case AiIntent.SearchTower:

                break;
            case AiIntent.SearchOre:

                break;
            default:
                break;
        }

        // Each state check needs a live target, a distance within ShootDis, the target ahead, and
        // a clear shot. A target that is out of range or behind the hero leaves the state
        // unchanged.
        if (AiState.Peace == aiState)
        {
            if (null != targetMonster && targetMonster.Alive)
            {
                bool loss = isTargetMonsterLose();
                if (!loss && isTargetMonsterInFront())
                {
                    //起码看得到
                    if (attackTest())
                    {
                        changeAiState(AiState.Attack);
                    }
                }
                else
                {

                }
            }
            else
            {
                targetMonster = null;
                changeAiState(AiState.Peace);
            }
        }
        else if (aiState == AiState.SearchTower)
        {
            if (null != targetTower && targetTower.Alive)
            {
                bool loss = isTargetTowerLose();
                if (!loss && isTargetTowerInFront())
                {
                    //起码看得到
                    if (attackTowerTest())
                    {
                        changeAiState(AiState.AttackTower);
                    }
                }
                else
                {

                }
            }
            else
            {
                targetTower = null;
                changeAiState(AiState.Peace);
            }
        }
        else if (aiState == AiState.SearchOre)
        {
            if (null != targetOre && targetOre.Alive)
            {
                bool loss = isTargetOreLose();
                if (!loss && isTargetOreInFront())
                {
                    //起码看得到
                    if (attackOreTest())
                    {
                        changeAiState(AiState.AttackOre);
                    }
                }
                else
                {

                }
            }
            else
            {
                targetTower = null;
                changeAiState(AiState.Peace);
            }
        }
    }

    /** 攻击 action */
    public void attackActionUpdate()
    {
        // Action step for Attack. Losing range ends the attack at once. Otherwise the hero aims
        // and fires while facing the target, steps away when closer than safeDis, and turns around
        // when facing away. A blocked ray, or a height gap of 0.32 or more without xieShoot, also
        // ends the attack.
        if (targetMonster.Alive)
        {
            float dis = 0;
            if (isTargetMonsterLose(ref dis))
            {
                changeAiState(AiState.Peace);
                return;
            }
            float deg = 0;
            if (isTargetMonsterInFront(ref deg))
            {

                float deg2 = calAttackDeg();
                owner.setAttackDeg(deg2);
                if (!owner.Attacking)
                {
                    owner.setAttacking(true);
                }
                // deg holds the target's x offset from isTargetMonsterInFront, and a positive
                // offset means the target is to the right, so the hero moves left. Example: with
                // safeDis 3, a distance of 2 and an offset of +2, the hero moves with direction
                // -1.
                if (dis < owner.safeDis)
                {
                    if (deg > 0.00001)
                    {
                        owner.setMoving(true, -1);
                    }
                    else
                    {
                        owner.setMoving(true, 1);
                    }
                }
                else
                {

                }
            }
            else
            {
                // Turning only flips the facing; the next action tick checks again whether the
                // target is ahead.
                owner.setDirection(-owner.FaceDir);
            }

            //攻击受阻 且不在安全攻击范围？
            if (!attackTest())
            {
                changeAiState(AiState.Peace);
            }
        }
        else
        {
            setTargetMonster(null);
            owner.setMoving(false, owner.FaceDir);
            changeAiState(AiState.Peace);
        }
    }

    /// <summary>
    /// Tower counterpart of attackActionUpdate. It aims with calAttackTowerDeg, applies the same
    /// safeDis retreat, and ends the attack when attackTowerTest reports a blocked ray.
    /// </summary>
    public void attackTowerActionUpdate()
    {
        if (targetTower.Alive)
        {
            float dis = 0;
            if (isTargetTowerLose(ref dis))
            {
                changeAiState(AiState.Peace);
                return;
            }
            float deg = 0;
            if (isTargetTowerInFront(ref deg))
            {

                float deg2 = calAttackTowerDeg();
                owner.setAttackDeg(deg2);
                if (!owner.Attacking)
                {
                    owner.setAttacking(true);
                }
                if (dis < owner.safeDis)
                {
                    if (deg > 0.00001)
                    {
                        owner.setMoving(true, -1);
                    }
                    else
                    {
                        owner.setMoving(true, 1);
                    }
                }
            }
            else
            {
                owner.setDirection(-owner.FaceDir);
            }

            //攻击受阻 且不在安全攻击范围？
            if (!attackTowerTest())
            {
                changeAiState(AiState.Peace);
            }
        }
        else
        {
            setTargetTower(null);
            owner.setMoving(false, owner.FaceDir);
            changeAiState(AiState.Peace);
        }
    }

    /// <summary>
    /// Ore counterpart of attackActionUpdate. The retreat threshold is a fixed 2.0 units instead of
    /// safeDis, and the distance comes from isTargetOreLose(ref), which shifts the vertical
    /// difference by 1.
    /// </summary>
    public void attackOreActionUpdate()
    {
        if (targetOre.Alive)
        {
            float dis = 0;
            if (isTargetOreLose(ref dis))
            {
                changeAiState(AiState.Peace);
                return;
            }
            float deg = 0;
            if (isTargetOreInFront(ref deg))
            {

                float deg2 = calAttackOreDeg();
                owner.setAttackDeg(deg2);
                if (!owner.Attacking)
                {
                    owner.setAttacking(true);
                }
                if (dis < 2.0f)
                {
                    if (deg > 0.00001)
                    {
                        owner.setMoving(true, -1);
                    }
                    else
                    {
                        owner.setMoving(true, 1);
                    }
                }
            }
            else
            {
                owner.setDirection(-owner.FaceDir);
            }

            //攻击受阻 且不在安全攻击范围？
            if (!attackOreTest())
            {
                changeAiState(AiState.Peace);
            }
        }
        else
        {
            setTargetOre(null);
            owner.setMoving(false, owner.FaceDir);
            changeAiState(AiState.Peace);
        }
    }

    public void searchActionUpdate()
    {
    }


    /// <summary>
    /// Stores the target and, for a non-null one, rolls xieShoot again against aiParam.IsXie;
    /// heroType 5 always gets xieShoot. The seed is the frame alone, so heroes that pick targets on
    /// the same frame get the same draw. A battle report line is added for each non-null target.
    /// </summary>
    public void setTargetMonster(HeroBase hc)
    {
        targetMonster = hc;
        if (null != targetMonster)
        {
            UnityEngine.Random.seed = AppDelegate.curFrame;
            int x = UnityEngine.Random.Range(0, 100);
            if (owner.heroType != 5)
            {
                if (x <= Convert.ToInt32(owner.aiParam.IsXie * 100.0f))
                {
                    xieShoot = true;
                }
                else
                {
                    xieShoot = false;
                }
            }
            else
            {
                xieShoot = true;
            }
             
            SingtonMgr.gameManager.battleReport.addReport((string)owner.Uid, "TargetMonster :" + (string)hc.Uid);
        }
    }
    public void setTargetJudian(ObjectBase judian)
    {
        targetJudian = judian;
    }
    /// <summary>
    /// Also adds a battle report line with the tower id when the tower is not null.
    /// </summary>
    public void setTargetTower(Tower tower)
    {
        targetTower = tower;
        if (null != tower)
        {
            SingtonMgr.gameManager.battleReport.addReport((string)owner.Uid, "TargetTower :" + tower.Id);
        }
    }
    public void setTargetOre(Ore ore)
    {
        targetOre = ore;
    }
    public void setTargetRange(JumpInfo range)
    {
        targetRange = range;
    }

    /// <summary>
    /// The point-based decideMoveDir overloads compare x positions on a 0.01 grid using
    /// FloorToInt(x * 100). A positive difference moves right; zero or negative moves left.
    /// Example: a target at 2.345 and an owner at 2.341 both become 234, so the hero moves left.
    /// </summary>
    public void decideMoveDir(Transform target)
    {
        if (null == target)
        {
            return;
        }
        int x1 = Mathf.FloorToInt(target.position.x * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;


        if (deltX > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }
    /// <summary>
    /// Steering under the GM buff, ignoring floors. It clears aiIntent and calls movingUp(true)
    /// whenever a floor is in front. Otherwise it moves horizontally while the x gap exceeds 300
    /// hundredths, i.e. 3 units, and once closer it makes a vertical call chosen by the sign of the
    /// y gap. Example: a gap of 2.5 units switches to vertical steering.
    /// </summary>
    public void decidePlaneMoveDir(float x, float y)
    {

        aiIntent = AiIntent.Default;
        if(owner.curFrontFloorId != 0)
        {
            owner.movingUp(true);
            return;
        }

        owner.movingUp(false);

        int x1 = Mathf.FloorToInt(x * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;

        if (Mathf.Abs(deltX) > 300)
        {
            if (deltX > 0)
            {
                owner.movingRight();
            }
            else
            {
                owner.movingLeft();
            }
        }
        else
        {
            int y1 = Mathf.FloorToInt(y * 100);
            int y2 = Mathf.FloorToInt(owner.getRPositionY() * 100);

            int deltY = y1 - y2;
            if (deltY > 0)
            {
                owner.movingDown(true);
            }
            else
            {
                owner.movingUp(true);
            }
        }
    }
    public void decideMoveDir(HeroBase hc)
    {
        if (null == hc)
        {
            return;
        }
        int x1 = Mathf.FloorToInt(hc.getRPositionX() * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;

        if (deltX > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }

    /// <summary>
    /// Uses the object's transform x, while the tower and ore overloads use getRPositionX.
    /// </summary>
    public void decideMoveDir(ObjectBase judian)
    {
        if (null == judian)
        {
            return;
        }
        int x1 = Mathf.FloorToInt(judian.transform.position.x * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;


        if (deltX > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }
    public void decideMoveDir(Tower tower)
    {
        if (null == tower)
        {
            return;
        }
        int x1 = Mathf.FloorToInt(tower.getRPositionX() * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;


        if (deltX > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }
    public void decideMoveDir(Ore ore)
    {
        if (null == ore)
        {
            return;
        }
        int x1 = Mathf.FloorToInt(ore.getRPositionX() * 100);
        int x2 = Mathf.FloorToInt(owner.getRPositionX() * 100);

        int deltX = x1 - x2;


        if (deltX > 0)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }
    /// <summary>
    /// Steers toward a JumpInfo interval from x to x2, measured from a reference point on the hero.
    /// A hero already inside the interval and moving keeps its facing direction so that its run-up
    /// is not reversed; otherwise it walks toward the far bound in dir's direction, or toward the
    /// midpoint when dir is neither 1 nor -1.
    /// </summary>
    public void decideMoveDir(JumpInfo info)
    {
        if (null == info)
        {
            return;
        }
        float jumpInfoLeftX = info.x;
        float jumpInfoRightX = info.x2;

        float selfLeftX = owner.getLeftX();
        float selfRightX = owner.getRightX();


        // The reference point is the center for dj intervals, the trailing edge for link or down
        // intervals, and the leading edge otherwise. For dir -1, the trailing edge is the right
        // edge and the leading edge is the left.
        float selfBorder;
        //dir直接跳取左右边缘
        if (info.dir == -1)
        {
            if (info.dj)
            {
                selfBorder = owner.getCenterX();
            }
            else if (info.link || info.down)
            {
                selfBorder = selfRightX;
            }
            else
            {
                selfBorder = selfLeftX;
            }
        }
        else
        {
            if (info.dj)
            {
                selfBorder = owner.getCenterX();
            }
            else if (info.link || info.down)
            {
                selfBorder = selfLeftX;
            }
            else
            {
                selfBorder = selfRightX;
            }
        }
        //从低台跳上高台
        if ((info.dir == 1 && jumpInfoRightX - selfLeftX > 0.00001)
            || (info.dir == -1 && selfRightX - jumpInfoLeftX > 0.00001))
        {
            // Example: with dir 1, x 4 and x2 6, a moving hero whose right edge is at 5 keeps
            // going right and returns here.
            if (selfBorder - jumpInfoLeftX > 0.00001 && jumpInfoRightX - selfBorder > 0.00001 && owner.Moving)
            {
                owner.setMoving(true, owner.FaceDir);
                return;
            }
        }

        // Example: with dir -1, x 4 and x2 6, a plain interval uses the left edge; at 8 it gives
        // deltX = 4 - 8 = -4, so the hero moves left.
        float deltX = 0;
        if (info.dir == 1)
        {
            deltX = (jumpInfoRightX - selfBorder) ;

        }
        else if (info.dir == -1)
        {
            deltX = (jumpInfoLeftX - selfBorder) ;
        }
        else
        {

            deltX = ((jumpInfoLeftX + jumpInfoRightX) / 2 - selfBorder) ;
        }

        if (deltX > 0.00001)
        {
            owner.movingRight();
        }
        else
        {
            owner.movingLeft();
        }
    }
    //跳下去到相邻平台
    public void decideMoveDirForJumpDown(MapInfo nextFloor)
    {
        // Picks the edge of the current floor to walk off. It compares the walk to the left edge
        // plus the gap from that edge to the next floor's center against the same sum for the
        // right edge. Example: current edges 0 and 10, hero at 3, next center 12: the left sum is
        // 3 + 12 = 15 and the right sum is 7 + 2 = 9, so the hero moves right.
        MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
        if (null != curFloor)
        {
            float selfX = owner.getRPositionX();
            float nextCenterX = nextFloor.getPointCenterX();
            float leftDis = selfX - curFloor.getPointLeftX() + Mathf.Abs(nextCenterX - curFloor.getPointLeftX());
            float rightDis = curFloor.getPointRightX() - selfX + Mathf.Abs(curFloor.getPointRightX() - nextCenterX);
            if (leftDis - rightDis > 0.00001)
            {
                owner.movingRight();
            }
            else
            {
                owner.movingLeft();
            }
        }
        else
        {
            decideMoveDir(targetMonster);
        }

    }
    /// <summary>
    /// Chooses which neighbouring floor to head for on the way to floor tId, and returns 0 when the
    /// current floor has no entry for tId. A single candidate is returned directly. Otherwise it
    /// scans every JumpInfo of every candidate and returns the first link one it meets, or else the
    /// candidate whose interval is nearest the hero.
    /// </summary>
    public int getNextFloorId(int tId)
    {
        MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
        if (null != curFloor.maps && curFloor.maps.ContainsKey(tId))
        {
            if (curFloor.maps[tId].Count == 1)
            {
                return curFloor.maps[tId][0];
            }
            //选择最近台阶
            float minDis = 10000.0f;
            float selfX = owner.getRPositionX();
            float midX = 0;
            int index = 0;
            for (int i = 0; i < curFloor.maps[tId].Count; i++)
            {
                for (int j = 0; j < curFloor.nearInfos[curFloor.maps[tId][i]].Count; j++)
                {
                    if (owner.FaceDir == 1)
                    {
                        midX = curFloor.nearInfos[curFloor.maps[tId][i]][j].x;
                    }
                    else
                    {
                        midX = curFloor.nearInfos[curFloor.maps[tId][i]][j].x2;
                    }

                    // Distance is measured in hundredths of a unit: to each interval's x when
                    // facing right, and to x2 otherwise.
                    float dis = Mathf.Abs(selfX * 100 - midX * 100);
                    //LINK优先
                    if (curFloor.nearInfos[curFloor.maps[tId][i]][j].link)
                    {
                        // The first link interval found is returned at once, before later entries
                        // are compared.
                        index = curFloor.maps[tId][i];
                        minDis = dis;
                        return index;
                    }
                    if (minDis - dis > 0.00001)
                    {
                        index = curFloor.maps[tId][i];
                        minDis = dis;
                    }
                }
            }
            return index;
        }
        return 0;
    }
    /// <summary>
    /// Chooses the JumpInfo to use for reaching nextFloor. The reference floor and x come from the
    /// Search target for the current state, from nextFloor itself when there is no targetMonster,
    /// and from targetMonster otherwise. When nextFloor is reached through a single neighbour, the
    /// choice among that neighbour's intervals depends on where the hero stands; otherwise the
    /// interval nearest the hero toward the reference floor is taken.
    /// </summary>
    public JumpInfo searchNextRange(MapInfo nextFloor)
    {
        int targetFloorId = 0;
        float targetEvewX = 0;
        if (aiState == AiState.Search)
        {
            targetFloorId = targetJudian.curFloorId;
            targetEvewX = targetJudian.transform.position.x;
        }
        else if (aiState == AiState.SearchTower)
        {
            targetFloorId = targetTower.curFloorId;
            targetEvewX = targetTower.transform.position.x;
        }
        else if (aiState == AiState.SearchOre)
        {
            targetFloorId = targetOre.curFloorId;
            targetEvewX = targetOre.transform.position.x;
        }
        else if (null == targetMonster)
        {
            targetFloorId = nextFloor.id;
            targetEvewX = nextFloor.x;
        }
        else
        {
            targetFloorId = targetMonster.curFloorId;
            targetEvewX = targetMonster.getRPositionX();
        }

        JumpInfo targetJumpInfo = null;
        Dictionary<int, MapInfo> infos = GameObject.Find("foreGround").GetComponent<Map>().MapInfos;
        // Both floors must be present in MapInfos; otherwise the result is null.
        if (infos.ContainsKey(targetFloorId) && infos.ContainsKey(owner.curFloorId))
        {
            // This local targetFloor hides the field of the same name inside this method.
            MapInfo targetFloor = infos[targetFloorId];
            MapInfo curFloor = infos[owner.curFloorId];
            float vX = owner.getRPositionX();
            //当前层只在一处连接下一层?
            if (null != curFloor.maps && null != curFloor.maps[nextFloor.id] && curFloor.maps[nextFloor.id].Count <= 1)
            {
                //当前层在一处连接下一层且只有一个接口?
                List<JumpInfo> nowJumpInfos = curFloor.nearInfos[curFloor.maps[nextFloor.id][0]];
                // With one interval there is nothing to choose. With two, the next test checks
                // whether the hero's x lies between the first interval's x and the second's x2, in
                // either order.
                if (nowJumpInfos.Count <= 1)
                {
                    targetJumpInfo = nowJumpInfos[0];
                }
                //保留link
                else if (vX - nowJumpInfos[0].x > 0.00001 && nowJumpInfos[1].x2 - vX > 0.00001
                    || (nowJumpInfos[0].x - vX > 0.00001 && vX - nowJumpInfos[1].x2 > 0.00001))
                {
                    // When the next floor is the final one, an interval that contains the hero
                    // wins. Otherwise the interval is picked by which edge of that floor the hero
                    // and the reference point are nearer to on total.
                    if (nextFloor.id == targetFloor.id)
                    {
                        if (vX - nowJumpInfos[0].x > -0.00001 && nowJumpInfos[0].x2 - vX > -0.00001)
                        {
                            targetJumpInfo = nowJumpInfos[0];
                        }
                        else if (vX - nowJumpInfos[1].x > 0.00001 && nowJumpInfos[1].x2 - vX > -0.00001)
                        {
                            targetJumpInfo = nowJumpInfos[1];
                        }
                        else
                        {
                            // Compares the hero's and the reference point's summed distances from
                            // the target floor's left edge with their summed distances from its
                            // right edge. Example: edges 0 and 10, hero 3, reference 9: the left
                            // sum 12 is larger than the right sum 8, so the second interval is
                            // taken.
                            if (vX + targetEvewX - targetFloor.getPointLeftX() * 2 - (targetFloor.getPointRightX() * 2 - vX - targetEvewX) > 0.00001)
                            {
                                targetJumpInfo = nowJumpInfos[1];
                            }
                            else
                            {
                                targetJumpInfo = nowJumpInfos[0];
                            }
                        }
                    }
                    else
                    {
                        // farInfo is the first interval of the next floor toward the final floor.
                        // If it lies strictly between the two current intervals, the interval
                        // whose x plus 0.32 is nearer the hero wins. Otherwise the leftmost
                        // interval is taken when the hero is at or past farInfo.x, and the
                        // rightmost when it is not.
                        JumpInfo farInfo = nextFloor.nearInfos[nextFloor.maps[targetFloor.id][0]][0];

                        //保留靠近下一楼层的跳台
                        if (farInfo.x - nowJumpInfos[0].x > 0.00001
                            && nowJumpInfos[1].x - farInfo.x2 > 0.00001
                            || (farInfo.x - nowJumpInfos[1].x > 0.00001
                            && nowJumpInfos[0].x - farInfo.x2 > 0.00001))
                        {
                            // Distances are whole hundredths, and ties go to the second interval.
                            // For example, with the first interval about 2.7 units away and the
                            // second about 3.3, the first wins.
                            int dis1 = Mathf.FloorToInt(((nowJumpInfos[0].x + 0.32f) - vX) * 100);
                            if (dis1 < 0)
                                dis1 = -dis1;

                            int dis2 = Mathf.FloorToInt(((nowJumpInfos[1].x + 0.32f) - vX) * 100);
                            if (dis2 < 0)
                                dis2 = -dis2;
                            if (dis1 < dis2)
                            {
                                targetJumpInfo = nowJumpInfos[0];
                            }
                            else
                            {
                                targetJumpInfo = nowJumpInfos[1];
                            }
                        }
                        else if (vX - farInfo.x > -0.00001)
                        {
                            targetJumpInfo = (nowJumpInfos[1].x - nowJumpInfos[0].x > 0.00001) ? nowJumpInfos[0] : nowJumpInfos[1];
                        }
                        else
                        {
                            targetJumpInfo = (nowJumpInfos[0].x - nowJumpInfos[1].x > 0.00001) ? nowJumpInfos[0] : nowJumpInfos[1];
                        }
                    }

                }
                else if (vX - nowJumpInfos[0].x > 0.00001)
                {
                    // Outside the pair's span, a hero to the right of the first interval's x takes
                    // the second interval; otherwise it takes the first.
                    targetJumpInfo = nowJumpInfos[1];
                }
                else
                {
                    targetJumpInfo = nowJumpInfos[0];
                }


            }
            else
            {
                // Scans every interval of every neighbour that leads to the reference floor and
                // keeps the one whose x is nearest the hero's x. Because the comparison is strict,
                // ties keep the earlier interval.
                float minDis = 10000.0f;
                if (null != curFloor.maps && curFloor.maps.ContainsKey(targetFloor.id))
                {
                    //选择最近的跳台
                    for (int i = 0; i < curFloor.maps[targetFloor.id].Count; i++)
                    {
                        int tempId = curFloor.maps[targetFloor.id][i];
                        List<JumpInfo> tempJumps = curFloor.nearInfos[tempId];
                        for (int j = 0; j < tempJumps.Count; j++)
                        {
                            float dis = vX - tempJumps[j].x;
                            if (dis < 0)
                                dis = -dis;
                            if (minDis - dis > 0.00001)
                            {
                                targetJumpInfo = tempJumps[j];
                                minDis = dis;
                            }
                        }
                    }
                }
            }

        }
        return targetJumpInfo;
    }

    //此台阶信息
    public JumpInfo isTargetInNearFloor(MapInfo nextFloor, ref bool needJump, ref int movingDir)
    {
        // Chooses the current floor's interval toward an adjacent nextFloor, and reports through
        // the ref parameters whether a plain walk is enough and which way to go. The reference
        // center comes from the Search target for the current state, or from targetMonster, and
        // stays 0 otherwise; only the two-interval middle case uses it.
        if (null == nextFloor)
        {
            return null;
        }

        float nextCenterX = nextFloor.getPointCenterX();
        float targetCenterX = 0;
        if (aiState == AiState.Search)
        {
            targetCenterX = targetJudian.getCenterX();
        }
        else if (aiState == AiState.SearchTower)
        {
            targetCenterX = targetTower.getCenterX();
        }
        else if (aiState == AiState.SearchOre)
        {
            targetCenterX = targetOre.getCenterX();
        }
        else if (null != targetMonster)
        {
            targetCenterX = targetMonster.getCenterX();
        }
        MapInfo curFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[owner.curFloorId];
        List<JumpInfo> jInfos = curFloor.nearInfos[nextFloor.id];
        JumpInfo targetJumpInfo = null;
        if (null != jInfos)
        {
            if (jInfos.Count <= 1)
            {
                targetJumpInfo = jInfos[0];

                // With a single interval, needJump is cleared when the floors overlap
                // horizontally, allowing 0.32 of slack. Example: a current right edge of 10 and a
                // next left edge of 9.6 pass, since 10 - 9.6 - 0.32 = 0.08.
                if (curFloor.getPointRightX() - nextFloor.getPointLeftX() - 0.32f > -0.00001
                    && nextFloor.getPointRightX() + 0.32f - curFloor.getPointLeftX() > -0.00001)
                {
                    needJump = false;
                }
            }
            else
            {
                // When the next floor's center is at or beyond the current right edge, the second
                // interval and direction 2 are used, and a walk is enough when the right edge
                // reaches 0.32 past the next floor's left edge. With a next left edge of 10.2, 10
                // - 10.2 - 0.32 = -0.52, so needJump stays true.
                if (nextCenterX >= curFloor.getPointRightX())
                {
                    targetJumpInfo = jInfos[1];
                    movingDir = 2;
                    if (curFloor.getPointRightX() - nextFloor.getPointLeftX() - 0.32f > -0.00001)
                    {
                        needJump = false;
                    }
                }
                else if (nextCenterX <= curFloor.getPointLeftX())
                {
                    targetJumpInfo = jInfos[0];
                    movingDir = 1;
                    if (nextFloor.getPointRightX() + 0.32f - curFloor.getPointLeftX() > -0.00001)
                    {
                        needJump = false;
                    }
                }
                else
                {
                    // When the next floor's center lies above the current floor, the exit is
                    // chosen by which side the reference point is on relative to the hero's
                    // center, and no jump is requested.
                    if (targetCenterX - owner.getCenterX() > 0.00001)
                    {
                        targetJumpInfo = jInfos[1];
                        movingDir = 2;
                    }
                    else
                    {
                        targetJumpInfo = jInfos[0];
                        movingDir = 1;
                    }
                    needJump = false;
                }
            }
            return targetJumpInfo;
        }
        return null;
    }
    /// <summary>
    /// Stores the floor id that isLeaveOldfloorObjWithDown compares against.
    /// </summary>
    public void recodeLeavefloorObj(int id)
    {
        leavefloorId = id;
    }

    /// <summary>
    /// True only when a floor id is recorded, it differs from nId, and the recorded floor's Pos.y
    /// is higher than that of floor nId. peaceActionUpdate uses this to end a DownFloor intent once
    /// the hero has landed lower.
    /// </summary>
    public bool isLeaveOldfloorObjWithDown(int nId)
    {

        MapInfo nexTFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[nId];

        MapInfo lastFloor = GameObject.Find("foreGround").GetComponent<Map>().MapInfos[leavefloorId];
        if (nId != leavefloorId && leavefloorId != 0)
        {
            if (lastFloor.body.Pos.y - nexTFloor.body.Pos.y > 0.00001)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The out-of-range checks call a target lost when its straight-line distance exceeds ShootDis
    /// by more than 0.00001. The overloads that use a stored target return false when it is null;
    /// the ones that take a parameter return true. Example: with ShootDis 8, a tower 9 away is lost
    /// and one 8 away is not.
    /// </summary>
    public bool isTargetTowerLose()
    {
        float dis = owner.getAttrManager().ShootDis;
        if (null == targetTower)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetTower.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetTower.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetOreLose()
    {
        float dis = owner.getAttrManager().ShootDis;
        if (null == targetOre)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetOre.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetOre.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same test as above, but it also writes the distance for the caller to reuse. dis is left
    /// untouched when targetTower is null.
    /// </summary>
    public bool isTargetTowerLose(ref float dis)
    {
        if (null == targetTower)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetTower.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetTower.getRPositionY(), 2));

        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The vertical difference is shifted by 1 before squaring, so an ore exactly one unit above
    /// the owner is measured by the horizontal gap alone.
    /// </summary>
    public bool isTargetOreLose(ref float dis)
    {
        if (null == targetOre)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetOre.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetOre.getRPositionY() + 1, 2));

        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetMonsterLose()
    {
        float dis = owner.getAttrManager().ShootDis;
        if (null == targetMonster)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }
    public bool isTargetMonsterLose(ref float dis)
    {
        if (null == targetMonster)
            return false;
        else
            dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));

        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A null hero counts as lost, so searchTowerUpdate and searchOreUpdate do not fall back to
    /// enemy chasing without an enemy.
    /// </summary>
    public bool isTargetMonsterLose(HeroBase hc)
    {
        if (null == hc)
            return true;
        float dis = owner.getAttrManager().ShootDis;
        dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - hc.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - hc.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetTowerLose(Tower tower)
    {
        if (null == tower)
            return true;
        float dis = owner.getAttrManager().ShootDis;
        dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - tower.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - tower.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetOreLose(Ore ore)
    {
        if (null == ore)
            return true;
        float dis = owner.getAttrManager().ShootDis;
        dis = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - ore.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - ore.getRPositionY(), 2));
        if (dis - owner.getAttrManager().ShootDis > 0.00001)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The tower and ore versions need a strict x offset of more than 0.00001 in the facing
    /// direction, so a target directly above or below is never ahead.
    /// </summary>
    public bool isTargetTowerInFront()
    {
        if (null == targetTower)
            return false;
        float x = targetTower.getRPositionX() - owner.getRPositionX();

        if (owner.FaceDir == 1 && x > 0.00001)
        {
            return true;
        }
        if (owner.FaceDir == -1 && x < -0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetTowerInFront(ref float dis)
    {
        if (null == targetTower)
        {
            return false;
        }
        dis = targetTower.getRPositionX() - owner.getRPositionX();

        if (owner.FaceDir == 1 && dis > 0.00001)
        {
            return true;
        }
        if (owner.FaceDir == -1 && dis < -0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetOreInFront()
    {
        if (null == targetOre)
            return false;
        float x = targetOre.getRPositionX() - owner.getRPositionX();

        if (owner.FaceDir == 1 && x > 0.00001)
        {
            return true;
        }
        if (owner.FaceDir == -1 && x < -0.00001)
        {
            return true;
        }
        return false;
    }

    public bool isTargetOreInFront(ref float dis)
    {
        if (null == targetOre)
        {
            return false;
        }
        dis = targetOre.getRPositionX() - owner.getRPositionX();

        if (owner.FaceDir == 1 && dis > 0.00001)
        {
            return true;
        }
        if (owner.FaceDir == -1 && dis < -0.00001)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// For heroes, an offset within 0.00001 is set to 0 and counts as ahead in either facing
    /// direction, so a target straight above or below can still be attacked.
    /// </summary>
    public bool isTargetMonsterInFront()
    {
        if (null == targetMonster)
            return false;
        float x = targetMonster.getRPositionX() - owner.getRPositionX();
        if (Math.Abs(x) <= 0.00001)
        {
            x = 0;
        }
        if (owner.FaceDir == 1 && x >= 0)
        {
            return true;
        }
        if (owner.FaceDir == -1 && x <= 0)
        {
            return true;
        }
        return false;
    }

    public bool isTargetMonsterInFront(ref float dis)
    {
        if (null == targetMonster)
        {
            return false;
        }
        dis = targetMonster.getRPositionX() - owner.getRPositionX();
        if (Math.Abs(dis) <= 0.00001)
        {
            dis = 0;
        }
        if (owner.FaceDir == 1 && dis >= 0)
        {
            return true;
        }
        if (owner.FaceDir == -1 && dis <= 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Faces the tower and manages spacing while it is within ShootDis, returning true only when it
    /// is out of range (no movement call then) and false on null. Inside range, the hero stops when
    /// the distance is between safeDis and ShootDis and backs away when closer. Example: with
    /// ShootDis 8 and safeDis 3, at 5 it stops; at 2 with the tower to the right it moves with
    /// direction -1; at 9 it returns true.
    /// </summary>
    public bool keepSafeDisWithTower()
    {
        if (null != targetTower)
        {
            float deg = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetTower.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetTower.getRPositionY(), 2));
            float a = targetTower.getPositionX() - owner.getRPositionX();
            if (a > 0.00001)
            {
                owner.setDirection(1);
            }
            else
            {
                owner.setDirection(-1);
            }
            if (owner.getAttrManager().ShootDis - deg > 0.00001)
            {
                if (deg > owner.safeDis && deg < owner.getAttrManager().ShootDis)
                {
                    owner.setMoving(false, 0);
                }
                else if (a > 0.00001)
                {
                    owner.setMoving(true, -1);
                }
                else
                {
                    owner.setMoving(true, 1);
                }
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ore version with its own band. The hero stops only when the distance is strictly between
    /// safeDis and 5, where safeDis is 1, or 2 for oreType 3; any other distance inside ShootDis
    /// moves it away from the ore. Example: at 0.8 with the ore to the left, it moves with
    /// direction 1.
    /// </summary>
    public bool keepSafeDisWithOre()
    {
        if (null != targetOre)
        {
            float deg = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetOre.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetOre.getRPositionY(), 2));
            float a = targetOre.getPositionX() - owner.getRPositionX();
            if (a > 0.00001)
            {
                owner.setDirection(1);
            }
            else
            {
                owner.setDirection(-1);
            }
            if (owner.getAttrManager().ShootDis - deg > 0.00001)
            {
                float safeDis = 1f;
                if (targetOre.oreType == 3)
                {
                    safeDis = 2f;
                }
                if (deg > safeDis && deg < 5.0f)
                {
                    owner.setMoving(false, 0);
                }
                else if (a > 0.00001)
                {
                    owner.setMoving(true, -1);
                }
                else
                {
                    owner.setMoving(true, 1);
                }
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Faces the target and backs away only when closer than safeDis, returning false in that case.
    /// At safeDis or beyond it makes no movement call and returns true; with no target it returns
    /// false.
    /// </summary>
    public bool keepSafeDisWithTarget()
    {
        if (null != targetMonster)
        {
            float deg = Mathf.Sqrt(Mathf.Pow(owner.getRPositionX() - targetMonster.getRPositionX(), 2) + Mathf.Pow(owner.getRPositionY() - targetMonster.getRPositionY(), 2));
            float a = targetMonster.getRPositionX() - owner.getRPositionX();
            if (a > 0.00001)
            {
                owner.setDirection(1);
            }
            else
            {
                owner.setDirection(-1);
            }
            if (owner.safeDis - deg > 0.00001)
            {
                if (a > 0.00001)
                {
                    owner.setMoving(true, -1);
                }
                else
                {
                    owner.setMoving(true, 1);
                }
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Casts a ray between the two body positions with layer argument 1; any hit counts as blocked.
    /// </summary>
    public bool attackTowerTest()
    {
        bool hasBox = PhysicsWorld.Instance.RayTest(owner.MBody.Pos, targetTower.MBody.Pos, 1);
        if (hasBox)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Aims the ray above the ore's body position: 1.0 higher for oreType 3 and 1.3 higher for
    /// oreType 4, matching the lift used in calAttackOreDeg.
    /// </summary>
    public bool attackOreTest()
    {
        Vector2 pos = targetOre.MBody.Pos;
        if (targetOre.oreType == 3)
        {
            pos.y += 1.0f;
        }
        if (targetOre.oreType == 4)
        {
            pos.y += 1.3f;
        }
        bool hasBox = PhysicsWorld.Instance.RayTest(owner.MBody.Pos, pos, 1);
        if (hasBox)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Without xieShoot, the shooter fires only along its row, so a vertical gap of 0.32 or more
    /// fails before the ray is cast.
    /// </summary>
    public bool attackTest()
    {
        if (!xieShoot)
        {
            if (Mathf.Abs(targetMonster.MBody.Pos.y - owner.MBody.Pos.y) >= 0.32)
            {
                return false;
            }
        }
        bool hasBox = PhysicsWorld.Instance.RayTest(owner.MBody.Pos, targetMonster.MBody.Pos, 1);
        if (hasBox)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same checks as attackTest, applied to hc instead of targetMonster.
    /// </summary>
    public bool attackTest(HeroBase hc)
    {
        if (!xieShoot)
        {
            if (Mathf.Abs(hc.MBody.Pos.y - owner.MBody.Pos.y) >= 0.32)
            {
                return false;
            }
        }
        bool hasBox = PhysicsWorld.Instance.RayTest(owner.MBody.Pos, hc.MBody.Pos, 1);
        if (hasBox)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the firing angle in degrees. Without xieShoot it returns 0 when the target is to the
    /// right by at least 0.00001 and 180 otherwise, with no spread. With xieShoot, Vector2.Angle
    /// gives 0 to 180, negated when the target is lower, plus the random spread. Example: a target
    /// at offset (+3, +3) gives 45, and with shootPy 2 the result is 43 to 46; at (+3, -3) the
    /// angle is -45.
    /// </summary>
    public float calAttackDeg(HeroBase hc = null)
    {
        HeroBase target = hc;

        if (null == target)
        {
            target = targetMonster;
        }

        if (!xieShoot)
        {
            if (target.MBody.Pos.x - owner.MBody.Pos.x >= 0.00001)
            {
                return 0;
            }
            return 180;
        }

        if (null != target)
        {
            Vector2 dirVector = target.getRPosition() - owner.getRPosition();
            float angle = Vector2.Angle(dirVector, Vector2.right);
            if (owner.getRPositionY() - target.getRPositionY() > 0.00001)
            {
                angle = -angle;
            }
            UnityEngine.Random.seed = AppDelegate.curFrame;
            // The seed is the frame alone, so shots computed on the same frame get the same
            // offset.
            int x = UnityEngine.Random.Range(-shootPy, shootPy);

            return angle + x;
        }
        return owner.FaceDir == 1 ? 0 : 180;
    }
    /// <summary>
    /// Tower version: it always aims along the line to the tower with spread, whatever xieShoot is.
    /// </summary>
    public float calAttackTowerDeg(Tower tower = null)
    {
        Tower target = tower;

        if (null == target)
        {
            target = targetTower;
        }
        if (null != target)
        {
            Vector2 dirVector = target.getRPosition() - owner.getRPosition();
            float angle = Vector2.Angle(dirVector, Vector2.right);
            if (owner.getRPositionY() - target.getRPositionY() > 0.00001)
            {
                angle = -angle;
            }
            UnityEngine.Random.seed = AppDelegate.curFrame;
            int x = UnityEngine.Random.Range(-shootPy, shootPy);

            return angle + x;
        }
        return owner.FaceDir == 1 ? 0 : 180;
    }
    /// <summary>
    /// Ore version: the aim point is lifted by the same per-oreType amounts as in attackOreTest.
    /// </summary>
    public float calAttackOreDeg(Ore ore = null)
    {
        Ore target = ore;

        if (null == target)
        {
            target = targetOre;
        }
        if (null != target)
        {
            Vector2 pos = target.getRPosition();
            if (targetOre.oreType == 3)
            {
                pos.y += 1.0f;
            }
            if (targetOre.oreType == 4)
            {
                pos.y += 1.3f;
            }

            Vector2 dirVector = pos - owner.getRPosition();
            float angle = Vector2.Angle(dirVector, Vector2.right);
            if (owner.getRPositionY() - pos.y > 0.00001)
            {
                angle = -angle;
            }
            UnityEngine.Random.seed = AppDelegate.curFrame;
            int x = UnityEngine.Random.Range(-shootPy, shootPy);

            return angle + x;
        }
        return owner.FaceDir == 1 ? 0 : 180;
    }
    /// <summary>
    /// Keeps moving but in the direction opposite to the current facing.
    /// </summary>
    public void turnDir()
    {
        owner.setMoving(true, -owner.FaceDir);
    }

    /**
       * 碰撞开始
       */
    public void onContactBegin(ConcactInfo info)
    {
        // selfBody holds whichever of the two bodies is not mBody. For a bullet whose
        // AttackController is not a tower shot and whose owner is on another team, the hero jumps
        // on a draw of 0 to 60, which is 61 of the 100 possible values.
        PhysicsBody selfBody = (info.Body1.Id == mBody.Id ? info.Body2 : info.Body1);
        if (null == selfBody.MGameObject)
        {
            return;
        }
        if (selfBody.MGameObject.CompareTag("Bullet"))
        {
            AttackController attackCtr = selfBody.MGameObject.GetComponent<AttackController>();
            if (!attackCtr.isTower && attackCtr.Owner.TeamId != owner.TeamId)
            {
                // Seeding with the frame and flagId gives heroes with different flagId values
                // separate draws for bullets that arrive on the same frame.
                UnityEngine.Random.seed = AppDelegate.curFrame + owner.flagId;
                int randomNum = UnityEngine.Random.Range(0, 100);
                if (randomNum <= 60)
                    owner.Jump();
            }
        }
    }
    /**
     * 碰撞结果预处理，可以在这里修改碰撞的接触点以及接触点法线
     */
    public void onContactPre(ConcactInfo info)
    {

    }
    /**
     * 碰撞结果最终处理，应用冲量
     */
    public void onContactPost(ConcactInfo info)
    {

    }
    /**
     * 碰撞结束
     */
    public void onContactEnd(ConcactInfo info)
    {

    }




    /// <summary>
    /// Unity calls this to draw the scene-view gizmos. For each shape of the trigger body, rect
    /// shapes are drawn as red wire boxes at the body position with z 1, and line shapes as red
    /// lines between their two points with z 0.
    /// </summary>
    void OnDrawGizmos()
    {
        if (null != mBody)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape info = mBody.Shapes[i];
                if (info.MShapeType == ShapeType.Rect)
                {
                    RectShape rectShape = info as RectShape;
                    Gizmos.color = Color.red;
                    Gizmos.DrawWireCube(new Vector3(mBody.Pos.x, mBody.Pos.y, 1), new Vector3(rectShape.MRect.width, rectShape.MRect.height, 1));
                }
                else if (info.MShapeType == ShapeType.Line)
                {
                    LineShape lineShape = info as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 fistPoint = lineShape.getPoint1();
                    Vector2 lastPoint = lineShape.getPoint2();

                    Vector3 fistPoint3 = new Vector3(fistPoint.x, fistPoint.y, 0);
                    Vector3 lastPoint3 = new Vector3(lastPoint.x, lastPoint.y, 0);

                    Gizmos.DrawLine(fistPoint3, lastPoint3);
                }
            }
        }
    }

}
