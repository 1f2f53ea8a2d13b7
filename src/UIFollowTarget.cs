/*
 * In LateUpdate, places this UI object over a point above the target. The target position, raised
 * by offY, is projected to the screen by the main camera and then back into world space by the UI
 * camera, with z forced to 0. While the target, the main camera or the UI camera is missing, it
 * only fetches the cameras again.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to an object will make it follow the specified target.
/// </summary>

[AddComponentMenu("NGUI/Examples/UIFollow TargetView")]
public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	Transform mTrans;
	public Camera mGameCamera;
	public Camera mUICamera;
	private bool isGetModleBounds = false;
	public float offY = 1.73f;
	void Awake ()
	{
		mTrans = transform;
	}

	void LateUpdate ()
	{
		if (target != null && UnityEngine.Camera.main != null && mUICamera != null)
		{
			// Measured only once, so a target assigned later keeps the first offY.
			if(!isGetModleBounds)
			{
				var skinnedMesh = target.GetComponentInChildren<SkinnedMeshRenderer>();
				if(skinnedMesh)
				{
					// Uses the height of the first SkinnedMeshRenderer's bounds plus 0.1, so a
					// model 1.8 tall gives an offY of 1.9; without such a renderer, the offY set
					// in the Inspector stays.
					offY = skinnedMesh.bounds.size.y+0.1f;
				}
				isGetModleBounds = true;
			}
			Vector3 tempTargetPosition = target.position + new Vector3(0f, offY, 0f);
			//首先也是通过WorldToScreenPoint这个方法 把3D世界的坐标转换到屏幕上。
			Vector3 tempTargetPositionOnScreen = UnityEngine.Camera.main.WorldToScreenPoint(tempTargetPosition);//watcher的屏幕坐标
			//再使用UICamera 这个2D摄像机把屏幕上的坐标转换到UI这个2D世界中
			Vector3 tempNewActorPosition = mUICamera.ScreenToWorldPoint(tempTargetPositionOnScreen);
			////最后把转换前后UI和Actor的坐标赋给Actor
			mTrans.position = new Vector3(tempNewActorPosition.x, tempNewActorPosition.y, 0);
		}
		else
		{
			mGameCamera = UnityEngine.Camera.main;
			mUICamera = UICamera.currentCamera;
		}
	}
}
