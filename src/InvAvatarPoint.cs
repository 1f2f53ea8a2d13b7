/*
 * Mounts decoration prefabs under a point in a character's hierarchy, with at most one object per
 * slot. Attach clones the prefab as a child of this transform and records it by slot. Given a null
 * prefab, it destroys whatever that slot holds. WearOtherClass decides which points receive a slot
 * by checking slotlist.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Avatar Point")]
public class InvAvatarPoint : MonoBehaviour
{
    // The prefab instantiated into the point
    GameObject mPrefab = null;
    /// <summary>
    /// The most recently instantiated clone; mSlotToGo holds the per-slot references used for
    /// removal.
    /// </summary>
    GameObject mChild = null;

    public enum Slot
    {
        None,
        Hat,
        Wing,
        BG,
        Aureole,
        glasses,
        Dice,
    }

    /// <summary>
    /// The slots this point accepts; Attach does not read it, so callers filter on it.
    /// </summary>
    public List<Slot> slotlist = new List<Slot>();  

    //对应部位生成专属Gameobject对象
    Dictionary<Slot, GameObject> mSlotToGo = new Dictionary<Slot, GameObject>();
    
    /// <summary>
    /// mPrefab is compared with the last prefab attached on any slot, not per slot. The old slot
    /// object is removed before Add, so the dictionary does not throw on a duplicate key.
    /// </summary>
    public void Attach(GameObject prefab,Slot slot=Slot.None )
    {
        //如果不是同一个或要卸下
        if (mPrefab != prefab || prefab == null)
        {
            //赋值
            mPrefab = prefab;

            //如果对应部位已经存在对应物体
            if (mSlotToGo.ContainsKey(slot))
            {
                //先摧毁对应部位的Gameobject
                Object.Destroy(mSlotToGo[slot]);
                //移除对应部位对应的物体
                mSlotToGo.Remove(slot);
            }

            //如果要穿上一件衣服
            if (mPrefab != null)
            {
                //保存自己身上的transform组件
                Transform myTrans = transform;

                //克隆出一个带骨骼的新的Gameobject并存起来
                mChild = Object.Instantiate(mPrefab, myTrans.position, myTrans.rotation) as GameObject;
                mSlotToGo.Add(slot, mChild);
				
                //取出克隆出来的新Gameobject身上的transform组件
                Transform t = mChild.transform;
                // Parenting before setting local values makes the offsets below relative to this
                // point.
                t.parent = myTrans;

				//调节坐标使装饰品和模型位置一致方式模型变形
				switch (slot)
                {
                    case Slot.None:
                    case Slot.Hat:
                    case Slot.Wing:
                    case Slot.BG:
                    case Slot.Aureole:
                    case Slot.glasses:
                        t.localPosition = Vector3.zero;
                        break;
                    case Slot.Dice:
                        // Dice sits 0.08 units above the point; every other listed slot lands
                        // exactly on it.
                        t.localPosition = new Vector3(0f,0.08f,0f);
                        break;
                    default:
                        break;
                }

                //调节和模型的角度一致
                t.localRotation = Quaternion.identity;
                //调节缩放比例
                t.localScale = Vector3.one;
            }
        }
    }
}
