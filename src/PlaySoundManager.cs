/*
 * Plays one-shot clips through NGUITools at the stored volume unless sound is switched off; the
 * on/off flag and the volume live in PlayerPrefs under CloseSound and MusicVolume.
 */
using UnityEngine;

/// <summary>
/// 播放一次性音效（Resources/Music/ 下的音频）。音乐开关和音量保存在 PlayerPrefs，设置界面打开时读回。
/// </summary>
public static class PlaySoundManager
{
    //关闭后不再播放
    public static bool isCloseSound
    {
        get { return PlayerPrefs.GetInt("CloseSound", 0) == 1; }
        set { PlayerPrefs.SetInt("CloseSound", value ? 1 : 0); }
    }

    public static bool GetMusicIsOpen()
    {
        return !isCloseSound;
    }

    public static float GetPlayerSoundVolume()
    {
        // Defaults to full volume 1 when nothing has been stored.
        return PlayerPrefs.GetFloat("MusicVolume", 1f);
    }

    public static void SetMusicVolume(float volume)
    {
        PlayerPrefs.SetFloat("MusicVolume", volume);
    }

    /// <summary>
    /// name 为 Music/ 下的路径，如 "sys_click"、"Dice/sys_dice_normal"
    /// </summary>
    public static void PlaySoundOneShot(string name)
    {
        if (isCloseSound)
        {
            return;
        }
        // A null clip is skipped silently, so a wrong path plays nothing.
        AudioClip clip = CommonFunction.LoadAudio("Music/" + name);
        if (clip != null)
        {
            NGUITools.PlaySound(clip, GetPlayerSoundVolume());
        }
    }
}
