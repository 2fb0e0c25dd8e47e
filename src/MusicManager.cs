/*
 * Drives the background AudioSource on the same GameObject; every public call runs the guarded
 * init first, so it works even before Awake, and the volume always comes from the music entry of
 * Model.battleSetVo.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    private AudioSource music;
    private bool isInit;

    private void Awake()
    {
        init();
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        music = GetComponent<AudioSource>();
    }

    /// <summary>
    /// 初始化背景音乐
    /// </summary>
    public void initMusic(string strAudio)
    {
        init();
        // With no AudioSource on the object, music stays null and both public methods do nothing.
        if (music == null)
        {
            return;
        }

        setMusic();

        music.clip = View.ui.getAudioClip(strAudio);
        if (!music.isPlaying)
        {
            music.Play();
        }

    }

    /// <summary>
    /// 重置背景音乐
    /// </summary>
    public void resetMusic()
    {
        init();
        if (music == null)
        {
            return;
        }

        setMusic();
    }

    /// <summary>
    /// 把音量调为和数据一致
    /// </summary>
    private void setMusic()
    {
        BattleAudioVo musicVo = Model.battleSetVo.getBattleAudioVo(BattleAudioEnum.music);
        // Music that is switched off gets volume 0 rather than being stopped, so resetMusic can
        // bring the volume back.
        music.volume = musicVo.customIsOpen ? musicVo.customVolume : 0;
    }
}
