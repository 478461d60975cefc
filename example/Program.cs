/*
 * Registers a splash scene with a 2 s waittime and a main scene holding the audio source, blowb, a
 * genera wand with three bubble prefabs and a 60 s end, then prints the time, scene, blowing flag,
 * bubble count and playing clip after each command.
 */
using UnityEngine;

// The engine host: builds the scenes, then turns each typed line into frames of .02 s.
var noise = new System.Random();
var clips = new[] { new AudioClip { name = "pop1" }, new AudioClip { name = "pop2" }, new AudioClip { name = "pop3" } };
Engine.scenes["splash"] = () => new GameObject("splash").AddComponent<waittime>().time = 2;
Engine.scenes["main"] = () =>
{
	new GameObject("Main Camera").AddComponent<AudioSource>();
	new GameObject("microphone").AddComponent<blowb>();
	var g = new GameObject("wand").AddComponent<genera>();
	g.posicion = g.gameObject.transform;
	g.objetos = new[] { new GameObject("bubble0"), new GameObject("bubble1"), new GameObject("bubble2") };
	foreach (var prefab in g.objetos)
	{
		Engine.objects.Remove(prefab); // prefabs stay out of the scene
		var d = prefab.AddComponent<destroyclic>();
		(d.audio1, d.audio2, d.audio3) = (clips[0], clips[1], clips[2]);
	}
	new GameObject("end").AddComponent<end>().time = 60;
};
Engine.Load("splash");

for (string line; !Engine.quit && (line = System.Console.ReadLine()) != null;)
{
	var word = line.Split(' ');
	// Only objects still in the scene list are searched, so removed prefabs are never clicked;
	// with no bubble present, click does nothing.
	var bubble = Engine.objects.Find(o => o.GetComponent<destroyclic>() != null);
	if (word[0] == "click" && bubble != null)
		Engine.Click(bubble);
	if (word[0] == "back")
		Engine.key = KeyCode.Escape;
	// A second word gives seconds at 50 frames each: "blow 1.5" runs 75 frames, and a lone word
	// runs one.
	for (int f = word.Length > 1 ? (int)(float.Parse(word[1]) * 50) : 1; f > 0 && !Engine.quit; f--)
	{
		// 882 samples are .02 s at the 44100 rate blowb records at; they stay zero unless the
		// command is blow.
		var samples = new float[882];
		for (int i = 0; word[0] == "blow" && i < samples.Length; i++)
			samples[i] = (float)noise.NextDouble() - .5f;
		Microphone.Hear(samples);
		Engine.Frame(.02f);
	}
	var source = GameObject.Find("Main Camera")?.GetComponent<AudioSource>();
	System.Console.WriteLine($"time {Engine.time:0.00} scene {Engine.scene} blowing {blowb.sopla} bubbles {blowb.cantidadb} sound {(source?.isPlaying == true ? source.clip.name : "none")}{(Engine.quit ? " quit" : "")}");
}
