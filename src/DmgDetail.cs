using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using protocol;

/// <summary>
/// Record of one damage event: the dealer's uid, the target's uid, the type, the amount and
/// optional display text.
/// </summary>
public class DmgDetail {

    private string dmgUid;
    private string bDmgUid;
    private int type;
    private float damage;
    private string showStr;
    /// <summary>
    /// needShow, pos and delayHideAfterShow are left for callers to set; the constructor does not
    /// set them.
    /// </summary>
    public bool needShow;
    private Vector3 pos = Vector3.zero;
    private float delayHideAfterShow;

    public DmgDetail(string dmgUid, string bDmgUid, int type, float damage,string showStr_="") {
        this.dmgUid = dmgUid;
        this.bDmgUid = bDmgUid;
        this.Type = type;
        this.Value = damage;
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
