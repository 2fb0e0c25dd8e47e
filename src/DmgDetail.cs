/*
 * Holds one floating damage or heal number to show for a hit: the two uids involved, the display
 * type from EDetailType, the amount and optional text. The constructor sets only these. pos starts
 * at zero, delayHideAfterShow at 0 and needShow at false until callers change them.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using protocol;

public class DmgDetail {

    /// <summary>
    /// Types as BattleDamageItemVo shows them: 1 hit, 2 crit, 3 heal (+), 4 skill hit (purple -),
    /// 5 miss, 6 immune, 7 the text of ShowStr, 8 hp added, 9 shield added.
    /// </summary>
    public static class EDetailType {
        public const int DefensorNormal = 1;
        public const int DefensorCrit = 2;
        public const int AttacherCure = 3;
        public const int DefensorCure = 4;
        public const int DefensorMiss = 5;
        public const int DefensorImmunity = 6;
        public const int AttacherWarn = 7;
        public const int DefensorAddHp = 8;
        public const int DefensorAddMp = 9;
    }

    /// <summary>
    /// These are aliases onto EDetailType values: CURE is 3, SKILL is 4 (the skill hit, despite the
    /// DefensorCure name) and TipMove is 7.
    /// </summary>
    public static class DmgType {
        public const int CURE = EDetailType.AttacherCure;
        public const int SKILL = EDetailType.DefensorCure;
        public const int TipMove = EDetailType.AttacherWarn;
    }

    private string dmgUid;
    private string bDmgUid;
    private int type;
    private float damage;
    private string showStr;
    /// <summary>
    /// needShow is public and never set by the constructor, so it stays false unless a caller sets
    /// it.
    /// </summary>
    public bool needShow;
    private Vector3 pos = Vector3.zero;
    private float delayHideAfterShow;

    public DmgDetail(string dmgUid, string bDmgUid, int type, float damage,string showStr_="") {
        this.dmgUid = dmgUid;
        this.bDmgUid = bDmgUid;
        // Type and damage are stored through their properties, which have plain setters with no
        // checks.
        this.Type = type;
        this.Value = damage;
        // showStr defaults to empty, so number-only entries pass just four arguments.
        this.showStr = showStr_;
    }

    public string DmgUid {
        get {
            return dmgUid;
        }

        set {
            dmgUid = value;
        }
    }

    public string BDmgUid {
        get {
            return bDmgUid;
        }

        set {
            bDmgUid = value;
        }
    }

    public Vector3 Pos {
        get {
            return pos;
        }

        set {
            pos = value;
        }
    }

    public int Type {
        get {
            return type;
        }

        set {
            type = value;
        }
    }

    public float Value {
        get {
            return damage;
        }

        set {
            this.damage = value;
        }
    }

    public string ShowStr {
        get {
            return showStr;
        }

        set {
            showStr = value;
        }
    }

    public float DelayHideAfterShow {
        get {
            return delayHideAfterShow;
        }

        set {
            delayHideAfterShow = value;
        }
    }
}
