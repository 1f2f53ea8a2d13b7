/*
 * Fills one level tile on the PVE screen from a LevelData: the background and selection-frame
 * textures chosen by the screen's current dungeon type, the icon, an optional flag, the lock and
 * cleared marks, and the name. The cleared-level list on MainPlayer decides both the lock and the
 * cleared mark.
 */
using UnityEngine;
using System;

public class PveItem : MonoBehaviour {
	public UITexture mTollgateBG;
	public UITexture mTollgateSelect;
	public UITexture mFlagIcon;
	public UISprite mLockIcon;
	public UISprite mTollgateIcon;
	public UILabel mTollgateName;
	public GameObject mIsPassObj;
	
    private LevelData _data;
    public LevelData Data
    {
        get { return _data; }
    }

    public void SetInfo(LevelData data)
    {
        _data = data;
		string path = string.Format("Textures/PVE/{0}", data.background);
		// A dungeon type outside these three leaves both textures as they were.
		switch(Singleton<UISystem>.Instance.PVEUI.CurrentType){
		case DungeonTypeEnum.Normal:  //普通
			mTollgateBG.mainTexture = ResourceLoadManager.Instance.LoadTexture(path);
			mTollgateSelect.mainTexture = ResourceLoadManager.Instance.LoadTexture("Textures/PVE/NormalSelect");
			break;
		case DungeonTypeEnum.Activity:  //活动
			mTollgateBG.mainTexture = ResourceLoadManager.Instance.LoadTexture(path);
			mTollgateSelect.mainTexture = ResourceLoadManager.Instance.LoadTexture("Textures/PVE/ActivitySelect");
			break;
		case DungeonTypeEnum.Elite:  //精英
			mTollgateBG.mainTexture = ResourceLoadManager.Instance.LoadTexture(path);
			mTollgateSelect.mainTexture = ResourceLoadManager.Instance.LoadTexture("Textures/PVE/EliteSelect");
			break;
		}

		mTollgateIcon.spriteName = data.icon;

		// NONE is the value that means no flag; any other value is a texture name under
		// Textures/PVE.
		if("NONE" != data.flag){
            mFlagIcon.gameObject.SetActive(true);
			string flagpath = string.Format("Textures/PVE/{0}", data.flag);
			mFlagIcon.mainTexture = ResourceLoadManager.Instance.LoadTexture(flagpath);
		}else{
			mFlagIcon.gameObject.SetActive(false);
		}

        // A pre_id of 0 means no prerequisite, so the tile is never locked; otherwise it stays
        // locked until the previous level's id is in the cleared list.
        if(0 == data.pre_id)
        {
            mLockIcon.gameObject.SetActive(false);
        }
        else
        {
            if(Singleton<MainPlayer>.Instance.mClearanceList.Contains((uint)data.pre_id))
            {
                mLockIcon.gameObject.SetActive(false);
            }
            else
            {
                mLockIcon.gameObject.SetActive(true);
            }
        }

		// The cleared mark needs this level's own id in the list, and a level with neither a
		// pre_id nor a next_id never shows it.
		if(0 != data.pre_id || 0 != data.next_id){
			if(Singleton<MainPlayer>.Instance.mClearanceList.Contains((uint)data.id)){
				mIsPassObj.gameObject.SetActive(true);
			}else{
				mIsPassObj.gameObject.SetActive(false);
			}
		}else{
			mIsPassObj.gameObject.SetActive(false);
		}
        mTollgateName.text = data.name;
    }

    public void SetSelectBG(bool isSelect)
    {
        mTollgateSelect.gameObject.SetActive(isSelect);
    }
}
