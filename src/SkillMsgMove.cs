/*
 * Displays a prop's skill popup. Awake caches the child widgets and schedules the object's
 * destruction after DurationTime seconds. ShowPropSkill fills the widgets from the prop config and
 * slides the popup to TargetPoint.
 */
using UnityEngine;
using System.Collections;

public class SkillMsgMove : MonoBehaviour
{
    float DurationTime = 6f;

    public Vector3 TargetPoint;

    private UISprite PropIcon;
    private UISprite PropQuality;
    private UILabel PropName;
    private UILabel PropSkillIntroduce;
    private UISprite PropBg;

    void Awake()
    {
        PropIcon = transform.FindChild("PropIcon").GetComponent<UISprite>();
        PropQuality = transform.FindChild("PropQuality").GetComponent<UISprite>();
        PropName = transform.FindChild("PropName").GetComponent<UILabel>();
        PropSkillIntroduce = transform.FindChild("SkillIntro").GetComponent<UILabel>();
        PropBg = transform.FindChild("PropBg").GetComponent<UISprite>();
        StartCoroutine(DestroySelf());
    }
    IEnumerator DestroySelf()
    {
        yield return new WaitForSeconds(DurationTime);
        Destroy(this.gameObject);
    }
    void Update()
    {
    }
    public void ShowPropSkill(int propid)
    {
        PropData temp = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(propid);
        PropIcon.spriteName = temp.spritename;
        // The quality number picks both the frame sprite and the background sprite, named quality
        // plus N and qualityBG plus N.
        PropQuality.spriteName = "quality" + temp.quanlity.ToString();
        PropName.text = temp.name;
        PropSkillIntroduce.text = temp.triggertips;
        PropBg.spriteName = string.Format("qualityBG{0}", temp.quanlity.ToString());
        // TargetPoint must be set before this call; the move takes half a second.
        TweenPosition.Begin(this.gameObject, 0.5f, TargetPoint);
    }

}
