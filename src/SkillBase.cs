/*
 * Holds one skill's table row from a SkillBaseVo: id, type, subtype, name, description, full
 * cooldown and two buff ids. It also keeps a running cooldown, CdTime. Numeric values sit in the
 * anti-cheat library's obscured types. Unlike the medal version, RCdTime can be reassigned after
 * construction.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillBase
{
	private ObscuredInt id;
	private ObscuredInt type;
	private string name;
	private ObscuredInt subType;
	private ObscuredFloat rCdTime;
	private ObscuredFloat cdTime;
	//技能buff1&2
	private ObscuredInt buff1;
	private ObscuredInt buff2;

	private string desc;
	

	public SkillBase(SkillBaseVo data)
    {
		this.id = data.Id;
		this.type = data.Type;
		this.name = data.Name;
		this.subType = data.SubType;
		this.rCdTime = data.CdTime;
		// The running cooldown starts at 0 whatever the table gives. The table's CdTime goes only
		// into rCdTime, so the two values stay separate.
		this.cdTime = 0;
		this.buff1 = data.Buff1;
		this.buff2 = data.Buff2;
		this.desc = data.Describe;
    }

	public ObscuredInt Id {
		get {
			return this.id;
		}
	}

	public ObscuredInt Type {
		get {
			return this.type;
		}
	}

	public string Name {
		get {
			return this.name;
		}
	}

	public ObscuredInt SubType {
		get {
			return this.subType;
		}
	}

	public ObscuredFloat RCdTime {
		get {
			return this.rCdTime;
		}
		set {
			this.rCdTime = value;
		}
	}

	public ObscuredFloat CdTime {
		get {
			return this.cdTime;
		}
		set {
			this.cdTime = value;
		}
	}

	public ObscuredInt Buff1 {
		get {
			return this.buff1;
		}
	}

	public ObscuredInt Buff2 {
		get {
			return this.buff2;
		}
	}

	public string Desc {
		get {
			return this.desc;
		}
	}
}
