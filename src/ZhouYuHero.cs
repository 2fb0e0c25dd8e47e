/*
 * A hero controller with its own death handling. When it dies it hands off to a spirit form built
 * by ZhouYuSkillFactory, and it can then be steered through setDeadMoving if
 * ZhouYuCanControlWhenDead is set. Moving, jumping or down-jumping successfully ends buff 118708.
 * Gravity changes are ignored while ZhouYuSpritState is true.
 */
using UnityEngine;
using System.Collections.Generic;


public class ZhouYuHero : HeroController
{

    public ZhouYuHero()
    {
    }

    public override void setGravitySacel(float myGravityScale)
    {
        // While in the spirit state, gravity requests are dropped, so the scale set by the spirit
        // logic is kept.
        if (ZhouYuSpritState)
        {
            return;
        }
        base.setGravitySacel(myGravityScale);
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat ZhouYuFlyBallXOffsetDis;
    public int ZhouYuHunDunEndFuncId;
    public ObjectController ZhouYuDeadSpritObjCtrl;
    public bool ZhouYuSpritUnderContrlX = false;
    public bool ZhouYuSpritUnderContrlY = false;
    public KillInfo ZhouYuKillInfo;
    public List<GameObject> ZhouYuNormalAtkEffectArr;
    public bool ZhouYuCanControlWhenDead;
    public float ZhouYuDeadSpeed;
    public float ZhouYuDeadDetalSpeed;

    public bool ZhouYuSpritState;

    public override bool setMoving(bool b, int mDir = 0)
    {
        if(base.setMoving(b,mDir))
        {
            // Buff 118708 is ended only when movement starts and the base call succeeded. Stopping
            // leaves it in place; Jump and downJump below follow the same rule.
            if (b && buffManager.getBuffBase(118708) != null)
            {
                buffManager.endBuffByType(118708);
            }
            return true;
        }
        return false;
    }

    public override bool Jump()
    {
        if (base.Jump())
        {
            if (buffManager.getBuffBase(118708) != null)
            {
                buffManager.endBuffByType(118708);
            }
            return true;
        }
        return false;
    }

    public override bool downJump()
    {
        if (base.downJump())
        {
            if (buffManager.getBuffBase(118708) != null)
            {
                buffManager.endBuffByType(118708);
            }
            return true;
        }
        return false;
    }


    public override void dead(int dir = 0)
    {
        if (aiModel)
        {
            ai.onHeroDead();
        }
        // The spirit is created before the component is disabled and the body masks are changed.
        ZhouYuSkillFactory.createZhouYuDeadSprit(this);

        keepAnimation = false;
        this.enabled = false;

        gunCtrl.enabled = false;
        boneRotate = 0;
        onHeroDead();
        // Shape 0 switches to deadMaskBit and shape 1 stops colliding. ReCheck is then set on the
        // body.
        mBody.Shapes[0].MaskBit = deadMaskBit;
        mBody.Shapes[1].MaskBit = 0;
        mBody.ReCheck = true;
        setMoving(false);

        if (fuhuoHero)
        {
            jiGuanFail();
        }
        // In escape battles, team 1 counts deaths. At maxDeadTimes, auto-revive is turned off and
        // the rescue indicators are shown.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && teamId == 1)
        {
            deadTimes++;
            if (deadTimes >= maxDeadTimes)
            {
                autoRevive = false;
                if (saveQuan)
                    saveQuan.SetActive(true);
                if (helpMe)
                    helpMe.SetActive(true);
            }
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDead, this));
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.RANK_BATTLE || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.DESTROY || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR)
        {
            // The death scores a point for the other side: a team 1 death adds to side 2, and any
            // other team adds to side 1.
            if (TeamId == 1)
                SingtonMgr.gameManager.addScore(2, 1);  //add score
            else
                SingtonMgr.gameManager.addScore(1, 1);
        }
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK && heroType == 1)
        {
            deadTimes++;
            // From the fourth death onward, each death adds 2 s to deadTimeDown, capped at 10. For
            // example, 9 becomes 11 and is clamped to 10.
            if (deadTimes >= 4)
            {
                deadTimeDown = deadTimeDown + 2.0f;
                deadTimeDown = Mathf.Min(deadTimeDown, 10);
            }
        }
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
            SingtonMgr.gameManager.checkGameState();

        SingtonMgr.gameManager.battleReport.addReport(uid, "Dead : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
    }

    /// <summary>
    /// 死亡后是否可以自己操控,并制定每秒速度
    /// </summary>
    public override bool setDeadMoving(bool b, int mDir)
    {
        // Returns false and leaves velocity unchanged unless dead control is allowed.
        if (!ZhouYuCanControlWhenDead) return false;
        Vector2 velocity = mBody.Velocity;
        if (!b)
        {
            // Directions ±1 are horizontal and ±2 are vertical. Releasing a key zeroes only its
            // own axis. For example, holding right then up gives (speed, speed); releasing right
            // then gives (0, speed).
            switch (mDir)
            {
                case -1:
                case 1:
                    velocity.x = 0;
                    break;
                case -2:
                case 2:
                    velocity.y = 0;
                    break;
            }
        }
        else
        {
            switch (mDir)
            {
                case 1:
                    velocity.x = ZhouYuDeadSpeed;
                    setDirection(1);
                    break;
                case -1:
                    velocity.x = -ZhouYuDeadSpeed;
                    setDirection(-1);
                    break;
                case 2:
                    velocity.y = ZhouYuDeadSpeed;
                    break;
                case -2:
                    velocity.y = -ZhouYuDeadSpeed;
                    break;
            }
        }
        setVelocity(velocity);
        return true;
    }
}
