/*
 * Fills one guide level entry from its data: name, diamond reward and icon texture, and swaps the
 * reward marker for a passed marker once the player has passed that level type.
 */
using UnityEngine;

public class NewbieGuideLVItem : MonoBehaviour
{
    public GameObject _awardObj;
    public GameObject _passLVObj;
    public UILabel _awardNumberLB;
    public UITexture _iconTex;
    public UILabel _nameLB;

    /// <summary>
    /// 数据
    /// </summary>
    public LevelGuideData _data;

    public void SetInfo(LevelGuideData data)
    {
        _data = data;
        SetIsPass(MainPlayer.Instance.IsLevelGuidePass(data.type));
        _awardNumberLB.text = data.diamond_reward.ToString();
        _iconTex.mainTexture = ResourceLoadManager.Instance.LoadTexture(string.Format("Textures/PVE/{0}", data.icon));
        _nameLB.text = data.name;
    }

    public void SetIsPass(bool isPass)
    {
        // Exactly one of the two markers is active.
        _awardObj.SetActive(!isPass);
        _passLVObj.SetActive(isPass);
    }
}
