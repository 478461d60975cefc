/*
 * Drives the engine frame by frame through scenes each test builds, checking the splash timer,
 * blow detection from the microphone level, bubbles spawning up to 25, the click sound and
 * removal, and quitting by timer or Escape.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests, which share the engine, run one after another.
public class JobTests
{
	/// <summary>
	/// Static state outlives each test, so every test starts unquit, with no bubbles counted and
	/// the same random sequence.
	/// </summary>
	public JobTests() { Engine.quit = false; blowb.cantidadb = 0; Random.InitState(1); }

	static void Run(System.Action scene) { Engine.scenes["test"] = scene; Engine.Load("test"); }

	// Frames of .1 s, the microphone hearing samples of the given level.
	static void Frames(float seconds, float level = 0)
	{
		// Each .1 s frame hears 4410 samples, a tenth of a second at 44100; starting t at .05
		// keeps float rounding off the end, so Frames(.3f) runs t = .05, .15 and .25, three
		// frames.
		for (float t = .05f; t < seconds; t += .1f) { Microphone.Hear(Enumerable.Repeat(level, 4410).ToArray()); Engine.Frame(.1f); }
	}

	[Fact]
	public void SplashLoadsMainAfterItsTime()
	{
		Engine.scenes["main"] = () => { };
		Run(() => new GameObject("splash").AddComponent<waittime>().time = 1);
		Frames(.9f);
		Assert.Equal("test", Engine.scene);
		Frames(.3f);
		Assert.Equal("main", Engine.scene);
	}

	[Fact]
	public void BlowingFollowsTheMicrophone()
	{
		Run(() => new GameObject("blow").AddComponent<blowb>());
		// A level of .5 gives a mean power of .25, above the default umbral of .01; the one silent
		// frame after it fills the 256 newest samples with zeros.
		Frames(.3f, .5f);
		Assert.True(blowb.sopla);
		Frames(.1f);
		Assert.False(blowb.sopla);
	}

	[Fact]
	public void BubblesComeWhileBlowingUpTo25()
	{
		Run(() =>
		{
			new GameObject("blow").AddComponent<blowb>();
			var g = new GameObject("wand").AddComponent<genera>();
			g.posicion = g.gameObject.transform;
			g.objetos = new[] { new GameObject("a"), new GameObject("b"), new GameObject("c") };
			// The three originals leave the scene list, so only clones, whose names end in
			// (Clone), are counted below.
			Engine.objects.RemoveAll(g.objetos.Contains);
		});
		Frames(2);
		Assert.Equal(0, blowb.cantidadb);
		Frames(20, .5f);
		Assert.Equal(25, blowb.cantidadb);
		var bubbles = Engine.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToList();
		Assert.Equal(25, bubbles.Count);
		Assert.Equal(3, bubbles.Distinct().Count());
	}

	[Fact]
	public void ClickPlaysAClipAndRemovesTheBubble()
	{
		var clips = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
		var bubble = new GameObject("bubble");
		Run(() =>
		{
			new GameObject("Main Camera").AddComponent<AudioSource>();
			Engine.objects.Add(bubble);
			var d = bubble.AddComponent<destroyclic>();
			(d.audio1, d.audio2, d.audio3) = (clips[0], clips[1], clips[2]);
		});
		blowb.cantidadb = 1;
		Frames(.1f);
		Engine.Click(bubble);
		var source = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		Assert.True(source.isPlaying);
		Assert.Contains(source.clip, clips);
		Assert.Equal(0, blowb.cantidadb);
		Assert.DoesNotContain(bubble, Engine.objects);
	}

	[Fact]
	public void EndQuitsAfterItsTimeOrOnEscape()
	{
		Run(() => new GameObject("end").AddComponent<end>().time = 1);
		Frames(.9f);
		Assert.False(Engine.quit);
		Frames(.3f);
		Assert.True(Engine.quit);
		Engine.quit = false;
		Engine.Load("test");
		Engine.key = KeyCode.Escape;
		Frames(.1f);
		Assert.True(Engine.quit);
	}
}
