/*
 * Keeps the buff state of one hero. It holds timed buffs and beBuffs, each keyed by an integer
 * buff type, plus a per-type effect value. New buffs pass through the immunity, resistance and
 * toughness filters in addBuff and wait in preAddBuff. Ended buffs wait in preRemoveBuff. After
 * init has run, each mUpdate call applies the queued removals and then the queued additions, and
 * it advances buff timers every updateTime seconds. The remaining methods sort buff types into
 * categories using CommonSkillFactory lists and add up Effect values from both maps for damage,
 * recovery and chance calculations.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HeroBuff : MonoBehaviour
{
    HeroBase owner;
    /// <summary>
    /// Minimum seconds between timer updates. With the default 0.01, a frame of about 0.016 s
    /// triggers one update per frame, while shorter frames are batched together.
    /// </summary>
    CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat updateTime = 0.01f;
    /// <summary>
    /// Time gathered since the last updateBuffs call. It is passed in whole and then reset to zero,
    /// so no time is lost when frames are short.
    /// </summary>
    CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat curUpdateTime = 0f;
    /// <summary>
    /// Current effect value for each buff type. Both buffs and beBuffs write to it under the same
    /// type key, so a type present in both maps has one shared value, and the last write wins.
    /// </summary>
    Dictionary<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat> buffEffects;
    /// <summary>
    /// Timed buffs, at most one instance per type. Only realAddBuff adds to it, and only
    /// realRemoveBuff or endAllBuff take entries out.
    /// </summary>
    Dictionary<int, BuffBase> buffs;
    /// <summary>
    /// Buffs applied through addBeBuff. updateBuffs runs their delay and effect updates but never
    /// counts down their Time, and nothing in this class removes them.
    /// </summary>
    Dictionary<int, BuffBase> beBuffs;
    /// <summary>
    /// Goes up each time a new type is added to buffs or beBuffs. Nothing in this class lowers it.
    /// </summary>
    int buffNum;
    Dictionary<int, GameObject> buffObject;
    /// <summary>
    /// Buffs waiting to be removed. Filled by endBuffByType and endAllBuffV2 and emptied by
    /// preRemoveBuffUpdate, so that code looping over buffs never changes the dictionary during the
    /// loop.
    /// </summary>
    public List<BuffBase> preRemoveBuff;
    public List<BuffBase> preAddBuff;
    /// <summary>
    /// Counted down by mUpdate and held at zero once it gets there.
    /// </summary>
    public float noBuffTime;
    Dictionary<string, GameObject> newBuffObject = new Dictionary<string, GameObject>();

    public Dictionary<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat> BuffEffects { get { return buffEffects; } }
    public Dictionary<int, BuffBase> Buffs { get { return buffs; } }
    public Dictionary<int, BuffBase> BeBuffs { get { return beBuffs; } }
    public Dictionary<int, GameObject> BuffObject { get { return buffObject; } }
    public Dictionary<string, GameObject> NewBuffObject { get { return newBuffObject; } }
    public int BuffNum { get { return buffNum; } }
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat UpdateTime { get { return updateTime; } set { this.updateTime = value; } }

    /// <summary>
    /// Must run before mUpdate or any add or query, because every dictionary and queue except
    /// newBuffObject stays null until then. owner is the HeroBase on the same GameObject; addBuff
    /// reads it without checking for null.
    /// </summary>
    public void init()
    {
        buffs = new Dictionary<int, BuffBase>();
        buffEffects = new Dictionary<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat>();
        beBuffs = new Dictionary<int, BuffBase>();
        owner = gameObject.GetComponent<HeroBase>();
        buffObject = new Dictionary<int, GameObject>();
        preRemoveBuff = new List<BuffBase>();
        preAddBuff = new List<BuffBase>();
    }

    /// <summary>
    /// Per-frame driver. Timers only advance once enough time has built up, but the two queues are
    /// emptied on every call.
    /// </summary>
    public void mUpdate(float deltaTime)
    {
        curUpdateTime += deltaTime;
        // Example: with updateTime 0.01 and frames of 0.004 s, curUpdateTime reaches 0.004, then
        // 0.008, then 0.012. The third call runs updateBuffs(0.012) and resets to zero.
        if (curUpdateTime >= updateTime)
        {
            updateBuffs(curUpdateTime);
            curUpdateTime = 0.0f;
        }
        // Removals go first. When addBuff ends conflicting buffs and queues a new one in the same
        // frame, the old ones are gone before the new one is installed.
        preRemoveBuffUpdate();
        preAddBuffUpdate();
        if (noBuffTime > 0)
        {
            noBuffTime = Mathf.Max(noBuffTime - deltaTime, 0f);
        }
    }

    /// <summary>
    /// Installs every buff queued by addBuff since the last call.
    /// </summary>
    public void preAddBuffUpdate()
    {
        if (preAddBuff.Count > 0)
        {
            // The queue is copied and cleared before anything is applied. A startFunc or
            // reStartFunc that calls addBuff therefore queues into the fresh list for the next
            // frame instead of changing the list being walked.
            List<BuffBase> list = new List<BuffBase>(preAddBuff);
            preAddBuff.Clear();
            for (int i=0;i<list.Count;++i)
            {
                realAddBuff(list[i]);
            }
        }
    }

    /// <summary>
    /// Applies queued removals, then empties the queue.
    /// </summary>
    public void preRemoveBuffUpdate()
    {
        if (preRemoveBuff.Count>0)
        {
            // Count is read again on every pass. A removal that an endFunc callback queues during
            // this loop is handled in the same pass before the Clear.
            for (int i=0;i<preRemoveBuff.Count;++i)
            {
                realRemoveBuff(preRemoveBuff[i]);
            }
            preRemoveBuff.Clear();
        }
    }

    /// <summary>
    /// Advances delays, effects and lifetimes by time seconds. beBuff delays are handled first,
    /// then effect updates for both maps, then delay or lifetime countdown for buffs.
    /// </summary>
    public void updateBuffs(float time)
    {
        foreach (BuffBase buff in beBuffs.Values)
        {
            if (buff.DelayTime > 0)
            {
                buff.DelayTime -= time;
                if (buff.DelayTime <= 0)
                {
                    if (buff.startFunc != null)
                    {
                        buff.startFunc();
                    }
                    buff.DelayTime = 0.0f;
                }
            }

        }
#region beBuff
        // buff.update runs whenever effectFunc is set, whether or not the buff is still in its
        // delay.
        foreach (BuffBase buff in beBuffs.Values)
        {
            if (null != buff.effectFunc)
            {
                buff.update(time);
            }
        }
        foreach (BuffBase buff in buffs.Values)
        {
            if (null != buff.effectFunc)
            {
                buff.update(time);
            }
        }
#endregion

        // A delayed buff only counts down its delay. Its Time starts to fall on the next update,
        // so leftover time from the delay is not taken off its lifetime.
        foreach (BuffBase buff in buffs.Values)
        {
            if (buff.DelayTime > 0)
            {
                buff.DelayTime -= time;
                if (buff.DelayTime <= 0)
                {
                    if (buff.startFunc != null)
                    {
                        buff.startFunc();
                    }
                    buff.DelayTime = 0.0f;
                }
            }
            else
            {
                buff.Time -= time;
                if (buff.Time <= 0)
                {
                    // endBuffByType only queues the removal, so this loop over buffs.Values does
                    // not change the dictionary. For stack types 10021 and 10045, Time stays at or
                    // below zero, so each later update removes one more stack until the buff is
                    // queued.
                    endBuffByType((int)buff.Type);
                }
            }
        }
    }

    /// <summary>
    /// Filters a new buff and queues it for the next preAddBuffUpdate. The checks run in order: NPC
    /// owner, general immunity, current void-style immunity, random resistance, toughness
    /// shortening, and ending conflicting buffs. Any check that rejects the buff returns before it
    /// reaches the queue.
    /// </summary>
    public void addBuff(BuffBase bb)
    {
        if (bb != null)
        {
            //过滤NPC
            NpcHero npc = owner as NpcHero;
            // An owner that is an NpcHero accepts no buffs through this path.
            if (npc)
            {
                return;
            }

			// Immunity applies when type 10010 has a non-zero effect, when the owner is a boss, or
			// when the owner defends in a HERO_CHALLENGE battle.
			if (getBuffEffect(10010) != 0f || owner.isBoss || ( SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.HERO_CHALLENGE && owner.TeamId == HeroTeamId.Defend ) ) 
			{
				// Bosses and any HERO_CHALLENGE owner still accept negative buffs listed in
				// SubBloodBuffTypeTb. When only the 10010 effect applies, every negative buff is
				// refused.
				if( owner.isBoss || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.HERO_CHALLENGE )
				{
					//不受控制buff和减益buff
					if (isControlBuff((int)bb.Type) || ( isNegativeBuff((int)bb.Type) && !CommonSkillFactory.SubBloodBuffTypeTb.Contains( (int)bb.Type ) ))
					{
						return;
					}
				}
				else
				{
					//不受控制buff和减益buff
					if (isControlBuff((int)bb.Type) || isNegativeBuff((int)bb.Type))
					{
						return;
					}
				}
			}
			
			//不受非力场破除类型控制类Buff
			if (isExistVoidControlAndDamageBuff())
			{
				// These checks form an else-if chain, so only the first protection found is used.
				// For example, with a void-control buff active, an existing void-transfiguration
				// buff is not checked.
				if (isControlBuff((int)bb.Type) || isNegativeBuff( (int)bb.Type) )
				{
					return;
				}
			}
			else if (isExistVoidControlBuff())
			{
				if (isControlBuff((int)bb.Type))
				{
					return;
				}
			}
			//不受非变身buff类型影响
			else if (isExistVoidTransfigurationBuff())
			{
				if (isTransfigurationBuff((int)bb.Type))
				{
					return;
				 }
			}
			//不受非反伤类效果影响
			else if (isExistVoidBeatBackBuff())
			{
				if ((int)bb.Type == 10020)
				{
					return;
				}
			}
            //触发负面buff几率id识 
            int badBuffType = IsBadBuff((int)bb.Type);
            // IsBadBuff gives a category code from 1 to 12, or 0 when the type is not a bad buff.
            // Only bad buffs get a resistance roll.
            if (badBuffType > 0)
            {
                bool bHeroAwakeBuff = false;
                float probability = GetExistVoidBadBuffProbability(badBuffType, out bHeroAwakeBuff);
                if (probability > 0)
                {
                    // Seeding with the current frame number makes every roll in the same frame
                    // give the same result.
                    UnityEngine.Random.seed = AppDelegate.curFrame;
                    // Range(0, 100) returns an integer from 0 to 99, so probability is read on a 0
                    // to 100 scale. A summed probability of 30 rejects 30 of the 100 outcomes, and
                    // any sum of 100 or more always rejects.
                    if (UnityEngine.Random.Range(0, 100) < probability)
                    {
                        //被觉醒主动技能的光环Buff触发时，播放场景效果
                        if (bHeroAwakeBuff)
                        {
                            owner.getSkillManager().PlayHeroAwakeChipEffect();
                        }
                        return;
                    }
                }
            }
			
            //获取英雄坚固buff，加控制buff时间
            float fToughnessVal = isExistToughnessBuff();
            // Toughness shortens the incoming control buff itself. With toughness 0.25, a 4 s buff
            // becomes 4 × 0.75 = 3 s; at the clamped maximum of 1 it becomes 0 s.
            if (fToughnessVal > 0f && isControlBuff((int)bb.Type))
            {
                bb.Time = (float)bb.Time * (1f - fToughnessVal);
            }

            //判断加此状态类buff时是否破除控制和伤害减免类buff。优先破除力场buff

			if (isVoidControlAndDamageBuff((int)bb.Type))
			{
				// The conflicting buffs are only queued here. They are removed at the start of the
				// next mUpdate, before this buff is installed.
				endAllControlBuff ();
				endNegativeBuff ();
			}
			else if (isVoidControlBuff ((int)bb.Type))
			{
				endAllControlBuff ();
			}
			//判断加此AddBuff类buff时是否破除变身控制Buff
			else if (isVoidTransfigurationBuff ((int)bb.Type))
			{
				endAllTransfigurationBuff();
			}


#region 分两帧执行了加buff行为，需要判断是否已经存在这个buff，如果存在，就不需要再加了。
            // An entry already in the queue is not added twice when addBuff is called more than
            // once before the queue is drained.
            if (!preAddBuff.Contains(bb))
            {
                preAddBuff.Add(bb);
            }
#endregion
            // A type 0 buff is logged but still stays queued.
            if ((int)bb.Type == 0)
            {
                Debug.Log("error buffBase == 0");
            }
        }
    }

    //真添加buff
    public void realAddBuff(BuffBase bb)
    {
        // Installs a buff taken from the queue. If its type already exists, the new instance
        // replaces the stored one and reStartFunc is called. Otherwise the buff is added and
        // started at once, unless it has a delay; a delayed buff is started later by updateBuffs.
        if (bb != null)
        {
            // The replace path calls startFunc only for type 10012. Other types rely on
            // reStartFunc.
            if (buffs.ContainsKey((int)bb.Type))
            {
                switch ((int)bb.Type)
                {
                    //击飞buff不覆盖选空值
                    case 89:
                        // Types 89 and 95 keep the remaining time of the stored instance. Applying
                        // them again swaps the instance but does not lengthen the effect.
                        float floatKeepTime = (float)buffs[(int)bb.Type].Time;
                        buffs[(int)bb.Type] = bb;
                        buffs[(int)bb.Type].Time = floatKeepTime;
                        break;
                    //倒地buff不覆盖选空值
                    case 95:
                        float fallKeepTime = (float)buffs[(int)bb.Type].Time;
                        buffs[(int)bb.Type] = bb;
                        buffs[(int)bb.Type].Time = fallKeepTime;
                        break;
                    //复活buff，不替换类型，只算层数
					case 10021:
						bb.Step = buffs[(int)bb.Type].Step;
						buffs [(int)bb.Type] = bb;
						// Types 10021 and 10045 stack. The incoming instance takes the stored Step
						// plus one, and endBuffByType takes one away before removing it.
						buffs[(int)bb.Type].Step += 1;
						break;
                    // Trace: if the first 10045 arrives with Step 0, it is stored as is. A second
                    // one takes Step 0 + 1 = 1. endBuffByType then lowers Step to 0, and a second
                    // call lowers it to -1 and queues the removal.
                    case 10045:
                        bb.Step = buffs[(int)bb.Type].Step;
                        buffs[(int)bb.Type] = bb;
                        buffs[(int)bb.Type].Step += 1;
                        break;
                    default:
                        buffs[(int)bb.Type] = bb;
                        break;
                }

                // Only types that already have an effect entry are updated here. Types 10031,
                // 10032 and 10033 add up with caps of 0.3, 3 and 0.8. For example, 0.2 + 0.2 on
                // 10031 gives min(0.4, 0.3) = 0.3.
                if (buffEffects.ContainsKey((int)bb.Type))
                {
                    switch ((int)bb.Type)
                    {
                        //觉醒被动储电
                        case 10012:
                            // For 10012 the effect counts stacks and goes up by one per
                            // application, whatever Effect the new instance carries.
                            buffEffects[(int)bb.Type]++;
                            if (bb.startFunc != null)
                            {
                                bb.startFunc();
                            }
                            break;
                        case 10031:
                            buffEffects[(int)bb.Type] = Mathf.Min(buffEffects[(int)bb.Type] + (float)bb.Effect, 0.3f);
                            break;
                        case 10032:
                            buffEffects[(int)bb.Type] = Mathf.Min(buffEffects[(int)bb.Type] + (float)bb.Effect, 3f);
                            break;
                        case 10033:
                            buffEffects[(int)bb.Type] = Mathf.Min(buffEffects[(int)bb.Type] + (float)bb.Effect, 0.8f);
                            break;
                        default:
                            // Every other type simply takes the new instance's Effect.
                            buffEffects[(int)bb.Type] = bb.Effect;
                            break;
                    }
                }

                if (bb.reStartFunc != null)
                {
                    bb.reStartFunc();
                }
            }
            else
            {
                //添加buff名称和效果
                if (!buffEffects.ContainsKey((int)bb.Type))
                {
                    // An effect entry that is already present, for example one written by
                    // addBeBuff for the same type, is left unchanged.
                    buffEffects.Add((int)bb.Type, (float)bb.Effect);
                }

                //buff添加后是否开始计时
                if (!buffs.ContainsKey((int)bb.Type))
                {
                    buffs.Add((int)bb.Type, bb);
                }
                buffNum++;
                // A buff with a positive DelayTime is started later, when updateBuffs brings its
                // delay down to zero.
                if (bb.DelayTime <= 0.0f)
                {
                    if (bb.startFunc != null)
                    {
                        bb.startFunc();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies a beBuff at once, with none of the filters or queueing that addBuff uses. bb must
    /// not be null, because its Type is read before any check.
    /// </summary>
    public void addBeBuff(BuffBase bb)
    {
        if (beBuffs.ContainsKey((int)bb.Type))
        {
            beBuffs[(int)bb.Type] = bb;
            if (buffEffects.ContainsKey((int)bb.Type))
            {
                buffEffects[(int)bb.Type] = bb.Effect;
            }
        }
        else
        {
            // The effect is written with the indexer, so an entry for this type left over from the
            // buffs map is overwritten rather than causing an error.
            buffEffects[(int)bb.Type] = (float)bb.Effect;
            beBuffs.Add((int)bb.Type, bb);
            buffNum++;
            // Unlike realAddBuff, startFunc runs here only when DelayTime is exactly zero. A
            // negative delay never starts, because updateBuffs only acts on delays above zero.
            if (bb.DelayTime == 0.0f)
            {
                if (bb.startFunc != null)
                {
                    bb.startFunc();
                }
            }
        }
    }

    /// <summary>
    /// Ends every timed buff right away, bypassing the queue. beBuffs and their effect entries are
    /// not touched.
    /// </summary>
    public void endAllBuff()
    {
        if (buffs.Count > 0)
        {
            // buffs is copied and cleared before the callbacks run, so each endFunc already sees
            // an empty buffs map and cannot disturb this loop.
            Dictionary<int, BuffBase> tempBuffs = new Dictionary<int, BuffBase>(buffs);
            buffs.Clear();
            foreach (BuffBase bb in tempBuffs.Values)
            {
                if (buffEffects.ContainsKey((int)bb.Type))
                {
                    buffEffects.Remove((int)bb.Type);
                }
                if (tempBuffs.ContainsKey((int)bb.Type) && tempBuffs[(int)bb.Type].endFunc != null)
                {
                    tempBuffs[(int)bb.Type].endFunc();
                }
            }
        }
        // Pending additions and removals are dropped as well, so nothing queued earlier comes back
        // on the next mUpdate.
        preAddBuff.Clear();
        preRemoveBuff.Clear();
    }

	/// <summary>
	/// Deferred version of endAllBuff. Pending additions are dropped, and every current buff is
	/// queued for removal on the next mUpdate. Stack types are removed whatever their Step is,
	/// because realRemoveBuff ignores Step.
	/// </summary>
	public void  endAllBuffV2()
	{
        preAddBuff.Clear();

		foreach (KeyValuePair<int, BuffBase> de in buffs)
		{
            if (!preRemoveBuff.Contains(de.Value))
            {
                preRemoveBuff.Add(de.Value);
            }
		}
	}

    /// <summary>
    /// Queues the buff stored under type ty for removal. A type that is not present is ignored.
    /// </summary>
    public void endBuffByType(int ty)
    {
        if (buffs.ContainsKey(ty))
        {
            // Stack types lose one Step per call and are queued only once Step falls below zero.
            // The Step decrement happens even if the buff is already queued.
            if (ty == 10045 || ty == 10021)
            {
                buffs[ty].Step -= 1;
                if (buffs[ty].Step < 0 && !preRemoveBuff.Contains(buffs[ty]))
                {
                    preRemoveBuff.Add(buffs[ty]);
                }
            }
            else if (!preRemoveBuff.Contains(buffs[ty]))
            {
                preRemoveBuff.Add(buffs[ty]);
            }
        }
    }

    /// <summary>
    /// Removes whatever instance is currently stored under bb's type, which may differ from bb if a
    /// newer instance replaced it after bb was queued. The effect entry is removed even when the
    /// type is not in buffs.
    /// </summary>
    public void realRemoveBuff(BuffBase bb)
    {
        if (bb != null)
        {
            if (buffEffects.ContainsKey((int)bb.Type))
            {
                buffEffects.Remove((int)bb.Type);
            }

            if (buffs.ContainsKey((int)bb.Type))
            {
                // The callback is read before the entry is removed and invoked afterwards, so the
                // endFunc runs with its buff already gone from buffs.
                BuffBase.DEndFunc callBack = buffs[(int)bb.Type].endFunc;
                buffs.Remove((int)bb.Type);
                if (null != callBack)
                {
                    callBack();
                }
            }
        }

    }

    /// <summary>
    /// Returns 0 for an absent type. That is why addBuff can test type 10010 with a simple
    /// comparison to zero.
    /// </summary>
    public float getBuffEffect(int ty)
    {
        return buffEffects.ContainsKey(ty) ? (float)buffEffects[ty] : 0.0f;
    }

    public BuffBase getBuffBase(int ty)
    {
        return buffs.ContainsKey(ty) ? buffs[ty] : null;
    }

    public BuffBase getBeBuffBase(int ty)
    {
        return beBuffs.ContainsKey(ty) ? beBuffs[ty] : null;
    }

    /// <summary>
    /// Remaining lifetime of a timed buff, or 0 when the type is absent. beBuffs are not consulted.
    /// </summary>
    public float getBuffTimeByType(int ty)
    {
        return buffs.ContainsKey(ty) ? (float)buffs[ty].Time : 0.0f;
    }

    /// <summary>
    /// Lengthens a running buff, or shortens it when num is negative. Absent types are ignored, and
    /// nothing here stops Time from going below zero.
    /// </summary>
    public void addBuffTimeByType(int ty,float num)
    {
        if (buffs.ContainsKey(ty))
        {
            BuffBase bb = buffs[ty];
            bb.Time = (float)bb.Time + num;
        }
    }

    /// <summary>
    /// Strong control means any type listed in the dizziness, other-strong-control or shackle
    /// tables.
    /// </summary>
    public bool isStrongControlBuff(int ty)
    {
        if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(ty)||
            CommonSkillFactory.OtherStrongCtrlBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.ShackleBuffTypeTb.Contains(ty))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks only at timed buffs. beBuffs are not checked.
    /// </summary>
    public bool isExistStrongControlBuff()
    {
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.OtherStrongCtrlBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.ShackleBuffTypeTb.Contains(tempBuff.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Queues every strong control buff for removal. This is done through endBuffByType, so the
    /// loop never changes buffs while walking it.
    /// </summary>
    public void endStrongControlBuff()
    {
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.OtherStrongCtrlBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.ShackleBuffTypeTb.Contains(tempBuff.Key))
            {
                endBuffByType(tempBuff.Key);
            }
        }
    }

    /// <summary>
    /// Normal control covers seven tables: slow, restriction, other normal control, float,
    /// jump-length reduction, strong XY movement and silence.
    /// </summary>
    public bool isNormalControlBuff(int ty)
    {
        if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.RestrictionBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.OtherNormalCtrlBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.FloatBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.NormalStrongXYMovementBuffTypeTb.Contains(ty) ||
            CommonSkillFactory.SilenceBuffTypeTb.Contains(ty)
            )
        {
            return true;
        }
        return false;
    }

    public bool isExistNormalControlBuff()
    {
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.RestrictionBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.OtherNormalCtrlBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.FloatBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.NormalStrongXYMovementBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.SilenceBuffTypeTb.Contains(tempBuff.Key))
            {
                return true;
            }
        }
        return false;
    }

    public void endNormalControlBuff()
    {
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.RestrictionBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.OtherNormalCtrlBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.FloatBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.NormalStrongXYMovementBuffTypeTb.Contains(tempBuff.Key) ||
                CommonSkillFactory.SilenceBuffTypeTb.Contains(tempBuff.Key))
            {
                endBuffByType(tempBuff.Key);
            }
        }
    }

    /// <summary>
    /// A type counts as control if it is listed in any strong-control or normal-control table.
    /// </summary>
    public bool isControlBuff(int ty)
    {
        if (isStrongControlBuff(ty) || isNormalControlBuff(ty))
        {
            return true;
        }
        return false;
    }

    public bool isExistAllControlBuff()
    {
        if (isExistStrongControlBuff() || isExistNormalControlBuff())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both calls only queue removals. The actual removal happens at the next preRemoveBuffUpdate.
    /// </summary>
    public void endAllControlBuff()
    {
        endStrongControlBuff();
        endNormalControlBuff();
    }


    public bool isTransfigurationBuff(int ty)
    {
        return CommonSkillFactory.TransfigurationBuffTypeTb.Contains(ty);
    }

    public void endAllTransfigurationBuff()
    {
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.TransfigurationBuffTypeTb.Contains(tempBuff.Key))
            {
                //不可立即删除，由于遍历
                endBuffByType(tempBuff.Key);
            }
        }
    }

	/// <summary>
	/// This check and the two that follow look only at timed buffs.
	/// </summary>
	public bool isExistDizzinessBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	public bool isExistSilenceBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.SilenceBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	public bool isExistTransfigurationBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.TransfigurationBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Type 10052 counts as void control and damage even though it is not in the table.
	/// </summary>
	public bool isVoidControlAndDamageBuff(int ty)
	{
		if (CommonSkillFactory.VoidControlAndDamageBuffTypeTb.Contains(ty) || ty == 10052 )
		{
			return true;
		}
		return false;
	}

	public bool isExistVoidControlAndDamageBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidControlAndDamageBuffTypeTb.Contains(tempBuff.Key) || tempBuff.Key == 10052 )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Includes every void-control-and-damage type. In addBuff, the earlier branch therefore
	/// catches those types before this check is reached.
	/// </summary>
	public bool isVoidControlBuff(int ty)
	{
		if (isVoidControlAndDamageBuff(ty) || CommonSkillFactory.VoidControlBuffTypeTb.Contains(ty))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The void-control-and-damage part looks only at buffs, while the VoidControl table part looks
	/// at both buffs and beBuffs.
	/// </summary>
	public bool isExistVoidControlBuff()
	{
		if(isExistVoidControlAndDamageBuff())
		{
			return true;
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidControlBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
		{
			if (CommonSkillFactory.VoidControlBuffTypeTb.Contains(tempBeBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Adds up toughness Effect values from both maps and clamps the total to the range 0 to 1. For
	/// example, 0.6 + 0.7 gives 1, and addBuff then shortens control durations to zero.
	/// </summary>
	public float isExistToughnessBuff()
	{
		float restoreRatio = 0f;
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.AddToughnessPerBuffTypeTb.Contains(tempBuff.Key))
			{
				restoreRatio += tempBuff.Value.Effect;
			}
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
		{
			if (CommonSkillFactory.AddToughnessPerBuffTypeTb.Contains(tempBeBuff.Key))
			{
				restoreRatio += tempBeBuff.Value.Effect;
			}
		}
		
		restoreRatio = Mathf.Min(1f, Mathf.Max(0.0f, restoreRatio));
		return restoreRatio;
	}

	/// <summary>
	/// True for types that, once added, end every current transfiguration buff.
	/// </summary>
	public bool isVoidTransfigurationBuff(int ty)
	{
		if (CommonSkillFactory.VoidTransfigurationControlBuffTypeTb.Contains(ty))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks both maps. This check and isExistVoidBeatBackBuff are consulted by addBuff only when
	/// no void-control protection is active.
	/// </summary>
	public bool isExistVoidTransfigurationBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidTransfigurationControlBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
		{
			if (CommonSkillFactory.VoidTransfigurationControlBuffTypeTb.Contains(tempBeBuff.Key))
			{
				return true;
			}
		}
		return false;
	}
	public bool isExistVoidBeatBackBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidBeatBackBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
		{
			if (CommonSkillFactory.VoidBeatBackBuffTypeTb.Contains(tempBeBuff.Key))
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// True when a void-control-and-damage buff is active, or when a timed buff in the
	/// void-normal-damage table is active. beBuffs are not checked.
	/// </summary>
	public bool isExistVoidNormalDamageBuff()
	{
		if(isExistVoidControlAndDamageBuff())
		{
			return true;
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidNormalDamageBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Same as the normal-damage check, but using the skill-damage table.
	/// </summary>
	public bool isExistVoidSkillDamageBuff()
	{
		if(isExistVoidControlAndDamageBuff())
		{
			return true;
		}
		
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.VoidSkillDamageBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Negative means any type listed in the five tables for HP loss, recovery reduction, attack
	/// reduction and attack-speed reduction.
	/// </summary>
	public bool isNegativeBuff(int ty)
	{
		return CommonSkillFactory.SubBloodPerBuffTypeTb.Contains( ty ) ||
					CommonSkillFactory.SubBloodBuffTypeTb.Contains( ty ) ||
					CommonSkillFactory.SubRecoveryHpBuffTypeTb.Contains( ty ) ||
					CommonSkillFactory.AttackComedownPerBuffTypeTb.Contains(ty) || 
					CommonSkillFactory.SubAttackSpeedBuffTypeTb.Contains( ty );
	}

	/// <summary>
	/// Looks only at timed buffs.
	/// </summary>
	public bool isExistNegativeBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.SubBloodPerBuffTypeTb.Contains(tempBuff.Key) ||
			    CommonSkillFactory.SubBloodBuffTypeTb.Contains(tempBuff.Key) ||
			    CommonSkillFactory.SubRecoveryHpBuffTypeTb.Contains(tempBuff.Key) ||
				CommonSkillFactory.AttackComedownPerBuffTypeTb.Contains(tempBuff.Key) ||
			    CommonSkillFactory.SubAttackSpeedBuffTypeTb.Contains(tempBuff.Key))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Queues every negative timed buff for removal; the actual removal happens on the next
	/// mUpdate.
	/// </summary>
	public void endNegativeBuff()
	{
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if(CommonSkillFactory.SubBloodPerBuffTypeTb.Contains(tempBuff.Key) ||
			   CommonSkillFactory.SubBloodBuffTypeTb.Contains(tempBuff.Key) ||
			   CommonSkillFactory.SubRecoveryHpBuffTypeTb.Contains(tempBuff.Key) ||
			   CommonSkillFactory.AttackComedownPerBuffTypeTb.Contains(tempBuff.Key) ||
			   CommonSkillFactory.SubAttackSpeedBuffTypeTb.Contains(tempBuff.Key))
			{
				endBuffByType(tempBuff.Key);				
			}
		}
	}

	/// <summary>
	/// The first matching table decides the code, so a type listed in two tables gets the earlier
	/// code. No table gives code 7. The same codes are used as keys by the probability and damage
	/// lookups below.
	/// </summary>
	public int IsBadBuff(int buffType)
	{
		int result = 0;
		if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(buffType))
		{
			result= 1;
		}
		else if (CommonSkillFactory.RestrictionBuffTypeTb.Contains(buffType))
		{
			result= 2;
		}
		else if (CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Contains(buffType))
		{
			result= 3;
		}
		else if (CommonSkillFactory.SilenceBuffTypeTb.Contains(buffType))
		{
			result= 4;
		}
		else if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains(buffType))
		{
			result= 5;
		}
		else if (CommonSkillFactory.SubAttackSpeedBuffTypeTb.Contains(buffType))
		{
			result= 6;
		}
		else if (CommonSkillFactory.TransfigurationBuffTypeTb.Contains(buffType))
		{
			result= 8;
		}
		else if (CommonSkillFactory.BadSummonedBuffTypeTb.Contains(buffType))
		{
			result= 9;
		}
		else if (CommonSkillFactory.BeatBackBuffTypeTb.Contains(buffType))
		{
			result= 10;
		}
		else if (CommonSkillFactory.FloatBuffTypeTb.Contains(buffType))
		{
			result= 11;
		}
		else if (CommonSkillFactory.FallToTheGroundBuffTypeTb.Contains(buffType))
		{
			result= 12;
		}
		return result;
	}

	/// <summary>
	/// Lists each distinct category code found among timed buffs, in the order it was first seen.
	/// The list can be passed to GetAddDamageTakeBadBuff or GetSubDamageTakeBadBuff.
	/// </summary>
	public List<int> IsExistBadBuff()
	{
		List<int> badBuffTypeArr = new List<int>();
		foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
		{
			if (CommonSkillFactory.DizzinessBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(1))
				{
					badBuffTypeArr.Add(1);
				}
			}
			else if (CommonSkillFactory.RestrictionBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(2))
				{
					badBuffTypeArr.Add(2);
				}
			}
			else if (CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(3))
				{
					badBuffTypeArr.Add(3);
				}
			}
			else if (CommonSkillFactory.SilenceBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(4))
				{
					badBuffTypeArr.Add(4);
				}
			}
			else if (CommonSkillFactory.SpeedComedownBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(5))
				{
					badBuffTypeArr.Add(5);
				}
			}
			else if (CommonSkillFactory.SubAttackSpeedBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(6))
				{
					badBuffTypeArr.Add(6);
				}
			}
			else if (CommonSkillFactory.TransfigurationBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(8))
				{
					badBuffTypeArr.Add(8);
				}
			}
			else if (CommonSkillFactory.BadSummonedBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(9))
				{
					badBuffTypeArr.Add(9);
				}
			}
			else if (CommonSkillFactory.BeatBackBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(10))
				{
					badBuffTypeArr.Add(10);
				}
			}
			else if (CommonSkillFactory.FloatBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(11))
				{
					badBuffTypeArr.Add(11);
				}
			}
			else if (CommonSkillFactory.FallToTheGroundBuffTypeTb.Contains(tempBuff.Key))
			{
				if (!badBuffTypeArr.Contains(12))
				{
					badBuffTypeArr.Add(12);
				}
			} 
		}
		return badBuffTypeArr;
	}

    /// <summary>
    /// Adds up the Effect of every buff and beBuff whose type is in the resistance table for the
    /// given category. The total is not clamped. bHeroAwakeBuff is set only by a matching beBuff
    /// whose type falls inside the inclusive awake id range.
    /// </summary>
    public float GetExistVoidBadBuffProbability(int badBuffType, out bool bHeroAwakeBuff)
    {
        float restoreRatio = 0f;
        bHeroAwakeBuff = false;
        // An unknown category code matches no table, so the list stays empty and the result is 0.
        List<int> badBuffTypeTb = new List<int>();
        switch (badBuffType)
        {
            case 1:
                badBuffTypeTb = CommonSkillFactory.VoidDizzinessProbabilityBuffTypeTb;
                break;
            case 2:
                badBuffTypeTb = CommonSkillFactory.VoidRestrictionProbabilityBuffTypeTb;
                break;
            case 3:
                badBuffTypeTb = CommonSkillFactory.VoidSubJumpLengthProbabilityBuffTypeTb;
                break;
            case 4:
                badBuffTypeTb = CommonSkillFactory.VoidSilenceProbabilityBuffTypeTb;
                break;
            case 5:
                badBuffTypeTb = CommonSkillFactory.VoidSpeedComedownProbabilityBuffTypeTb;
                break;
            case 6:
                badBuffTypeTb = CommonSkillFactory.VoidSubAttackSpeedProbabilityBuffTypeTb;
                break;
            case 8:
                badBuffTypeTb = CommonSkillFactory.VoidTransfigurationProbabilityBuffTypeTb;
                break;
            case 9:
                badBuffTypeTb = CommonSkillFactory.VoidBadSummonedProbabilityBuffTypeTb;
                break;
            case 10:
                badBuffTypeTb = CommonSkillFactory.VoidBeatBackProbabilityBuffTypeTb;
                break;
            case 11:
                badBuffTypeTb = CommonSkillFactory.VoidfloatProbabilityBuffTypeTb;
                break;
            case 12:
                badBuffTypeTb = CommonSkillFactory.VoidFallToTheGroundBuffTypeTb;
                break;
        }
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (badBuffTypeTb.Contains(tempBuff.Key))
            {
                restoreRatio += tempBuff.Value.Effect;
            }
        }

        foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
        {
            if (badBuffTypeTb.Contains(tempBeBuff.Key))
            {
                restoreRatio += tempBeBuff.Value.Effect;
                if (tempBeBuff.Key >= CommonSkillFactory.HeroAwakeBuffStartId && tempBeBuff.Key <= CommonSkillFactory.HeroAwakeBuffEndId)
                {
                    bHeroAwakeBuff = true;
                }
            }
        }

        return restoreRatio;
    }

	/// <summary>
	/// Adds the damage bonus for each category in the list. The bonus is split into a percentage
	/// part and a flat part, as in GetBuffsEffectPerAndNum. A code that appears twice is counted
	/// twice, and an unknown code adds nothing.
	/// </summary>
	public void GetAddDamageTakeBadBuff(List<int> badBuffTypeArr, out float addDamagePer, out float addDamageNum)
	{
		addDamagePer = 0f;
		addDamageNum = 0f;

		for (int i=0;i<badBuffTypeArr.Count;++i)
		{
			List<int> badBuffTypeTb = new List<int>();
			switch(badBuffTypeArr[i])
			{
			case 1:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeDizzinessBuffTypeTb;
				break;
			case 2:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeRestrictionBuffTypeTb;
				break;
			case 3:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeSubJumpLengthBuffTypeTb;
				break;
			case 4:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeSilenceBuffTypeTb;
				break;
			case 5:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeSpeedComedownBuffTypeTb;
				break;
			case 6:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeSubAttackSpeedBuffTypeTb;
				break;
			case 8:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeTransfigurationBuffTypeTb;
				break;
			case 9:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeBadSummonedBuffTypeTb;
				break;
			case 10:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeBeatBackBuffTypeTb;
				break;
			case 11:
				badBuffTypeTb = CommonSkillFactory.AddDamageTakeFloatBuffTypeTb;
				break;
			case 12:
				badBuffTypeTb = CommonSkillFactory.AddDamageFallToTheGroundBuffTypeTb;
				break;
			}
			float addDamagePerTemp = 0f;
			float addDamageNumTemp = 0f;
			GetBuffsEffectPerAndNum(badBuffTypeTb, out addDamagePerTemp, out addDamageNumTemp);
			addDamagePer += addDamagePerTemp;
			addDamageNum += addDamageNumTemp;
		}
	}

	/// <summary>
	/// Only sex values 0 and 1 map to a table. Any other value gives zeros for both outputs.
	/// </summary>
	public void GetAddDamageToSex(int sex, out float addDamagePer, out float addDamageNum)
	{
		List<int> addDamageBuffTypeTb = new List<int>();
		switch(sex)
		{
		case 0:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToManBuffTypeTb;
			break;
		case 1:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToWomanBuffTypeTb;
			break;
		}

		GetBuffsEffectPerAndNum(addDamageBuffTypeTb, out addDamagePer, out addDamageNum);
	}

	/// <summary>
	/// Matches on the numeric battle type values 2–7, 9 and 20. Other values give zeros.
	/// </summary>
	public void GetAddDamageOnBattleType(protocol.BATTLE_TYPE battleType, out float addDamagePer, out float addDamageNum)
	{
		List<int> addDamageBuffTypeTb = new List<int>();
		switch((int)battleType)
		{
		case 2:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnOneVsAllBuffTypeTb;
			break;
		case 3:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnOneVsOneBuffTypeTb;
			break;
		case 4:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOn5Vs5TowerBuffTypeTb;
			break;
		case 5:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnStrongHoleBuffTypeTb;
			break;
		case 6:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnCarryFlagBuffTypeTb;
			break;
		case 7:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageDestroyBuffTypeTb;
			break;
		case 9:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnOreCarBuffTypeTb;
			break;
		case 20:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageOnEscapeBuffTypeTb;
			break;
		}
		
		GetBuffsEffectPerAndNum(addDamageBuffTypeTb, out addDamagePer, out addDamageNum);
	}

	/// <summary>
	/// Hero types 1 to 4 map to tables. Other values give zeros.
	/// </summary>
	public void GetAddDamageToHeroType(int heroType, out float addDamagePer, out float addDamageNum)
	{
		List<int> addDamageBuffTypeTb = new List<int>();
		switch(heroType)
		{
		case 1:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToHarmTypeBuffTypeTb;
			break;
		case 2:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToRecoveryTypeBuffTypeTb;
			break;
		case 3:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToTankTypeBuffTypeTb;
			break;
		case 4:
			addDamageBuffTypeTb = CommonSkillFactory.AddDamageToControlTypeBuffTypeTb;
			break;
		}
		
		GetBuffsEffectPerAndNum(addDamageBuffTypeTb, out addDamagePer, out addDamageNum);
	}

	/// <summary>
	/// Mirror of GetAddDamageTakeBadBuff, using the damage-reduction tables.
	/// </summary>
	public void GetSubDamageTakeBadBuff(List<int> badBuffTypeArr, out float subDamagePer, out float subDamageNum)
	{
		subDamagePer = 0f;
		subDamageNum = 0f;
		
		for (int i=0;i<badBuffTypeArr.Count;++i)
		{
			List<int> badBuffTypeTb = new List<int>();
			switch(badBuffTypeArr[i])
			{
			case 1:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeDizzinessBuffTypeTb;
				break;
			case 2:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeRestrictionBuffTypeTb;
				break;
			case 3:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeSubJumpLengthBuffTypeTb;
				break;
			case 4:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeSilenceBuffTypeTb;
				break;
			case 5:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeSpeedComedownBuffTypeTb;
				break;
			case 6:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeSubAttackSpeedBuffTypeTb;
				break;
			case 8:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeTransfigurationBuffTypeTb;
				break;
			case 9:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeBadSummonedBuffTypeTb;
				break;
			case 10:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeBeatBackBuffTypeTb;
				break;
			case 11:
				badBuffTypeTb = CommonSkillFactory.SubDamageTakeFloatBuffTypeTb;
				break;
			case 12:
				badBuffTypeTb = CommonSkillFactory.SubDamageFallToTheGroundBuffTypeTb;
				break;
			}
			float subDamagePerTemp = 0f;
			float subDamageNumTemp = 0f;
			GetBuffsEffectPerAndNum(badBuffTypeTb, out subDamagePerTemp, out subDamageNumTemp);
			subDamagePer += subDamagePerTemp;
			subDamageNum += subDamageNumTemp;
		}
	}
	
	/// <summary>
	/// Only sex values 0 and 1 map to a table. Any other value gives zeros for both outputs.
	/// </summary>
	public void GetSubDamageFromSex(int sex, out float subDamagePer, out float subDamageNum)
	{
		List<int> subDamageBuffTypeTb = new List<int>();
		switch(sex)
		{
		case 0:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromManBuffTypeTb;
			break;
		case 1:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromWomanBuffTypeTb;
			break;
		}
		
		GetBuffsEffectPerAndNum(subDamageBuffTypeTb, out subDamagePer, out subDamageNum);
	}
	
	/// <summary>
	/// Matches the same battle type values as GetAddDamageOnBattleType. Other values give zeros.
	/// </summary>
	public void GetSubDamageOnBattleType(protocol.BATTLE_TYPE battleType, out float subDamagePer, out float subDamageNum)
	{
		List<int> subDamageBuffTypeTb = new List<int>();
		switch((int)battleType)
		{
		case 2:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnOneVsAllBuffTypeTb;
			break;
		case 3:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnOneVsOneBuffTypeTb;
			break;
		case 4:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOn5Vs5TowerBuffTypeTb;
			break;
		case 5:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnStrongHoleBuffTypeTb;
			break;
		case 6:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnCarryFlagBuffTypeTb;
			break;
		case 7:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageDestroyBuffTypeTb;
			break;
		case 9:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnOreCarBuffTypeTb;
			break;
		case 20:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageOnEscapeBuffTypeTb;
			break;
		}
		
		GetBuffsEffectPerAndNum(subDamageBuffTypeTb, out subDamagePer, out subDamageNum);
	}

	/// <summary>
	/// Hero types 1 to 4 map to tables. Other values give zeros.
	/// </summary>
	public void GetSubDamageFromHeroType(int heroType, out float subDamagePer, out float subDamageNum)
	{
		List<int> subDamageBuffTypeTb = new List<int>();
		switch(heroType)
		{
		case 1:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromHarmTypeBuffTypeTb;
			break;
		case 2:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromRecoveryTypeBuffTypeTb;
			break;
		case 3:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromTankTypeBuffTypeTb;
			break;
		case 4:
			subDamageBuffTypeTb = CommonSkillFactory.SubDamageFromControlTypeBuffTypeTb;
			break;
		}
		
		GetBuffsEffectPerAndNum(subDamageBuffTypeTb, out subDamagePer, out subDamageNum);
	}

	public void GetCounteractEnemySubDamage(out float counteractPer,out float counteractNum)
	{
		GetBuffsEffectPerAndNum(CommonSkillFactory.CounteractEnemySubDamageBuffTypeTb, out counteractPer, out counteractNum);
	}

    /// <summary>
    /// Calling this changes state. Each matching buff contributes its Effect only while CurVal is
    /// at or below zero, and CurVal is then set to 0.5. That buff adds nothing to later calls until
    /// its CurVal drops to zero or below again.
    /// </summary>
    public float GetExistVoidDeadProbability(out bool bHeroAwakeBuff)
    {
        float restoreRatio = 0f;
        bHeroAwakeBuff = false;
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.VoidDeadProbabilityBuffTypeTb.Contains(tempBuff.Key))
            {
                if (tempBuff.Value.CurVal <= 0f)
                {
                    restoreRatio += tempBuff.Value.Effect;
                    // Setting CurVal to 0.5 is what keeps this buff from adding to the next call.
                    tempBuff.Value.CurVal = 0.5f;
                }
            }
        }

        foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
        {
            if (CommonSkillFactory.VoidDeadProbabilityBuffTypeTb.Contains(tempBeBuff.Key))
            {
                if (tempBeBuff.Value.CurVal <= 0f)
                {
                    restoreRatio += tempBeBuff.Value.Effect;
                    tempBeBuff.Value.CurVal = 0.5f;
                    if (tempBeBuff.Key >= CommonSkillFactory.HeroAwakeBuffStartId && tempBeBuff.Key <= CommonSkillFactory.HeroAwakeBuffEndId)
                    {
                        bHeroAwakeBuff = true;
                    }
                }
            }    
        }

        return restoreRatio;
    }

    /// <summary>
    /// Unlike the death chance, this sum has no CurVal gate, so every call returns the full total
    /// from both maps.
    /// </summary>
    public float GetExistBreanHuDunProbabilityByAtk(out bool bHeroAwakeBuff)
    {
        float restoreRatio = 0f;
        bHeroAwakeBuff = false;
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (CommonSkillFactory.BreakHuDunProbabilityByAtkBuffTypeTb.Contains(tempBuff.Key))
            {
                restoreRatio += tempBuff.Value.Effect;
            }
        }

        foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
        {
            if (CommonSkillFactory.BreakHuDunProbabilityByAtkBuffTypeTb.Contains(tempBeBuff.Key))
            {
                restoreRatio += tempBeBuff.Value.Effect;
                if (tempBeBuff.Key >= CommonSkillFactory.HeroAwakeBuffStartId && tempBeBuff.Key <= CommonSkillFactory.HeroAwakeBuffEndId)
                {
                    bHeroAwakeBuff = true;
                }
            }
        }

        return restoreRatio;
    }

    /// <summary>
    /// Percentage and flat totals of the recovery-reduction buffs, computed as in
    /// GetBuffsEffectPerAndNum.
    /// </summary>
    public void GetSubRecoveryEffectByAtk(out float subRecoveryEffectPer, out float subRecoveryEffectNum)
    {
        GetBuffsEffectPerAndNum(CommonSkillFactory.SubRecoveryEffectByAtkBuffTypeTb, out subRecoveryEffectPer, out subRecoveryEffectNum);
    }

    public void GetAddRecoveryEffect(out float addRecoveryEffectPer, out float addRecoveryEffectNum)
    {
        GetBuffsEffectPerAndNum(CommonSkillFactory.AddRecoveryEffectBuffTypeTb, out addRecoveryEffectPer, out addRecoveryEffectNum);
    }


    /// <summary>
    /// Adds up Effect values from buffs and beBuffs whose type is in buffTypeArr, split by
    /// EffectType. For example, a buff with Effect 0.1 and type 1 plus a beBuff with Effect 50 and
    /// type 2 give effectPer 0.1 and effectNum 50. An empty list gives zeros.
    /// </summary>
    public void GetBuffsEffectPerAndNum(List<int> buffTypeArr, out float effectPer, out float effectNum)
    {
        effectPer = 0f;
        effectNum = 0f;
        foreach (KeyValuePair<int, BuffBase> tempBuff in buffs)
        {
            if (buffTypeArr.Contains(tempBuff.Key))
            {
                // EffectType 1 adds to the percentage total and 2 to the flat total. Any other
                // EffectType is skipped.
                switch ((int)tempBuff.Value.EffectType)
                {
                    case 1:
                        effectPer += tempBuff.Value.Effect;
                        break;
                    case 2:
                        effectNum += tempBuff.Value.Effect;
                        break;
                }
            }
            
        }
        foreach (KeyValuePair<int, BuffBase> tempBeBuff in beBuffs)
        {
            if (buffTypeArr.Contains(tempBeBuff.Key))
            {
                switch ((int)tempBeBuff.Value.EffectType)
                {
                    case 1:
                        effectPer += tempBeBuff.Value.Effect;
                        break;
                    case 2:
                        effectNum += tempBeBuff.Value.Effect;
                        break;
                }
            }
            
        }
    }
}
