/*
 * Quits the application when Escape is pressed, or on the first frame after `time` seconds have
 * passed since Start.
 */
using UnityEngine;
using System.Collections;

public class end : MonoBehaviour {
	
	public float time;
	bool flag = false;
	
	void Start () {
		
		StartCoroutine(waiting());

	}
	
	IEnumerator waiting(){
		
		yield return new WaitForSeconds(time);
		// Update reads this flag each frame and performs the quit.
		flag = true;
	}
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		if(flag){
			Application.Quit();
		}
	}
}
