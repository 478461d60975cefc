using UnityEngine;

public class blowb : MonoBehaviour
{
	
	public static bool sopla;
	public static int cantidadb;
	public float umbral = .01f;
	AudioClip micro;
	float[] muestras = new float[256];
	
	void Start()
	{
		micro = Microphone.Start(null, true, 1, 44100);
	}
	
	void Update()
	{
		// Reads the newest samples before the microphone's position; their mean power above
		// umbral means the player blows.
		int pos = Microphone.GetPosition(null) - muestras.Length;
		if(pos < 0)
			pos += micro.samples;
		
		micro.GetData(muestras, pos);
		
		float nivel = 0;
		foreach(float m in muestras)
			nivel += m * m;
		
		sopla = nivel / muestras.Length > umbral;
	}
}
