/*
 * While blowb.sopla is true and fewer than 25 objects exist, spawns a random prefab from objetos
 * at posicion, adds it to blowb.cantidadb, then pauses spawning for 0.1, 0.3 or 0.5 seconds
 * depending on the prefab chosen.
 */
using UnityEngine;
using System.Collections;

public class genera : MonoBehaviour
{
	
	public GameObject[] objetos;
	public Transform posicion;
	int n;
	bool waiting = false;
	
	void Start()
	{
		
	}
	
	void Update()
	{	
		if(blowb.sopla && blowb.cantidadb<25 && !waiting){
			
			// Range(0, 3) yields 0 to 2, so objetos needs at least three entries.
			n = Random.Range(0, 3);
			
			// The coroutine sets waiting before its first yield, so later frames skip spawning
			// until the delay ends.
			StartCoroutine(esperar(n));
			
			Instantiate(objetos[n], posicion.position, Quaternion.identity);
			
			blowb.cantidadb++;

		}
	}
	
	IEnumerator esperar(int num){
		
		waiting = true;
		
		if(num==0){
			yield return new WaitForSeconds(.1f);
			waiting = false;
		}
		if(num==1){
			yield return new WaitForSeconds(.3f);
			waiting = false;
		}
		if(num==2){
			yield return new WaitForSeconds(.5f);
			waiting = false;
		}
		
	}
	
}
