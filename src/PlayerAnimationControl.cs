/*
 * Plays a looping idle sequence on a character's Animation. PlayIdleAni builds an eight-step
 * playlist and, for the idle type, starts PlayerIdleAni, which plays one clip and schedules itself
 * again through the Scheduler. RemoveAni ends the loop by making the next scheduled step return
 * without playing.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;
using UnityEngine.SocialPlatforms;
public class PlayerAnimationControl  
{
   public int Gender;
   AnimationState anistate;
   public string MainCurrentAnimation = "idle01";
   public List<string> AniList = new List<string>();
   Animation animation;
   int anicount = 8;
   /// <summary>
   /// Not reset by PlayIdleAni, so a restart resumes at the step where the previous loop stopped.
   /// </summary>
   int Currentani = 0;
   bool AnoLoop = true;

   /// <summary>
   /// 播放角色的动作
   /// </summary>
   /// <param name="ani"></param>
   /// <param name="aniType"></param>
    public void PlayIdleAni(Animation ani,string aniType,int gender)
    {    
        AnoLoop = true;
        AniList.Clear();
        this.Gender = gender;
        animation = ani;
        // Both branches build the same list: idle01 seven times, then idle02 as the eighth entry.
        if (this.Gender == 0)
        {
            for (int i = 0; i < this.anicount; i++)
            {
                if (i != this.anicount - 1)
                {
                    this.AniList.Add("idle01");
                }
                else
                {
                    this.AniList.Add("idle02");
                }
            }
        }
        else
        {
            for (int i = 0; i < 8; i++)
            {
                if (i != 8 - 1)
                {
                    this.AniList.Add("idle01");
                }
                else
                {
                    this.AniList.Add("idle02");
                }
            }
        }
        // Only the idle type starts playback; any other value just rebuilds the list and clears
        // the stop flag.
        switch(aniType)
        {
            case "idle":
                PlayerIdleAni();
                break;
        }
    }

    /// <summary>
    /// 停止动作
    /// </summary>
    public void RemoveAni()
    {
        AnoLoop = false;
    }
    /// <summary>
    /// 播放角色IDLE动作
    /// </summary>
    public void PlayerIdleAni()
    {
        if (AnoLoop == false)
            return;
        Singleton<AnimationManager>.Instance.PlayAnimation(animation, AniList[Currentani], true, 1f);
        this.MainCurrentAnimation = AniList[Currentani];
        // The index walks 0 to 7 and wraps: after index 7 plays idle02, the next step plays idle01
        // at index 0.
        if (Currentani < anicount - 1)
        {
            Currentani++;
        }
        else
        {
            Currentani = 0;
        }
        if (animation != null)
        {
            // Next step is timed to the clip's length; with a null animation no timer is added and
            // the loop stops here.
            // A pending step is dropped first, so a restart keeps one chain.
            Assets.Script.Common.Scheduler.Instance.RemoveTimer(this.PlayerIdleAni);
            Assets.Script.Common.Scheduler.Instance.AddTimer(this.animation[this.MainCurrentAnimation].length, false, this.PlayerIdleAni);
        }
    }
}
