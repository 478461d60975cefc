/*
 * Loads the scene named main once `time` seconds have passed since Start; the coroutine sets a
 * flag that Update checks every frame.
 */
using UnityEngine;
using System.Collections;

public class waittime : MonoBehaviour {
	
	public float time;
	bool flag = false;
	
	void Start () {
		
		StartCoroutine(waiting());

	}
	
	IEnumerator waiting(){
		
		yield return new WaitForSeconds(time);
		flag = true;
	}
	
	void Update () {
		
		if(flag){
			Application.LoadLevel("main");
		}
	}
}
