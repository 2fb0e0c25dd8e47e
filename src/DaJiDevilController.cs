/*
 * Spawns a devil sprite on a hero for a DaJiHero owner, hits that hero for a fixed amount on each
 * allowed attack, and tears itself down through disappear or dead. The constructor links the
 * controller both ways, into owner.ownDevilArr and attachHero.attachDevilController, and raises
 * the owner's nDajiNormalAtkAddCnt. Both teardown methods undo those links and lower the count.
 * mUpdate must be called each frame to run down the start delay and the cooldown that gate attack.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Spine.Unity;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class DaJiDevilController
{
    GameObject skeletonPrefab;
    SkeletonAnimation skeletonAnimation;
    DaJiHero owner;
    HeroBase attachHero;
    float damageNum;
    float attackInterval;
    float attackStarTime;
    bool alive = true;

    public DaJiDevilController(DaJiHero owner_,HeroBase attachHero_){
        owner = owner_;
        attachHero = attachHero_;
        // initSpine reads owner.SkinId and attachHero.rotateNode, so both fields must already be
        // assigned.
        initSpine();
        // Damage is fixed at creation. The hero's three damage attributes are cast to int, summed,
        // scaled by one table percentage and floored, then scaled by a second percentage: a sum of
        // 200 with 50 and 120 gives floor(100) * 1.2 = 120.
        damageNum = (float)BaseData.SubBuffBaseMap[189][118905].Effect / 100f * Mathf.Floor(((int)attachHero.getAttrManager().ApDamage + (int)attachHero.getAttrManager().AdDamage + (int)attachHero.getAttrManager().Damage) * ((float)BaseData.SubBuffBaseMap[189][118904].Effect / 100f));
        
        // The count of active devils is capped at 2 here; disappear and dead lower it again, but
        // never below 0.
        owner.nDajiNormalAtkAddCnt = Math.Min(2, owner.nDajiNormalAtkAddCnt + 1);
        // Half a second must pass before the first attack is allowed.
        attackStarTime = 0.5f;
        owner.ownDevilArr.Add(this);
        attachHero.attachDevilController = this;
    }
    public DaJiHero Owner
    {
        get { return owner; }
    }

    public HeroBase AttachHero
    {
        get { return attachHero; }
    }

    public void initSpine(){
        int petId = Utils.getHeroPetId(owner.SkinId);
        string resStr = "skeleton"+petId;
        GameObject prefab = View.ui.getSpineAsset(resStr,petId);
        skeletonPrefab = GameObject.Instantiate(prefab,new Vector3(0f,0f,0f),Quaternion.Euler(new Vector3(0,0f,0f)));
        // Parenting to the hero's rotateNode makes the sprite follow the hero at a fixed local
        // offset.
        skeletonPrefab.transform.parent = attachHero.rotateNode;
        skeletonPrefab.transform.localPosition = new Vector3(-0.7f,0.6f,0);
        skeletonPrefab.transform.localScale = prefab.transform.lossyScale;
        skeletonAnimation = skeletonPrefab.GetComponent<SkeletonAnimation>();
        // Track 0 loops the idle pose, and track 1 carries the one-shot animations (show, attack,
        // disappear, death) layered over it.
        skeletonAnimation.state.SetAnimation(0,"generalidle",true);
        skeletonAnimation.state.SetAnimation(1,"show",false);
    }

    public void mUpdate(float deltTime){
        if(alive){
            // Both timers stop counting once the devil is no longer alive.
            if(attackInterval > 0f){
                attackInterval -= deltTime;
            }

            if(attackStarTime > 0f){
                attackStarTime -= deltTime;
            }
        }
        
    }

    public void attack(){
        // An attack happens only when both timers have run out and the attached hero still exists
        // and is alive; otherwise the call does nothing.
        if(alive && (attackInterval <= 0f) && (attackStarTime <= 0f) && attachHero != null && attachHero.Alive){
            skeletonAnimation.state.SetAnimation(1,"attack",false);

            // A throwaway GameObject carries an AttackController, so getHurt receives both the
            // damage and the owner; the object is destroyed right after.
            GameObject obj = new GameObject();
            AttackController atkController = obj.AddComponent<AttackController>();
            atkController.Damage = (ObscuredFloat)damageNum;
            atkController.Owner = owner;
            attachHero.getHurt(atkController,1);
            GameObject.Destroy(obj);
            
            AudioUtil.PlayAudioByDis(owner,View.ui.getAudioClip(HeroConfig.SoundResDic[81][4]));
            // This sets a 0.3 second cooldown between hits.
            attackInterval = 0.3f;
        }
    }

    public void disappear(){
        alive = false;
        skeletonAnimation.state.SetAnimation(1,"disapper",false);
        owner.ownDevilArr.Remove(this);
        attachHero.attachDevilController = null;
        owner.nDajiNormalAtkAddCnt = Math.Max(0,owner.nDajiNormalAtkAddCnt - 1);
        
        // Destruction waits 0.2 seconds on the shared scheduler and runs once, so the one-shot
        // animation can begin before the object is removed.
        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.2f,delegate(){
            GameObject.Destroy(skeletonPrefab);
        },1);

    }

    public void dead(){
        alive = false;
        skeletonAnimation.state.SetAnimation(1,"death",false);
        owner.ownDevilArr.Remove(this);
        attachHero.attachDevilController = null;
        owner.nDajiNormalAtkAddCnt = Math.Max(0,owner.nDajiNormalAtkAddCnt - 1);
        
        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.2f,delegate(){
            GameObject.Destroy(skeletonPrefab);
        },1);
        AudioUtil.PlayAudioByDis(owner,View.ui.getAudioClip(HeroConfig.SoundResDic[81][5]));
    }
}
