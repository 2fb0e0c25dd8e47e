/*
 * Holds fixed lookup data: integer ids mapped to bullet, hit-effect and sound resource name
 * strings, action keys mapped to animation clip names, and short integer id lists. The static
 * constructor fills every collection once, before the first read of any static field, so every
 * caller sees complete tables. Bullet and effect tables share one id space, so a single id usually
 * gives both a bullet name and an effect name. Sound names sit one level deeper, keyed first by a
 * group number and then by a small slot number. The integer constants are compile-time values and
 * do not depend on the tables. No code in this class changes the collections after the constructor
 * returns.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A static class has no instances. All its state lives in public static fields that any code can
/// read or replace, so an edit to one of these tables applies to the whole process.
/// </summary>
public static class HeroConfig
{
    //skin ids the skills check by name (HERO_SKIN_n_ID is skin n)
    public const int HERO_SKIN_51_ID = 51;
    /// <summary>
    /// These are const fields, so the compiler copies their values into every place that reads
    /// them. Reading them does not run the static constructor. Changing a value means rebuilding
    /// every assembly that reads it, or that assembly keeps the old number.
    /// </summary>
    public const int HERO_SKIN_77_ID = 77;
    public const int HERO_SKIN_144_ID = 144;
    public const int HERO_SKIN_168_ID = 168;
    public const int HERO_SKIN_225_ID = 225;

    /// <summary>
    /// Maps a bullet id to a resource name string. Several ids share one name; for example ids 1
    /// and 5 both give "bullet_jjq", so a name alone does not identify its id. Reading an id that
    /// was never added through the indexer throws KeyNotFoundException. Use TryGetValue where an id
    /// may be absent.
    /// </summary>
    public static Dictionary<int, string> BulletResDic = new Dictionary<int, string>(); 

    /// <summary>
    /// Uses the same id space as BulletResDic: id 11 gives "bullet_li" there and "baozha_li" here.
    /// Not every bullet id has an effect entry. Ids 99, 101, 110, 111 and 113 are added only to
    /// BulletResDic, so an effect lookup for them must handle a missing key.
    /// </summary>
    public static Dictionary<int, string> EffectResDic = new Dictionary<int, string>();

    /// <summary>
    /// A two-level map. The outer key picks a group and the inner key picks a slot counted from 1;
    /// for example SoundResDic[3][2] returns "sound_jn_lmzd". Slots are not always contiguous:
    /// group 4 holds slots 1 and 3, and group 21 holds 1, 3 and 4. Both indexers throw on a missing
    /// key, so each level needs its own check.
    /// </summary>
    public static Dictionary<int, Dictionary<int, string>> SoundResDic = new Dictionary<int, Dictionary<int, string>>();

    /// <summary>
    /// Maps a logical action key such as "idleAni" to a clip name. animas1 and animas2 hold the
    /// same 15 keys, so a caller can swap one map for the other without changing the keys it uses.
    /// </summary>
    public static Dictionary<string, string> animas1 = new Dictionary<string, string>();
    /// <summary>
    /// The two maps are filled separately, line by line. A key added to one but not the other would
    /// resolve in one clip set and throw KeyNotFoundException through the indexer in the other.
    /// </summary>
    public static Dictionary<string, string> animas2 = new Dictionary<string, string>();
    /// <summary>
    /// Unlike the other three maps, this one has no "attackAni" key. It has "attackAni1",
    /// "attackAni2" and "attackAni3" instead, for 17 entries in all. Code that asks this map for
    /// "attackAni" through the indexer throws, while the same key succeeds in animas1, animas2 and
    /// gouAnimas.
    /// </summary>
    public static Dictionary<string, string> monsterAnimas = new Dictionary<string, string>();
    /// <summary>
    /// Has the same 15 keys as animas1 and the same clip for every key except shootAni.
    /// </summary>
    public static Dictionary<string, string> gouAnimas = new Dictionary<string, string>();
    //资源中是否需要额外加载骨骼和图集

    public static List<int> specialRes = new List<int>();
    /// <summary>
    /// The id lists are List&lt;int&gt;. Contains walks the whole list and ignores insertion order,
    /// so the unsorted order of bossRes (7, 33, 34, 52, 25, 38) does not change membership results.
    /// </summary>
    public static List<int> bossRes = new List<int>();
    /// <summary>
    /// Ends up holding 84, 89, 141, 157 and 2005. Each of these numbers is also a key in both
    /// BulletResDic and EffectResDic.
    /// </summary>
    public static List<int> plunderRes = new List<int>();
    /// <summary>
    /// The three skeleton lists use separate number ranges: 1001–1002 here, 2001–2005 plus 4001 in
    /// monsterSkeleton, and 10001 in oreSkeleton. The value 2005 also appears in BulletResDic,
    /// EffectResDic and plunderRes, so a number's role depends on which collection checks it.
    /// </summary>
    public static List<int> specialSkeleton = new List<int>();
    public static List<int> oreSkeleton = new List<int>();

    public static List<int> monsterSkeleton = new List<int>();

    /// <summary>
    /// Runs once, after the field initializers above have created the empty collections, and before
    /// any static field is first read. Dictionary.Add throws ArgumentException when the key is
    /// already present. Any throw here aborts type initialization, and every later access to these
    /// fields then throws TypeInitializationException. Before adding an id, search the whole body
    /// for it, not only the nearby group.
    /// </summary>
    static HeroConfig()
    {
        // Keys are the action names shared by all four animation maps. The key "jumpGround" has no
        // "Ani" suffix in any map, so lookups must use that exact spelling.
        animas1.Add("idleAni", "generalidle");
        animas1.Add("walkAni", "walk");
        animas1.Add("runAni", "run");
        animas1.Add("backWalkAni", "backwalk");
        animas1.Add("hitAni", "gethit");
        animas1.Add("deathAni", "death");
        animas1.Add("shootAni", "rifleshoot");
        animas1.Add("preJumpAni", "jump1");
        // The four jump keys map to jump1, jump5, jump3 and jump4. The digits do not follow the
        // order of the keys, so each mapping has to be read entry by entry.
        animas1.Add("jumpAni", "jump5");
        animas1.Add("preJumpGroundAni", "jump3");
        animas1.Add("jumpGround", "jump4");
        animas1.Add("attackAni", "attack");
        animas1.Add("sldAni", "rifleshoot1");
        animas1.Add("skillAni", "rifleshoot2");
        animas1.Add("clipAni", "rifleclip");

        // Each value is the animas1 value for the same key with "_1" appended. For example,
        // deathAni gives "death_1" here and "death" in animas1.
        animas2.Add("idleAni", "generalidle_1");
        animas2.Add("walkAni", "walk_1");
        animas2.Add("runAni", "run_1");
        animas2.Add("backWalkAni", "backwalk_1");
        animas2.Add("hitAni", "gethit_1");
        animas2.Add("deathAni", "death_1");
        animas2.Add("shootAni", "rifleshoot_1");
        animas2.Add("preJumpAni", "jump1_1");
        animas2.Add("jumpAni", "jump5_1");
        animas2.Add("preJumpGroundAni", "jump3_1");
        animas2.Add("jumpGround", "jump4_1");
        animas2.Add("attackAni", "attack_1");
        animas2.Add("sldAni", "rifleshoot1_1");
        animas2.Add("skillAni", "rifleshoot2_1");
        animas2.Add("clipAni", "rifleclip_1");

        monsterAnimas.Add("idleAni", "generalidle");
        monsterAnimas.Add("walkAni", "walk");
        // runAni and backWalkAni both give "walk", the same clip as walkAni, so these three keys
        // play one clip from this map.
        monsterAnimas.Add("runAni", "walk");
        monsterAnimas.Add("backWalkAni", "walk");
        monsterAnimas.Add("hitAni", "gethit");
        monsterAnimas.Add("deathAni", "death");
        monsterAnimas.Add("shootAni", "rifleshoot");
        monsterAnimas.Add("preJumpAni", "jump1");
        monsterAnimas.Add("jumpAni", "jump5");
        monsterAnimas.Add("preJumpGroundAni", "jump3");
        monsterAnimas.Add("jumpGround", "jump4");
        // The key "attackAni" followed by the digit 2 gives "attack2". Only the digits 1 to 3
        // exist as suffixes; any other suffix, or none, is absent from this map.
        monsterAnimas.Add("attackAni1", "attack1");
        monsterAnimas.Add("attackAni2", "attack2");
        monsterAnimas.Add("attackAni3", "attack3");
        monsterAnimas.Add("sldAni", "rifleshoot1");
        monsterAnimas.Add("skillAni", "rifleshoot2");
        monsterAnimas.Add("clipAni", "rifleclip");

        //狗的动作也有名字改动
        gouAnimas.Add("idleAni", "generalidle");
        gouAnimas.Add("walkAni", "walk");
        gouAnimas.Add("runAni", "run");
        gouAnimas.Add("backWalkAni", "backwalk");
        gouAnimas.Add("hitAni", "gethit");
        gouAnimas.Add("deathAni", "death");
        // This is the one entry that differs from animas1: shootAni gives "attack2" here instead
        // of "rifleshoot".
        gouAnimas.Add("shootAni", "attack2");
        gouAnimas.Add("preJumpAni", "jump1");
        gouAnimas.Add("jumpAni", "jump5");
        gouAnimas.Add("preJumpGroundAni", "jump3");
        gouAnimas.Add("jumpGround", "jump4");
        gouAnimas.Add("attackAni", "attack");
        gouAnimas.Add("sldAni", "rifleshoot1");
        gouAnimas.Add("skillAni", "rifleshoot2");
        gouAnimas.Add("clipAni", "rifleclip");


        //子弹资源
  
        BulletResDic.Add(1, "bullet_jjq");
        // Bullet ids appear in ascending runs with gaps. Ids such as 2, 3, 6, 7 and 9 are added
        // further down in grouped blocks, so the numeric order of this section does not reflect
        // the full key set.
        BulletResDic.Add(4, "bullet_hjt");
        // Id 5 shares both its bullet name and its effect name ("baozha3") with id 1, so the two
        // ids resolve identically in both tables.
        BulletResDic.Add(5, "bullet_jjq");
        BulletResDic.Add(8, "bullet_hjt");
        BulletResDic.Add(10, "bullet_sq");
        BulletResDic.Add(11, "bullet_li");
        BulletResDic.Add(12, "bullet_jian");

        BulletResDic.Add(14, "bullet_li");
        BulletResDic.Add(15, "bullet_sq");
        BulletResDic.Add(16, "bullet_skzs");

        BulletResDic.Add(21, "bullet_bdzj");
        BulletResDic.Add(22, "bullet_jxl");
        BulletResDic.Add(23, "bullet_jxl");
        
        BulletResDic.Add(24, "bullet_hs");
        BulletResDic.Add(32, "bullet_hs_32");
        BulletResDic.Add(33, "bullet_qjs");
        BulletResDic.Add(38, "bullet_qjs");
        BulletResDic.Add(39, "bullet_qjs2");
        BulletResDic.Add(40, "bullet_jxl");
        BulletResDic.Add(43, "bullet_jjq_43");
        BulletResDic.Add(45, "bullet_jdl");
        BulletResDic.Add(46, "bullet_jdl2");
        BulletResDic.Add(50, "bullet_xm");
        BulletResDic.Add(52, "bullet_zn_52");
        BulletResDic.Add(54, "bullet_xm");
        BulletResDic.Add(57, "bullet_hjt_57");  
        BulletResDic.Add(58, "bullet_jian");
        BulletResDic.Add(59, "bullet_xm2");


        BulletResDic.Add(60, "bullet_ln");
        BulletResDic.Add(61, "bullet_ln");
        BulletResDic.Add(63, "bullet_lj_63");
        BulletResDic.Add(64, "bullet_lj_63");
        BulletResDic.Add(65, "bullet_sq_65");

        BulletResDic.Add(68, "bullet_ln_68");
        BulletResDic.Add(69, "bullet_lj_69");

        BulletResDic.Add(72, "bullet_bdzj_72");
        BulletResDic.Add(79, "bullet_jikai_79");
        BulletResDic.Add(80, "bullet_jikai_79");
        BulletResDic.Add(82, "bullet_ln_82");
        BulletResDic.Add(83, "bullet_jikai_83");
        BulletResDic.Add(88, "bullet_yj_88");
        BulletResDic.Add(89, "bullet_li_89");
        BulletResDic.Add(91, "bullet_xcs_91");

        BulletResDic.Add(93, "bullet_yj_93");
        BulletResDic.Add(94, "bullet_xcs_94");
        BulletResDic.Add(95, "bullet_hd_95");
        BulletResDic.Add(96, "bullet_hd_95");

        // Ids 98, 99 and 101 share "bullet_dl", but only 98 gets an EffectResDic entry later.
        BulletResDic.Add(98, "bullet_dl");
        BulletResDic.Add(99, "bullet_dl");
        BulletResDic.Add(101, "bullet_dl");

        // Id 100 is added after 101. Dictionary lookups do not depend on insertion order.
        BulletResDic.Add(100, "bullet_hd_100");



        BulletResDic.Add(105, "bullet_skzs_105");
        BulletResDic.Add(106, "bullet_zgl_106");
        BulletResDic.Add(107, "bullet_zgl_106");
        BulletResDic.Add(108, "bullet_jxl_108");
        BulletResDic.Add(109, "bullet_zgl_109");




        BulletResDic.Add(114, "bullet_bq_114");
        BulletResDic.Add(115, "bullet_bq_114");
        BulletResDic.Add(116, "bullet_bq_116");


        BulletResDic.Add(117, "bullet_tj");

        BulletResDic.Add(119, "bullet_tj");
        BulletResDic.Add(120, "bullet_lxb_120");

        BulletResDic.Add(124, "bullet_yj_124");
        BulletResDic.Add(125, "bullet_lxb_125");
        BulletResDic.Add(128, "bullet_xcs_128");

        BulletResDic.Add(131, "bullet_tanshen131");
        BulletResDic.Add(134, "bullet_tanshen134");
        BulletResDic.Add(135, "bullet_xhdd135");
        BulletResDic.Add(136, "bullet_xhdd136");

        BulletResDic.Add(139, "bullet_lqs139");
        BulletResDic.Add(140, "bullet_jxl_140");

        BulletResDic.Add(143, "bullet_qs143");
        BulletResDic.Add(144, "bullet_lqs144");
        BulletResDic.Add(145, "bullet_qs145");
        BulletResDic.Add(147, "bullet_jdl");

        BulletResDic.Add(156, "bullet_chuangzhang156");
        // Id 157 reuses the bullet name of id 124. In EffectResDic, ids 88, 93, 124 and 157 all
        // map to "baozha_gou_88".
        BulletResDic.Add(157, "bullet_yj_124");

        // Id 175 is added before 161 and 168. Only the final set of keys matters for lookups.
        BulletResDic.Add(175, "bullet_zhaoYun175");

        BulletResDic.Add(161, "bullet_xm_161");

        BulletResDic.Add(168, "bullet_lqs168");

        BulletResDic.Add(177, "bullet_bq_177");

        BulletResDic.Add(180, "bullet_lxb_180");
        BulletResDic.Add(181, "bullet_tj");

        BulletResDic.Add(183, "bullet_zhaoYun183");


        BulletResDic.Add(189, "bullet_zgl_189");


        // Id 194 maps to "bullet_qs191", while id 191 is added later with "bullet_shds191". The
        // number at the end of a resource name is not a reliable guide to the key that holds it.
        BulletResDic.Add(194, "bullet_qs191");

        BulletResDic.Add(195, "bullet_sniperGun195");

        BulletResDic.Add(196, "bullet_shikongZS196");

        BulletResDic.Add(197, "bullet_QJJ197");
        BulletResDic.Add(199, "bullet_bdzj199");

        // Id 2005 lies far outside the 1–243 range of the other bullet keys. Its effect,
        // "baozha_hlb", is shared with ids 20, 29, 53 and 208.
        BulletResDic.Add(2005, "bullet_js_fb");

        

        //爆炸资源
        EffectResDic.Add(1, "baozha3");

        // Values are separate string entries, so editing the text for one id changes only that id,
        // even when many ids hold the same text, such as "baozha3" or "baozha_ez".
        EffectResDic.Add(4, "baozha2");
        EffectResDic.Add(5, "baozha3");
        EffectResDic.Add(8, "baozha2");
        EffectResDic.Add(10, "baozha3");
        EffectResDic.Add(11, "baozha_li");

        EffectResDic.Add(12, "baozha3");
        EffectResDic.Add(14, "baozha_li");
        EffectResDic.Add(15, "baozha3");
        EffectResDic.Add(16, "baozha3");

        EffectResDic.Add(21, "baozha3");
        EffectResDic.Add(22, "baozha_jxl");
        EffectResDic.Add(23, "baozha_jxl");

        EffectResDic.Add(24, "baozha_hs"); 
        EffectResDic.Add(32, "baozha_hs_32");
        EffectResDic.Add(33, "baozha_ez");
        EffectResDic.Add(38, "baozha_ez");
        EffectResDic.Add(39, "baozha_ez");
        EffectResDic.Add(40, "baozha_jxl");
        // Id 43 uses "baozha_sdq42", the same effect name later given to id 42.
        EffectResDic.Add(43, "baozha_sdq42");
        EffectResDic.Add(45, "baozha_jxl");
        EffectResDic.Add(46, "baozha_jxl");
        EffectResDic.Add(50, "baozha_xm");
        EffectResDic.Add(52, "baozha_jxl");
        EffectResDic.Add(54, "baozha_xm");
        EffectResDic.Add(57, "baozha_hjt_57_1");  
        EffectResDic.Add(58, "baozha3");
        EffectResDic.Add(59, "baozha_xm2");

        EffectResDic.Add(60, "baozha_ln");
        EffectResDic.Add(61, "baozha_ln");
        EffectResDic.Add(63, "baozha_ez");
        EffectResDic.Add(64, "baozha_ez");
        // Some effect values begin with "bullet_", such as "bullet_baozha_sq_65" for id 65. A
        // value's prefix does not tell which of the two tables it came from.
        EffectResDic.Add(65, "bullet_baozha_sq_65");

        EffectResDic.Add(68, "baozha_ln");
        EffectResDic.Add(69, "baozha_ez");

        EffectResDic.Add(72, "baozha3");
        EffectResDic.Add(79, "baozha_ez");
        EffectResDic.Add(80, "baozha_ez");
        EffectResDic.Add(82, "baozha_ln");
        EffectResDic.Add(83, "baozha_ez");

        EffectResDic.Add(88, "baozha_gou_88");
        EffectResDic.Add(89, "effect_leidianj_89");
        EffectResDic.Add(91, "baozha_xcs_91");

        EffectResDic.Add(93, "baozha_gou_88");
        EffectResDic.Add(94, "baozha_xcs_94");
        EffectResDic.Add(95, "baozha_ez");
        EffectResDic.Add(96, "baozha_ez");

        EffectResDic.Add(98, "baozha_dl");
         // Ids 99 and 101 get no effect entry, so EffectResDic[99] or EffectResDic[101] through
         // the indexer throws KeyNotFoundException.
         EffectResDic.Add(100, "baozha_ez");





        EffectResDic.Add(105, "baozha3");
        EffectResDic.Add(106, "baozha_zgl_106");
        EffectResDic.Add(107, "baozha_zgl_106");
        EffectResDic.Add(108, "baozha_jxl_108");
        EffectResDic.Add(109, "baozha_zgl_109");



        EffectResDic.Add(114, "baozha_ez");
        EffectResDic.Add(115, "baozha_ez");
        EffectResDic.Add(116, "baozha_ez");

        EffectResDic.Add(117, "baozha_ez");

        EffectResDic.Add(119, "baozha_ez");

        EffectResDic.Add(120, "baozha3");

        EffectResDic.Add(124, "baozha_gou_88");
        EffectResDic.Add(125, "baozha3");

        EffectResDic.Add(128, "baozha_xcs_128");

        EffectResDic.Add(131, "baozha3");
        EffectResDic.Add(134, "baozha3");
        EffectResDic.Add(135, "baozha3");
        EffectResDic.Add(136, "baozha3");

        EffectResDic.Add(139, "baozha3");
        EffectResDic.Add(140, "baozha_jxl_140");

        EffectResDic.Add(143, "baozha3");
        EffectResDic.Add(144, "baozha3");
        EffectResDic.Add(145, "baozha3");
        EffectResDic.Add(147, "baozha_jxl");

        EffectResDic.Add(156, "baozha_ez");
        EffectResDic.Add(157, "baozha_gou_88");


        EffectResDic.Add(161, "baozha_xm_161");

        EffectResDic.Add(168, "baozha3");

        EffectResDic.Add(175, "baozha3");

        EffectResDic.Add(177, "baozha_ez");

        EffectResDic.Add(180, "baozha3");
        EffectResDic.Add(181, "baozha_ez");

        EffectResDic.Add(183, "baozha3");


        EffectResDic.Add(189, "baozha_zgl_189");

        EffectResDic.Add(194, "baozha3");

        EffectResDic.Add(195, "Effect_explore_sniperGun195");

        EffectResDic.Add(196, "baozha3");

        EffectResDic.Add(197, "baozha_ez");

        EffectResDic.Add(199, "baozha3");

        EffectResDic.Add(2005, "baozha_hlb");



        //子弹和爆炸特殊元素资源
        BulletResDic.Add(2, "bullet_zdbq");
        // From here on, the constructor works in blocks: some bullet ids, the effect ids for the
        // same bullets, then one nested sound dictionary stored under a group key. The group key
        // is a separate number. Bullets 2, 6, 92 and 210 sit next to sound group 2, but nothing in
        // this class links the two numbers, so the grouping is layout only.
        BulletResDic.Add(6, "bullet_zdbq");
        BulletResDic.Add(92, "bullet_zdbq_92");
        BulletResDic.Add(210, "bullet_zdbq_210");

        EffectResDic.Add(2, "baozha3");
        EffectResDic.Add(6, "baozha3");
        EffectResDic.Add(92, "baozha3");
        EffectResDic.Add(210, "baozha3");


        // Each block creates a new inner dictionary. Once SoundResDic.Add stores it, that object
        // is reached through its group key and the local variable is no longer used.
        Dictionary<int, string> SoulSoundResDic = new Dictionary<int, string>(); 
        SoulSoundResDic.Add(1, "sound_zdbq");
        SoulSoundResDic.Add(2, "sound_jn_lyzl");
        // SoundResDic.Add also throws on a repeated group key. Group keys are not added in numeric
        // order (2, 3, 5, 10 and so on, then 1, 4, 7 near the end), so check every earlier Add
        // before choosing a new group.
        SoundResDic.Add(2, SoulSoundResDic);

        //子弹和爆炸资源

        BulletResDic.Add(3, "bullet_sdq");
        BulletResDic.Add(7, "bullet_sdq");
        BulletResDic.Add(42, "bullet_sdq_42");


        BulletResDic.Add(205, "bullet_sdq205");

        EffectResDic.Add(3, "baozha3");
        EffectResDic.Add(7, "baozha3");
        // Id 42 gets the same effect name as id 43.
        EffectResDic.Add(42, "baozha_sdq42"); 
        EffectResDic.Add(205, "effect_hitExplore_sdq205");

        Dictionary<int, string> LightsoundResDic = new Dictionary<int, string>();
        LightsoundResDic.Add(1, "sound_sdq");
        LightsoundResDic.Add(2, "sound_jn_lmzd"); 
        SoundResDic.Add(3, LightsoundResDic);

        BulletResDic.Add(9, "bullet_fire");
        BulletResDic.Add(13, "bullet_fire");
        BulletResDic.Add(51, "bullet_fire");


        BulletResDic.Add(153, "bullet_fire");

        EffectResDic.Add(9, "baozha_huo");
        EffectResDic.Add(13, "baozha_huo");
        EffectResDic.Add(51, "baozha_huo");

        EffectResDic.Add(153, "baozha_huo");

        Dictionary<int, string> FireDragonsoundResDic = new Dictionary<int, string>();
        FireDragonsoundResDic.Add(1, "sound_huo");
        FireDragonsoundResDic.Add(2, "sound_jn_jsqp");
        // The string "sound_jn_jsqp" also appears in groups 30, 35 and 69. Each group is still its
        // own dictionary object, so changing one group's slots at runtime leaves the others
        // unchanged.
        SoundResDic.Add(5, FireDragonsoundResDic);

        BulletResDic.Add(17, "bullet_yuan");
        BulletResDic.Add(28, "bullet_yuan2");

        BulletResDic.Add(97, "bullet_yuan_97");

        BulletResDic.Add(201, "bullet_yuan201");

        EffectResDic.Add(17, "baozha_yuan2");
        EffectResDic.Add(28, "baozha_yuan2");
        EffectResDic.Add(97, "baozha_yuan_97");
        EffectResDic.Add(201, "baozha3");

        Dictionary<int, string> SoulFireSoundResDic = new Dictionary<int, string>();
        SoulFireSoundResDic.Add(1, "sound_lsfb");
        SoulFireSoundResDic.Add(2, "sound_jn_yfz");
        SoundResDic.Add(10, SoulFireSoundResDic);

        BulletResDic.Add(18, "bullet_wlzs");
        BulletResDic.Add(48, "bullet_wlzs_48");

        BulletResDic.Add(87, "bullet_wlzs_87");

        EffectResDic.Add(18, "baozha_wlzs");
        EffectResDic.Add(48, "baozha_wlzs_48");

        EffectResDic.Add(87, "baozha_wlzs_87");


        Dictionary<int, string> CloseSoundResDic = new Dictionary<int, string>();
        CloseSoundResDic.Add(1, "sound_lzq1");
        CloseSoundResDic.Add(2, "sound_jn_jszm1");
        SoundResDic.Add(11, CloseSoundResDic);

        // The effect for id 19 is added before its bullet. The order of Add calls within the body
        // makes no difference to the finished tables.
        EffectResDic.Add(19, "baozha_ayck");

        BulletResDic.Add(19, "bullet_ayck");
        BulletResDic.Add(31, "bullet_ayck");
        EffectResDic.Add(31, "baozha_ayck");
        BulletResDic.Add(77, "bullet_ayck_77");
        EffectResDic.Add(77, "baozha_ayck");

        Dictionary<int, string> RifleSoundResDic = new Dictionary<int, string>();
        RifleSoundResDic.Add(1, "sound_znj");
        RifleSoundResDic.Add(2, "sound_jn_wjqf");
        SoundResDic.Add(12, RifleSoundResDic);

        BulletResDic.Add(26, "bullet_tg");
        EffectResDic.Add(26, "baozha_ez");

        BulletResDic.Add(34, "bullet_tg");
        BulletResDic.Add(35, "bullet_tg");

        EffectResDic.Add(34, "baozha_ez");
        EffectResDic.Add(35, "baozha_ez");
        BulletResDic.Add(90, "bullet_tg");
        EffectResDic.Add(90, "baozha_ez");

        Dictionary<int, string> PetardsSoundResDic = new Dictionary<int, string>();
        PetardsSoundResDic.Add(1, "sound_dccfq");
        PetardsSoundResDic.Add(2, "sound_jn_tgd");
        SoundResDic.Add(19, PetardsSoundResDic); 

        BulletResDic.Add(27, "bullet_maichong");
        EffectResDic.Add(27, "baozha_ez");


        BulletResDic.Add(36, "bullet_maichong");
        BulletResDic.Add(37, "bullet_maichong_37");
        EffectResDic.Add(36, "baozha_ez");
        EffectResDic.Add(37, "baozha_ez");

        BulletResDic.Add(238, "bullet_maichong_238");
        EffectResDic.Add(238, "baozha_ez");

        Dictionary<int, string> CannonSoundResDic = new Dictionary<int, string>();
        CannonSoundResDic.Add(1, "sound_mcbq");
        CannonSoundResDic.Add(2, "sound_jn_jz1");
        SoundResDic.Add(20, CannonSoundResDic);

        BulletResDic.Add(41, "bullet_feiji");
        EffectResDic.Add(41, "baozha3");
        BulletResDic.Add(44, "bullet_feiji2");
        EffectResDic.Add(44, "baozha3");
        BulletResDic.Add(81, "bullet_feiji_81");
        EffectResDic.Add(81, "baozha3");
        BulletResDic.Add(227, "bullet_feiji227");
        EffectResDic.Add(227, "bullet_baozha227");

        Dictionary<int, string> VehicleSoundResDic = new Dictionary<int, string>();
        VehicleSoundResDic.Add(1, "sound_gsq");
        VehicleSoundResDic.Add(2, "sound_jn_kx1");
        VehicleSoundResDic.Add(3, "sound_jn_kx2");
        // Group 22 has three slots. Groups range from one slot (groups 8 and 18) up to six (group
        // 76).
        SoundResDic.Add(22, VehicleSoundResDic);

        BulletResDic.Add(55, "bullet_zf");
        BulletResDic.Add(56, "bullet_zf");
        EffectResDic.Add(55, "baozha_zf");
        EffectResDic.Add(56, "baozha_zf");
        BulletResDic.Add(62, "bullet_zf_62");
        BulletResDic.Add(162, "bullet_zf_162");
        EffectResDic.Add(62, "baozha_zf");

        EffectResDic.Add(162, "baozha_zf");

        Dictionary<int, string> ZhenfaSoundResDic = new Dictionary<int, string>();
        ZhenfaSoundResDic.Add(1, "sound_xfsq");
        ZhenfaSoundResDic.Add(2, "sound_jn_blcz");
        SoundResDic.Add(26, ZhenfaSoundResDic);

        BulletResDic.Add(70, "bullet_qbt_70");
        BulletResDic.Add(71, "bullet_qbt_70");
        BulletResDic.Add(76, "bullet_qbt_76");

        BulletResDic.Add(121, "bullet_qbt_121");

        EffectResDic.Add(70, "bullet_baozha_qbt_70");
        EffectResDic.Add(71, "bullet_baozha_qbt_70");
        EffectResDic.Add(76, "bullet_baozha_qbt_70");

        EffectResDic.Add(121, "bullet_baozha_qbt_70");

        Dictionary<int, string> GrenadeSoundResDic = new Dictionary<int, string>();
        GrenadeSoundResDic.Add(1, "sound_qnj");
        GrenadeSoundResDic.Add(2, "sound_jn_jsqp");
        SoundResDic.Add(30, GrenadeSoundResDic);

        BulletResDic.Add(84, "bullet_jx_84");
        EffectResDic.Add(84, "baozha_jx_skill_84");

        BulletResDic.Add(85, "bullet_jx_84");

        BulletResDic.Add(86, "bullet_jx_86");
        EffectResDic.Add(85, "baozha_jx_skill_84");
        EffectResDic.Add(86, "baozha_jx_skill_86");
        BulletResDic.Add(188, "bullet_jx_188");
        EffectResDic.Add(188, "baozha_jx_skill188");

        Dictionary<int, string> AssailSoundResDic = new Dictionary<int, string>();
        AssailSoundResDic.Add(1, "attack_sx");
        AssailSoundResDic.Add(2, "sound_jn_jxhxb");
        SoundResDic.Add(33, AssailSoundResDic);

        BulletResDic.Add(47, "bullet_jg");
        EffectResDic.Add(47, "baozha_jxl");
        BulletResDic.Add(49, "bullet_jg2");
        EffectResDic.Add(49, "baozha_jxl");
        BulletResDic.Add(127, "bullet_jg_127");
        EffectResDic.Add(127, "baozha_jxl");



        BulletResDic.Add(228, "bullet_jg_228");
        EffectResDic.Add(228, "effect_baozha_228");
        Dictionary<int, string> RocketSoundResDic = new Dictionary<int, string>();
        RocketSoundResDic.Add(1, "sound_xlg");
        RocketSoundResDic.Add(2, "sound_jn_sqdw");
        SoundResDic.Add(24, RocketSoundResDic);

        BulletResDic.Add(66, "bullet_wk");
        BulletResDic.Add(67, "bullet_wk");
        EffectResDic.Add(66, "baozha_jxl");
        EffectResDic.Add(67, "baozha_jxl");
        EffectResDic.Add(73, "baozha_jxl");

        BulletResDic.Add(73, "bullet_wk_73");

        Dictionary<int, string> RocketLauncherSoundResDic = new Dictionary<int, string>();
        RocketLauncherSoundResDic.Add(1, "sound_jxl");
        RocketLauncherSoundResDic.Add(2, "sound_jn_blcz");
        SoundResDic.Add(29, RocketLauncherSoundResDic);
        // Bullets 110, 111 and 113 share "bullet_dczj" and get no EffectResDic entry anywhere in
        // the constructor, unlike ids 102–104 added just after them.
        BulletResDic.Add(110, "bullet_dczj");
        BulletResDic.Add(111, "bullet_dczj");

        BulletResDic.Add(113, "bullet_dczj");
        BulletResDic.Add(102, "bullet_gzz_102");
        BulletResDic.Add(103, "bullet_gzz_102");

        BulletResDic.Add(104, "bullet_gzz_104");
        EffectResDic.Add(102, "baozha_ez");
        EffectResDic.Add(103, "baozha_ez");
        EffectResDic.Add(104, "baozha_ez");

        Dictionary<int, string> NewWeaponSoundResDic = new Dictionary<int, string>();
        NewWeaponSoundResDic.Add(1, "sound_hxb");
        NewWeaponSoundResDic.Add(2, "sound_jn_zyjq");
        SoundResDic.Add(38, NewWeaponSoundResDic);

        BulletResDic.Add(118, "bullet_jt_118");

        BulletResDic.Add(122, "bullet_jt_122");
        EffectResDic.Add(118, "baozha_ez");
        EffectResDic.Add(122, "baozha_ez");

        BulletResDic.Add(239, "bullet_jt_239");
        EffectResDic.Add(239, "baozha_ez");

        Dictionary<int, string> PlasmoSoundResDic = new Dictionary<int, string>();
        PlasmoSoundResDic.Add(1, "sound_zdbq");
        PlasmoSoundResDic.Add(2, "sound_lzq2");
        SoundResDic.Add(43, PlasmoSoundResDic);

        BulletResDic.Add(141, "bullet_zbj_141");
        BulletResDic.Add(142, "bullet_zbj_142");
        EffectResDic.Add(141, "effect_zbj_141");
        EffectResDic.Add(142, "effect_zbj_142");

        Dictionary<int, string> MagicBoardSoundResDic = new Dictionary<int, string>();
        MagicBoardSoundResDic.Add(1, "attack_dl");
        MagicBoardSoundResDic.Add(2, "sound_jn_jszm2");
        SoundResDic.Add(52, MagicBoardSoundResDic);

        BulletResDic.Add(146, "bullet_shds146");

        BulletResDic.Add(148, "bullet_shds148");

        BulletResDic.Add(191, "bullet_shds191");
        EffectResDic.Add(146, "baozha3");
        EffectResDic.Add(148, "baozha3");
        EffectResDic.Add(191, "baozha3");

        Dictionary<int, string> SailMasterSoundResDic = new Dictionary<int, string>();
        SailMasterSoundResDic.Add(1, "sound_sq");
        SailMasterSoundResDic.Add(2, "sound_nu");
        SoundResDic.Add(54, SailMasterSoundResDic);

        BulletResDic.Add(167, "bullet_sailMaster167");

        BulletResDic.Add(170, "bullet_sailMaster170");
        EffectResDic.Add(167, "baozha3");
        EffectResDic.Add(170, "baozha3");


        Dictionary<int, string> ChaosSoundResDic = new Dictionary<int, string>();
        ChaosSoundResDic.Add(1, "sound_jjq");
        ChaosSoundResDic.Add(2, "sound_jn_nmyl");
        SoundResDic.Add(62, ChaosSoundResDic);

        BulletResDic.Add(150, "bullet_angel150");

        BulletResDic.Add(152, "bullet_angel152");
        EffectResDic.Add(150, "baozha3");
        EffectResDic.Add(152, "baozha3");

        Dictionary<int, string> AngelSoundResDic = new Dictionary<int, string>();
        AngelSoundResDic.Add(1, "sound_xm");
        AngelSoundResDic.Add(2, "sound_jn_nmyl");
        SoundResDic.Add(56, AngelSoundResDic);

        BulletResDic.Add(20, "bullet_hlb");

        BulletResDic.Add(29, "bullet_hlb_29");

        BulletResDic.Add(53, "bullet_hlb_53");

        BulletResDic.Add(208, "bullet_hlb_208");
        EffectResDic.Add(20, "baozha_hlb");
        EffectResDic.Add(29, "baozha_hlb");
        EffectResDic.Add(53, "baozha_hlb");
        EffectResDic.Add(208, "baozha_hlb");

        Dictionary<int, string> FireWandererSoundResDic = new Dictionary<int, string>();
        FireWandererSoundResDic.Add(1, "sound_szl");
        FireWandererSoundResDic.Add(2, "sound_jn_zyjq");
        SoundResDic.Add(6, FireWandererSoundResDic);

        BulletResDic.Add(186, "bullet_iceHunter186");

        EffectResDic.Add(186, "baozha3");

        BulletResDic.Add(187, "bullet_iceHunter187");

        EffectResDic.Add(187, "baozha3");

        BulletResDic.Add(213, "bullet_iceHunter213");
        EffectResDic.Add(213, "baozha3");


        Dictionary<int, string> HunterSoundResDic = new Dictionary<int, string>();
        HunterSoundResDic.Add(1, "sound_jn_hj2");
        HunterSoundResDic.Add(2, "sound_eddy");
        HunterSoundResDic.Add(3, "sound_jn_jsqp");
        HunterSoundResDic.Add(4, "sound_jn_sqdw");
        HunterSoundResDic.Add(5, "sound_iceBreak");
        // Group 69 fills slots 1 through 5 without gaps. Slot 3 uses the same string as slot 2 of
        // group 5, and slot 4 the same as slot 2 of group 24.
        SoundResDic.Add(69, HunterSoundResDic);

        BulletResDic.Add(137, "bullet_bpll137");
        BulletResDic.Add(138, "bullet_bpll138");
        
        BulletResDic.Add(211, "bullet_bpll211");
        EffectResDic.Add(137, "bullet_baozhao_bpll137");
        EffectResDic.Add(138, "bullet_baozhao_bpll137");
        EffectResDic.Add(211, "bullet_baozhao_bpll211");


        Dictionary<int, string> NeMoSoundResDic = new Dictionary<int, string>();
        NeMoSoundResDic.Add(1, "sound_smzy");
        NeMoSoundResDic.Add(2, "attack_slbz");
        NeMoSoundResDic.Add(3, "sound_bomb");
        SoundResDic.Add(50, NeMoSoundResDic);

        BulletResDic.Add(215, "bullet_guanYu215");
        EffectResDic.Add(215, "bulletExplore_guanyu215");

        BulletResDic.Add(219, "bullet_guanYu219");
        EffectResDic.Add(219, "bulletExplore_guanyu219");
        
        Dictionary<int, string> GuanYuSoundResDic = new Dictionary<int, string>();
        GuanYuSoundResDic.Add(1, "sound_guanYu");
        GuanYuSoundResDic.Add(2, "sound_guanYuskill1");
        GuanYuSoundResDic.Add(3, "sound_guanYuskill2");
        SoundResDic.Add(75, GuanYuSoundResDic);

        BulletResDic.Add(123, "bullet_nz_123");
        EffectResDic.Add(123, "baozha_ez");

        BulletResDic.Add(129, "bullet_nz_129");
        EffectResDic.Add(129, "baozha_ez");

        BulletResDic.Add(217, "bullet_nz_217");
        EffectResDic.Add(217, "baozha_ez");

        Dictionary<int, string> HunterPetardsSoundResDic = new Dictionary<int, string>();
        HunterPetardsSoundResDic.Add(1, "sound_jjq");
        HunterPetardsSoundResDic.Add(2, "sound_dccfq");
        SoundResDic.Add(45, HunterPetardsSoundResDic);
 
        BulletResDic.Add(130, "bullet_jcdp_130");
        EffectResDic.Add(130, "baozha_ez");

        BulletResDic.Add(133, "bullet_jcdp_133");
        EffectResDic.Add(133, "baozha_ez");

        BulletResDic.Add(216, "bullet_jcdp_216");
        EffectResDic.Add(216, "baozha_ez");


        Dictionary<int, string> BiologistSoundResDic = new Dictionary<int, string>();
        BiologistSoundResDic.Add(1, "attack_jd");
        BiologistSoundResDic.Add(2, "sound_jn_wjqf");
        SoundResDic.Add(47, BiologistSoundResDic);

        BulletResDic.Add(25, "bullet_ez");
        EffectResDic.Add(25, "baozha_ez");
        BulletResDic.Add(30, "bullet_ez_30");
        EffectResDic.Add(30, "baozha_ez_30");

        BulletResDic.Add(179, "bullet_ez_179");
        EffectResDic.Add(179, "baozha_ez_179");

        BulletResDic.Add(218, "bullet_ez_218");
        EffectResDic.Add(218, "baozha_ez_218");

        Dictionary<int, string> SniperSoundResDic = new Dictionary<int, string>();
        SniperSoundResDic.Add(1, "sound_jgsq");
        SoundResDic.Add(18, SniperSoundResDic);

        BulletResDic.Add(169, "bullet_monk169");
        EffectResDic.Add(169, "baozha3");

        BulletResDic.Add(172, "bullet_monk172");
        EffectResDic.Add(172, "baozha3");

        BulletResDic.Add(231, "bullet_monk231");
        EffectResDic.Add(231, "effect_hitWall231");

        Dictionary<int, string> MonkSoundResDic = new Dictionary<int, string>();
        MonkSoundResDic.Add(1, "sound_ylsq");
        MonkSoundResDic.Add(2, "sound_fb");
        SoundResDic.Add(63, MonkSoundResDic);

        BulletResDic.Add(74, "bullet_qps_74");
        EffectResDic.Add(74, "baozha_qps_74");

        BulletResDic.Add(75, "bullet_qps_74");
        EffectResDic.Add(75, "baozha_qps_74");
        BulletResDic.Add(78, "bullet_qps_78");
        EffectResDic.Add(78, "baozha_qps_74");

        BulletResDic.Add(222, "bullet_qps_222");
        EffectResDic.Add(222, "baozha_qps_74");

        Dictionary<int, string> ThunderSoundResDic = new Dictionary<int, string>();
        ThunderSoundResDic.Add(1, "sound_lzq1");
        ThunderSoundResDic.Add(2, "sound_lzq1");
        // Both slots of group 31 hold "sound_lzq1", so slot 1 and slot 2 return the same name.
        SoundResDic.Add(31, ThunderSoundResDic);

        BulletResDic.Add(126, "bullet_lxs_126");
        EffectResDic.Add(126, "baozha3");

        BulletResDic.Add(132, "bullet_lxs132");
        EffectResDic.Add(132, "baozha3");

        BulletResDic.Add(224, "bullet_lxs_224");
        EffectResDic.Add(224, "baozha3");

        Dictionary<int, string> JiangZiYaSoundResDic = new Dictionary<int, string>();
        JiangZiYaSoundResDic.Add(1, "sound_ylsq");
        JiangZiYaSoundResDic.Add(2, "sound_jn_yfz");
        SoundResDic.Add(46, JiangZiYaSoundResDic);

        BulletResDic.Add(223, "bullet_JiangZiya223");
        EffectResDic.Add(223, "baozha3");

        BulletResDic.Add(225, "bullet_JiangZiya1_225");
        EffectResDic.Add(225, "baozha3");

        Dictionary<int, string> seaCommanderResDic = new Dictionary<int, string>();
        seaCommanderResDic.Add(1, "sound_jiangziyaNormalAtk");
        seaCommanderResDic.Add(2, "sound_jiangziyaSkill");
        SoundResDic.Add(77, seaCommanderResDic);

        BulletResDic.Add(190, "bullet_seaSoldier190");
        EffectResDic.Add(190, "effect_hit_SeaSoldier190");

        BulletResDic.Add(193, "bullet_seaSoldier193");
        EffectResDic.Add(193, "effect_hit_SeaSoldier193");

        BulletResDic.Add(207, "bullet_seaSoldier207");
        EffectResDic.Add(207, "effect_hit_SeaSoldier207");


        Dictionary<int, string> GatlingSoundResDic = new Dictionary<int, string>();
        GatlingSoundResDic.Add(1, "attack_dl");
        GatlingSoundResDic.Add(2, "attack_dlbz");
        GatlingSoundResDic.Add(3, "sound_hjt2");
        SoundResDic.Add(70, GatlingSoundResDic);


        BulletResDic.Add(192, "bullet_wolvesdoc192");
        EffectResDic.Add(192, "baozha3");

        BulletResDic.Add(198, "bullet_wolvesdoc198");
        EffectResDic.Add(198, "baozha3");

        Dictionary<int, string> WolvesDocDic = new Dictionary<int, string>();
        WolvesDocDic.Add(1, "sound_WolfDocnormalAtk");
        WolvesDocDic.Add(2, "sound_wolfDocSkill");
        WolvesDocDic.Add(3, "sound_wolfDoc4Atk");
        WolvesDocDic.Add(4, "sound_wolfDocLastAtk");
        SoundResDic.Add(71, WolvesDocDic);

        BulletResDic.Add(220, "bullet_hmzq220");
        EffectResDic.Add(220, "Effect_hmzqHitWall220");

        BulletResDic.Add(221, "bullet_hmzq221");
        EffectResDic.Add(221, "Effect_hmzqHitWall221");

        Dictionary<int, string> MysteriousSoundResDic = new Dictionary<int, string>();
        MysteriousSoundResDic.Add(1, "sound_hmzq_attack");
        MysteriousSoundResDic.Add(2, "sound_hmzq_s153_1_1");
        MysteriousSoundResDic.Add(3, "sound_hmzq_s153_1_2");
        MysteriousSoundResDic.Add(4, "sound_hmzq_s153_2_1");
        MysteriousSoundResDic.Add(5, "sound_hmzq_s153_2_2");
        MysteriousSoundResDic.Add(6, "sound_hmzq_s153_3");
        SoundResDic.Add(76, MysteriousSoundResDic);



        BulletResDic.Add(229, "bullet_huaMulan229");

        EffectResDic.Add(229, "baozha3");

        BulletResDic.Add(230, "bullet_huaMulan230");

        EffectResDic.Add(230, "baozha3");

        Dictionary<int, string> HuaMulanSoundResDic = new Dictionary<int, string>();
        HuaMulanSoundResDic.Add(1, "sound_huaMulanNormalAtk");
        HuaMulanSoundResDic.Add(2, "sound_huaMulanSkill");
        SoundResDic.Add(78, HuaMulanSoundResDic);

        BulletResDic.Add(232, "bullet_ThirdDragonPrince232");
        EffectResDic.Add(232, "effect_hitWallThirdDragonPrince232");

        BulletResDic.Add(235, "bullet_ThirdDragonPrince235");
        EffectResDic.Add(235, "effect_hitWallThirdDragonPrince235");

        Dictionary<int, string> ThirdDragonPrinceSoundResDic = new Dictionary<int, string>();
        ThirdDragonPrinceSoundResDic.Add(1, "sound_thirdDragonPrinceNormalAtk");
        ThirdDragonPrinceSoundResDic.Add(2, "sound_tjq");
        SoundResDic.Add(79, ThirdDragonPrinceSoundResDic);




        BulletResDic.Add(233, "bullet_zhouyu233");
        EffectResDic.Add(233, "Effect_hitWall_zhouyu233");

        BulletResDic.Add(234, "bullet_zhouyu234");
        EffectResDic.Add(234, "Effect_hitWall_zhouyu234");

        BulletResDic.Add(243, "bullet_zhouyu243");
        EffectResDic.Add(243, "Effect_hitWall_zhouyu243");

        Dictionary<int, string> ZhouYuSoundResDic = new Dictionary<int, string>();
        ZhouYuSoundResDic.Add(1, "80/attack");
        ZhouYuSoundResDic.Add(2, "80/skill1");
        ZhouYuSoundResDic.Add(3, "80/skill2");
        // Group 80's values contain a "/" and begin with the group number ("80/attack"), unlike
        // the names of earlier groups. Group 81 follows the same pattern.
        SoundResDic.Add(80, ZhouYuSoundResDic);

        BulletResDic.Add(236, "bullet_daji236");
        EffectResDic.Add(236, "baozha3");

        BulletResDic.Add(237, "bullet_daji237");
        EffectResDic.Add(237, "baozha3");

        Dictionary<int, string> DajiSoundResDic = new Dictionary<int, string>();
        DajiSoundResDic.Add(1, "81/attack");
        DajiSoundResDic.Add(2, "81/skill1");
        DajiSoundResDic.Add(3, "81/skill2");
        DajiSoundResDic.Add(4, "81/flayerAttack");
        DajiSoundResDic.Add(5, "81/flayerDead");
        SoundResDic.Add(81, DajiSoundResDic);

        BulletResDic.Add(240, "bullet_libai240");
        EffectResDic.Add(240, "baozha3");

        BulletResDic.Add(241, "bullet_libai241");
        EffectResDic.Add(241, "baozha3");

        Dictionary<int, string> libaiSoundResDic = new Dictionary<int, string>();
        libaiSoundResDic.Add(1, "81/attack");
        libaiSoundResDic.Add(2, "81/skill1");
        // Slots 1 and 2 of group 82 hold the same strings as slots 1 and 2 of group 81, so both
        // groups resolve to the same names for those slots.
        SoundResDic.Add(82, libaiSoundResDic);

        Dictionary<int, string> HovertankSoundResDic = new Dictionary<int, string>();
        HovertankSoundResDic.Add(1, "sound_jjq");
        HovertankSoundResDic.Add(2, "sound_jn_qxzs");
        // From this point on, the constructor adds only sound groups and id lists. No further
        // BulletResDic or EffectResDic entries are added.
        SoundResDic.Add(1, HovertankSoundResDic);

        Dictionary<int, string> HellHoundSoundResDic = new Dictionary<int, string>();
        HellHoundSoundResDic.Add(1, "sound_hjt");
        HellHoundSoundResDic.Add(3, "sound_hjt_baozha");
        // Group 4 has no slot 2. SoundResDic[4][2] throws KeyNotFoundException, and TryGetValue on
        // the inner dictionary returns false.
        SoundResDic.Add(4, HellHoundSoundResDic);

        Dictionary<int, string> MagicKnightSoundResDic = new Dictionary<int, string>();
        MagicKnightSoundResDic.Add(1, "sound_slj");
        MagicKnightSoundResDic.Add(2, "sound_jn_rfly");
        SoundResDic.Add(7, MagicKnightSoundResDic);

        Dictionary<int, string> SoldierSoundResDic = new Dictionary<int, string>();
        SoldierSoundResDic.Add(1, "sound_qnj");
        // Group 8 holds only slot 1, so every other slot number is absent.
        SoundResDic.Add(8, SoldierSoundResDic);

        Dictionary<int, string> GrenadierSoundResDic = new Dictionary<int, string>();
        GrenadierSoundResDic.Add(1, "sound_cfq");
        GrenadierSoundResDic.Add(2, "sound_jn_ynb");
        SoundResDic.Add(9, GrenadierSoundResDic);



        Dictionary<int, string> lightningSoundResDic = new Dictionary<int, string>();
        lightningSoundResDic.Add(1, "sound_hxb");
        lightningSoundResDic.Add(2, "sound_jn_jxhxb");
        SoundResDic.Add(13, lightningSoundResDic);


        Dictionary<int, string> flamesoldierSoundResDic = new Dictionary<int, string>();
        flamesoldierSoundResDic.Add(1, "sound_lfq");
        flamesoldierSoundResDic.Add(2, "sound_jn_zjbd1");
        SoundResDic.Add(14, flamesoldierSoundResDic);

        Dictionary<int, string> RocketLauncherYSoundResDic = new Dictionary<int, string>();
        RocketLauncherYSoundResDic.Add(1, "sound_jxl");
        RocketLauncherYSoundResDic.Add(2, "sound_jn_fksl");
        SoundResDic.Add(15, RocketLauncherYSoundResDic);



        Dictionary<int, string> SpiderEggsSoundResDic = new Dictionary<int, string>();
        SpiderEggsSoundResDic.Add(1, "sound_smzy");
        SpiderEggsSoundResDic.Add(2, "sound_jn_bfbx");
        SoundResDic.Add(16, SpiderEggsSoundResDic);





        Dictionary<int, string> AngelsRunesSoundResDic = new Dictionary<int, string>();
        AngelsRunesSoundResDic.Add(1, "sound_ylsq");
        AngelsRunesSoundResDic.Add(2, "sound_jn_nmyl");
        SoundResDic.Add(17, AngelsRunesSoundResDic);



        Dictionary<int, string> CerberusImpSoundResDic = new Dictionary<int, string>();
        CerberusImpSoundResDic.Add(1, "sound_tjs");
        CerberusImpSoundResDic.Add(3, "sound_jn_qjb1");
        CerberusImpSoundResDic.Add(4, "sound_jn_qjb2");
        // Group 21 also has no slot 2; it holds slots 1, 3 and 4.
        SoundResDic.Add(21, CerberusImpSoundResDic);



        Dictionary<int, string> IUYFireDiscSoundResDic = new Dictionary<int, string>();
        IUYFireDiscSoundResDic.Add(1, "sound_jdl");
        IUYFireDiscSoundResDic.Add(2, "sound_jn_swxy");
        SoundResDic.Add(23, IUYFireDiscSoundResDic);



        Dictionary<int, string> MagicGirlSoundResDic = new Dictionary<int, string>();
        MagicGirlSoundResDic.Add(1, "sound_smzy");
        MagicGirlSoundResDic.Add(2, "sound_jn_ltjd1");
        MagicGirlSoundResDic.Add(3, "sound_jn_ltjd2");
        SoundResDic.Add(25, MagicGirlSoundResDic);



        Dictionary<int, string> OrchidPlantSoundResDic = new Dictionary<int, string>();
        OrchidPlantSoundResDic.Add(1, "sound_ylsq");
        OrchidPlantSoundResDic.Add(2, "sound_jn_bfbx");
        SoundResDic.Add(27, OrchidPlantSoundResDic);


        Dictionary<int, string> ChemicalHunterSoundResDic = new Dictionary<int, string>();
        ChemicalHunterSoundResDic.Add(1, "sound_jjq");
        ChemicalHunterSoundResDic.Add(2, "sound_dccfq");
        SoundResDic.Add(28, ChemicalHunterSoundResDic);



        Dictionary<int, string> CurseProphetSoundResDic = new Dictionary<int, string>();
        CurseProphetSoundResDic.Add(1, "sound_lzq1");
        CurseProphetSoundResDic.Add(2, "sound_xlg");
        SoundResDic.Add(32, CurseProphetSoundResDic);



        Dictionary<int, string> CloseAttackSoldierSoundResDic = new Dictionary<int, string>();
        CloseAttackSoldierSoundResDic.Add(1, "sound_lzq1");
        CloseAttackSoldierSoundResDic.Add(2, "sound_jn_asjh2");
        SoundResDic.Add(34, CloseAttackSoldierSoundResDic);




        Dictionary<int, string> WaterSoldierSoundResDic = new Dictionary<int, string>();
        WaterSoldierSoundResDic.Add(1, "sound_hxb");
        WaterSoldierSoundResDic.Add(2, "sound_jn_jsqp");
        SoundResDic.Add(35, WaterSoldierSoundResDic);



        Dictionary<int, string> HoverGunSoundResDic = new Dictionary<int, string>();
        HoverGunSoundResDic.Add(1, "sound_szl");
        HoverGunSoundResDic.Add(2, "sound_hjt");
        SoundResDic.Add(36, HoverGunSoundResDic);


        Dictionary<int, string> MagicGirl2SoundResDic = new Dictionary<int, string>();
        MagicGirl2SoundResDic.Add(1, "sound_smzy");
        MagicGirl2SoundResDic.Add(2, "sound_jn_ltjd1");
        MagicGirl2SoundResDic.Add(3, "sound_jn_ltjd2");
        // Group 37 holds the same three strings in the same slots as group 25, but in a separate
        // dictionary object.
        SoundResDic.Add(37, MagicGirl2SoundResDic);



        Dictionary<int, string> DeathWhispererSoundResDic = new Dictionary<int, string>();
        DeathWhispererSoundResDic.Add(1, "sound_qnj");
        DeathWhispererSoundResDic.Add(2, "sound_xlg");
        SoundResDic.Add(39, DeathWhispererSoundResDic);



        Dictionary<int, string> werewolfSoundResDic = new Dictionary<int, string>();
        werewolfSoundResDic.Add(1, "sound_dccfq");
        werewolfSoundResDic.Add(2, "sound_jn_tgd");
        werewolfSoundResDic.Add(3, "attack_slbz");
        SoundResDic.Add(40, werewolfSoundResDic);



        Dictionary<int, string> CrusaderSoundResDic = new Dictionary<int, string>();
        CrusaderSoundResDic.Add(1, "sound_jxl");
        CrusaderSoundResDic.Add(2, "sound_jn_sqdw");
        SoundResDic.Add(41, CrusaderSoundResDic);


        Dictionary<int, string> SpreaderSoundResDic = new Dictionary<int, string>();
        SpreaderSoundResDic.Add(1, "sound_lzq1");
        SpreaderSoundResDic.Add(2, "attack_d");
        SoundResDic.Add(42, SpreaderSoundResDic);



        Dictionary<int, string> ToxicSorcererSoundResDic = new Dictionary<int, string>();
        ToxicSorcererSoundResDic.Add(1, "sound_hjt");
        ToxicSorcererSoundResDic.Add(2, "sound_jn_jxhxb");
        SoundResDic.Add(44, ToxicSorcererSoundResDic);


        Dictionary<int, string> MuHuoAmySoundResDic = new Dictionary<int, string>();
        MuHuoAmySoundResDic.Add(1, "sound_sq");
        MuHuoAmySoundResDic.Add(2, "sound_jn_swxy");
        SoundResDic.Add(48, MuHuoAmySoundResDic);



        Dictionary<int, string> RobotRabeSoundResDic = new Dictionary<int, string>();
        RobotRabeSoundResDic.Add(1, "sound_mcbq");
        RobotRabeSoundResDic.Add(2, "sound_jn_kx1");
        SoundResDic.Add(49, RobotRabeSoundResDic);




        Dictionary<int, string> IUYSoundResDic = new Dictionary<int, string>();
        IUYSoundResDic.Add(1, "sound_jjq");
        IUYSoundResDic.Add(2, "sound_jn_lmzd");
        SoundResDic.Add(51, IUYSoundResDic);

        Dictionary<int, string> IceStormSoundResDic = new Dictionary<int, string>();
        IceStormSoundResDic.Add(1, "sound_qs");
        IceStormSoundResDic.Add(2, "sound_qsSkill1");
        IceStormSoundResDic.Add(3, "sound_qsSkill2");
        SoundResDic.Add(53, IceStormSoundResDic);

        Dictionary<int, string> rocketAttackSoundDic = new Dictionary<int, string>();
        rocketAttackSoundDic.Add(1, "sound_jxl");
        rocketAttackSoundDic.Add(2, "rocket_blast");
        rocketAttackSoundDic.Add(3, "sound_jn_sqdw");
        // Group 67 is the last sound group added. The outer keys run from 1 to 82 with gaps: 55,
        // 57–61, 64–66, 68 and 72–74 are never added.
        SoundResDic.Add(67, rocketAttackSoundDic);



        //特殊资源列表:底图资源、炸弹事件
        specialRes.Add(2);
        // specialRes holds 2, 3, 4, 5, 10, 26, 28 and 29. These small numbers also occur as keys
        // in the tables above, so a value means something only in the context of the collection
        // being checked.
        specialRes.Add(3);
        specialRes.Add(4);
        specialRes.Add(5);
        specialRes.Add(10);
        specialRes.Add(26);
        specialRes.Add(28);
        specialRes.Add(29);
        //boss资源列表：boss
        bossRes.Add(7);
        // Unlike Dictionary.Add, List.Add accepts duplicates without error. A repeated id would
        // simply be stored twice, and Contains would still return true.
        bossRes.Add(33);
        bossRes.Add(34);
        bossRes.Add(52);
        bossRes.Add(25);
        bossRes.Add(38);
        //特殊骨骼列表：底图资源、灯柱、炸弹
        specialSkeleton.Add(1001);
        // specialSkeleton ends up with just 1001 and 1002, so Contains returns false for any other
        // value.
        specialSkeleton.Add(1002);
        //monster骨骼列表
        monsterSkeleton.Add(2001);
        monsterSkeleton.Add(2002);
        monsterSkeleton.Add(2003);
        monsterSkeleton.Add(2004);
        monsterSkeleton.Add(2005);
        // 4001 sits outside the 2001–2005 run in the same list, so a range check alone would not
        // cover every member.
        monsterSkeleton.Add(4001);
        //矿堆骨骼列表
        oreSkeleton.Add(10001);
        //抢夺资源列表
        plunderRes.Add(84);
        // These plunderRes values each have both a bullet entry and an effect entry, so looking
        // them up in either table succeeds.
        plunderRes.Add(89);
        plunderRes.Add(141);
        plunderRes.Add(157); 
        // This is the last step of the constructor. Once it returns, every collection holds its
        // final contents.
        plunderRes.Add(2005);
    }
}
