using UnityEngine;

/// <summary>
/// Sound effects of battle objects, played through the AudioSource on the object that makes them.
/// </summary>
public class AudioUtil
{
    /// <summary>
    /// Plays the clip once on the owner's AudioSource at the player's sound-effect volume (0 while
    /// sound effects are off), over whatever it already plays. Being positioned on the owner, the
    /// sound fades with the owner's distance from the listener as its AudioSource sets.
    /// </summary>
    public static void PlayAudioByDis(Component owner, AudioClip clip)
    {
        BattleAudioVo soundVo = Model.battleSetVo.getBattleAudioVo(BattleAudioEnum.sound);
        getAudioSource(owner).PlayOneShot(clip, soundVo.customIsOpen ? soundVo.customVolume : 0);
    }

    /// <summary>
    /// Stops every sound playing on the owner's AudioSource.
    /// </summary>
    public static void StopAudio(Component owner)
    {
        getAudioSource(owner).Stop();
    }

    /// <summary>
    /// An owner without an AudioSource is given one.
    /// </summary>
    private static AudioSource getAudioSource(Component owner)
    {
        AudioSource audioSource = owner.GetComponent<AudioSource>();
        if (audioSource == null)
        {
            audioSource = owner.gameObject.AddComponent<AudioSource>();
        }
        return audioSource;
    }
}
