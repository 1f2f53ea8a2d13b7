/*
 * Spawns at most one HP effect object at a random anchor from _pos, with the main player's current
 * HP deciding how many anchors are eligible. The prefab is loaded from resources when none is
 * assigned, a spawn is attempted on enable, and Update tries again after a random 3 to 4 second
 * interval. No new effect is created while _hpEffect still holds a live object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class PlayerHPEffect : MonoBehaviour {
	public GameObject hpeffectObj;
	private GameObject _hpEffect;
	private float currentTime;
	public List<Transform> _pos = new List<Transform>();
	private int index = -1;
	private float IntervalTime = 1.0f;
	void Start () {
		if(hpeffectObj == null)
		{
			hpeffectObj = ResourceLoadManager.Instance.LoadPrefab("Prefabs_Ui/ItemPrefabs/HPEffect") as GameObject;
		}
	}
	public void OnEnable()
	{
		if(hpeffectObj == null)
		{
			hpeffectObj = ResourceLoadManager.Instance.LoadPrefab("Prefabs_Ui/ItemPrefabs/HPEffect") as GameObject;
		}
		CreatEffect();
	}
	
	// Update is called once per frame
	public void Update () {
		if( Time.time - currentTime > IntervalTime)
		{
			CreatEffect();
			currentTime = Time.time;
		}
	}
	
	public void CreatEffect()
	{
		// HP limits the anchor range: HP 0 or less gives -1 and skips the spawn, and HP of at
		// least _pos.Count allows every anchor. For example, with 5 anchors and HP 3, index is 3,
		// so Random.Range(0, 3) picks anchor 0, 1 or 2.
		if(Singleton<MainPlayer>.Instance.Hp <= 0)
			index = -1;
		else if(Singleton<MainPlayer>.Instance.Hp >= _pos.Count)
			index = _pos.Count;
        	else
        		index = Singleton<MainPlayer>.Instance.Hp;
        	if(index < 0)
        		return;
		// Restarting the timer here also counts the interval from the spawn attempt made in
		// OnEnable.
		currentTime = Time.time;
		int  value = UnityEngine.Random.Range(0, index);
		IntervalTime = UnityEngine.Random.Range(3f, 4f);
		if(_hpEffect == null&&hpeffectObj != null)
		{
			_hpEffect = CommonFunction.InstantiateObject( hpeffectObj,_pos[value] );
		}
	}
}
