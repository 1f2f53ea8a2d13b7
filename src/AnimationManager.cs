/*
 * Plays a named clip on a legacy Animation component: sets that clip's speed if the clip exists,
 * then cross-fades to it or plays it at once; a null component does nothing.
 */
using UnityEngine;

public class AnimationManager : Singleton<AnimationManager>
{
    public void Initialize()
    {
    }

    public void Uninitialize()
    { 
    
    }

    public void PlayAnimation(Animation ani, string aniName, bool isCrossFade = false, float speed = 1.0f)
    {
        if (ani != null)
        {
            if (ani[aniName] != null)
            {
                ani[aniName].speed = speed;
            }
            if(isCrossFade)
                ani.CrossFade(aniName);
            else
                ani.Play(aniName);
        }
    }
}
