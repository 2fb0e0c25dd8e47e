/*
 * Holds the battle settings, which are key bindings, two audio channels and fullscreen. Each key
 * action has a fixed default key and a custom key. Custom values load from PlayerPrefs on
 * construction, change in memory, are written by saveCustom and are restored to defaults by
 * clearCustom. isInputKey accepts either the default or the custom key. A default key stops
 * counting once any action claims it as a custom key.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSetVo {
    public const string keyFullscreen = "isFullscreen";
    /// <summary>
    /// Audio PlayerPrefs keys are the enum name plus a suffix, for example "sound_isOpen" and
    /// "music_volume".
    /// </summary>
    public const string keyIsOpen = "{0}_isOpen";
    public const string keyVolume = "{0}_volume";

    public const bool defaultFullscreen = false;

    public Dictionary<BattleKeyEnum, BattleKeyVo> keyEunm2BattleKeyVo;
    public Dictionary<BattleAudioEnum, BattleAudioVo> audioEnum2BattleAudioVo;

    public bool isFullscreen;

    /// <summary>
    /// Initial custom keys used when nothing is saved: skill I, armySkill1 K and armySkill2 O.
    /// Every other action starts with None.
    /// </summary>
    private Dictionary<BattleKeyEnum, KeyCode> keyEnum2CustomDefaultKeyCode;

    public BattleSetVo()
    {
        Dictionary<BattleKeyEnum, KeyCode> customDefaultKeyCodes = new Dictionary<BattleKeyEnum,KeyCode>();
        customDefaultKeyCodes.Add(BattleKeyEnum.skill, KeyCode.I);
        customDefaultKeyCodes.Add(BattleKeyEnum.armySkill1, KeyCode.K);
        customDefaultKeyCodes.Add(BattleKeyEnum.armySkill2, KeyCode.O);
        // This map must be set before initCustom, because initCustomKey reads it through
        // getCustomDefauleKeyCode.
        keyEnum2CustomDefaultKeyCode = customDefaultKeyCodes;
        initDefault();
        initCustom();
    }

    private void initDefault()
    {
        initDefaultKey();
        initDefaultAudio();
    }

    private void initDefaultKey()
    {
        List<BattleKeyVo> listKey = new List<BattleKeyVo>() { 
        new BattleKeyVo(BattleKeyEnum.moveLeft, "左移", KeyCode.A),
        new BattleKeyVo(BattleKeyEnum.moveRight, "右移", KeyCode.D),
        new BattleKeyVo(BattleKeyEnum.jump, "跳跃", KeyCode.W),
        new BattleKeyVo(BattleKeyEnum.keepdown, "下蹲", KeyCode.S),
        new BattleKeyVo(BattleKeyEnum.skill, "主动技能", KeyCode.Q),
        new BattleKeyVo(BattleKeyEnum.flash, "闪现", KeyCode.Space),
        new BattleKeyVo(BattleKeyEnum.armySkill1, "军备技能1", KeyCode.E),
        new BattleKeyVo(BattleKeyEnum.armySkill2, "军备技能2", KeyCode.R),
        new BattleKeyVo(BattleKeyEnum.normalAttack, "普通攻击", KeyCode.J),
        new BattleKeyVo(BattleKeyEnum.exchangeArmySkill, "军备技能切换", KeyCode.G)};
        // Dictionary.Add throws on a repeated enum, so each action may appear in the list only
        // once.
        keyEunm2BattleKeyVo = new Dictionary<BattleKeyEnum, BattleKeyVo>();
        for (int i = 0; i < listKey.Count; i++)
        {
            BattleKeyVo battleKeyVo = listKey[i];
            keyEunm2BattleKeyVo.Add(battleKeyVo.keyEnum, battleKeyVo);
        }
    }

    private void initDefaultAudio()
    {
        List<BattleAudioVo> listAduio = new List<BattleAudioVo>() { 
        new BattleAudioVo(BattleAudioEnum.sound, "音效", true, 1f ),
        new BattleAudioVo(BattleAudioEnum.music, "音乐", true, 0.5f ) 
        };
        audioEnum2BattleAudioVo = new Dictionary< BattleAudioEnum, BattleAudioVo >();
        for (int i = 0; i < listAduio.Count; i++)
        {
            BattleAudioVo battleAudioVo = listAduio[i];
            audioEnum2BattleAudioVo.Add(battleAudioVo.audioEnum, battleAudioVo);
        }
    }

    public void initCustom()
    {
        initCustomKey();
        initCustomAudio();
        initFullscreen();
    }

    private void initCustomKey()
    {
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            string key = battleKeyVo.keyEnum.ToString();
            // The PlayerPrefs key is the enum name, such as "jump". A saved int is cast back to a
            // KeyCode.
            battleKeyVo.customKeyCode = PlayerPrefs.HasKey(key) ? (KeyCode)PlayerPrefs.GetInt(key) : getCustomDefauleKeyCode(battleKeyVo.keyEnum);
        }
    }

    private void initCustomAudio()
    {
        foreach (BattleAudioVo battleAudioVo in audioEnum2BattleAudioVo.Values)
        {
            string isOpenKey = string.Format(keyIsOpen, battleAudioVo.audioEnum);
            string volumeKey = string.Format(keyVolume, battleAudioVo.audioEnum);
            // Only a stored 1 means open; any other stored int reads as closed.
            battleAudioVo.customIsOpen = PlayerPrefs.HasKey(isOpenKey) ? PlayerPrefs.GetInt(isOpenKey) == 1 : battleAudioVo.defeaultIsOpen;
            battleAudioVo.customVolume = PlayerPrefs.HasKey(volumeKey) ? PlayerPrefs.GetFloat(volumeKey) : battleAudioVo.defeaultVolume;
        
        }
    }

    private void initFullscreen()
    {
        isFullscreen = PlayerPrefs.HasKey(keyFullscreen) ? PlayerPrefs.GetInt(keyFullscreen) == 1 : defaultFullscreen;
    }

    public void saveCustom()
    {
        saveCustomKey();
        saveCustomAudio();
        saveFullscreen();
    }

    private void saveCustomKey()
    {
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            string key = battleKeyVo.keyEnum.ToString();
            // Every custom key is written, including None, so saved unbound actions stay unbound
            // on the next load.
            PlayerPrefs.SetInt(key, (int)battleKeyVo.customKeyCode);
        }
    }

    private void saveCustomAudio()
    {
        foreach (BattleAudioVo battleAudioVo in audioEnum2BattleAudioVo.Values)
        {
            string isOpenKey = string.Format(keyIsOpen, battleAudioVo.audioEnum);
            string volumeKey = string.Format(keyVolume, battleAudioVo.audioEnum);
            PlayerPrefs.SetInt(isOpenKey, battleAudioVo.customIsOpen ? 1 : 0);
            PlayerPrefs.SetFloat(volumeKey, battleAudioVo.customVolume);
        }
    }

    private void saveFullscreen()
    {
        PlayerPrefs.SetInt(keyFullscreen, isFullscreen ? 1 : 0);
    }


    public BattleAudioVo getBattleAudioVo(BattleAudioEnum battleAudioEnum)
    {
        return audioEnum2BattleAudioVo.ContainsKey(battleAudioEnum) ? audioEnum2BattleAudioVo[battleAudioEnum] : null;
    }

    public KeyCode getKeyCode(BattleKeyEnum battleKeyEnum)
    {
        BattleKeyVo battleKeyVo = getBattleKeyVo(battleKeyEnum);
        string key = battleKeyVo.keyEnum.ToString();
        // Returns the value object's getKeyCode() once a custom key has been saved for this
        // action, and the default key before that.
        return PlayerPrefs.HasKey(key) ? battleKeyVo.getKeyCode() : battleKeyVo.defaultKeyCode;
    }

    public bool isInputKey(BattleKeyEnum battleKeyEnum)
    {
        BattleKeyVo battleKeyVo = getBattleKeyVo(battleKeyEnum);
        if (battleKeyVo.defaultKeyCode != KeyCode.None && !isCustomKeyExist(battleKeyVo.defaultKeyCode) && Input.GetKey(battleKeyVo.defaultKeyCode) ||
            battleKeyVo.customKeyCode != KeyCode.None && Input.GetKey(battleKeyVo.customKeyCode))
        {
            return true;
        }
        return false;
    }

    public BattleKeyVo getBattleKeyVo(BattleKeyEnum battleKeyEnum)
    {
        // Returns null for an action missing from the dictionary.
        return keyEunm2BattleKeyVo.ContainsKey(battleKeyEnum) ? keyEunm2BattleKeyVo[battleKeyEnum] : null;
    }

    public void setBattleCustomKey(BattleKeyEnum battleKeyEnum, KeyCode customKeyCode)
    {
        // Binds the key to the target action and unbinds it from every other action. For example,
        // binding K to jump sets armySkill1's K to None.
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            if (battleKeyVo.keyEnum == battleKeyEnum)
            {
                battleKeyVo.customKeyCode = customKeyCode;
            }
            else
            {
                if (battleKeyVo.customKeyCode == customKeyCode)
                {
                    battleKeyVo.customKeyCode = KeyCode.None;
                }
            }
        }
    }
    
    public bool isCustomKeyExist(KeyCode keyCode)
    {
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            if (battleKeyVo.customKeyCode == keyCode)
            {
                return true;
            }
        }
        return false;
    }

    public bool hasKeyNotSet()
    {
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            // True when some action has lost its default key to another action's custom binding
            // and has no custom key of its own, which leaves it with no working key.
            if (isCustomKeyExist(battleKeyVo.defaultKeyCode) && battleKeyVo.customKeyCode == KeyCode.None)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// This only resets the in-memory values; PlayerPrefs keeps the old ones until saveCustom runs.
    /// </summary>
    public void clearCustom()
    {
        clearCustomKey();
        clearCustomAduio();
        clearCustomFullscreen();
    }

    private void clearCustomKey()
    {
        foreach (BattleKeyVo battleKeyVo in keyEunm2BattleKeyVo.Values)
        {
            battleKeyVo.customKeyCode = getCustomDefauleKeyCode(battleKeyVo.keyEnum);
        }
    }

    private void clearCustomAduio()
    {
        foreach (BattleAudioVo battleAudioVo in audioEnum2BattleAudioVo.Values)
        {
            battleAudioVo.customIsOpen = battleAudioVo.defeaultIsOpen;
            battleAudioVo.customVolume = battleAudioVo.defeaultVolume;
        }
    }

    private void clearCustomFullscreen()
    {
        isFullscreen = defaultFullscreen; 
    }

    private KeyCode getCustomDefauleKeyCode(BattleKeyEnum battleKeyEnum)
    {
        // Returns None for any action without an entry in the initial custom map.
        return keyEnum2CustomDefaultKeyCode.ContainsKey(battleKeyEnum) ? keyEnum2CustomDefaultKeyCode[battleKeyEnum] : KeyCode.None;
    }

}
