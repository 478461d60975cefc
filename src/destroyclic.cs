/*
 * When this object is clicked, plays one of three clips at random through the Main Camera's
 * AudioSource, lowers the shared blowb.cantidadb count and destroys the object.
 */
using UnityEngine;

public class destroyclic : MonoBehaviour
{

	public AudioClip audio1;
	public AudioClip audio2;
	public AudioClip audio3;
	AudioSource source;

	// Use this for initialization
	void Start()
	{
		source = GameObject.Find("Main Camera").GetComponent<AudioSource>();
	}

	// Update is called once per frame
	void Update()
	{
	}
	void OnMouseDown()
	{
		// With integer arguments the upper bound is excluded, so num is 0, 1 or 2, one value per
		// clip.
		int num = Random.Range(0, 3);

		if(num==0){
			source.clip = audio1;
			source.Play();
		}
		if(num==1){
			source.clip = audio2;
			source.Play();
		}
		if(num==2){
			source.clip = audio3;
			source.Play();
		}

		// Keeps the count equal to the live spawned objects, so genera can spawn again once it
		// drops below 25.
		blowb.cantidadb--;

		Destroy(gameObject);
	}
}
