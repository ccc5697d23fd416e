/*
 * Unit tests that build one object with a Renderer and a single behaviour, send it Awake and then
 * Update by name with a chosen deltaTime, and check the position, scale, renderer state or tint
 * that results. The last test instead builds the whole example scene with Program.Build and drives
 * it through Program.Run, so it goes through the example's own frames and commands.
 */
using UnityEngine;
using Xunit;

// J8: the scene's behaviours, called by name as the example calls them.
public class BehaviourTests
{
	/// <summary>
	/// Awake is sent by hand because the stub's AddComponent calls nothing; Start is never sent.
	/// </summary>
	private static GameObject Make<T>(float x, float y) where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.transform.position = new Vector3(x, y, 0.0f);
		gameObject.AddComponent<Renderer>();
		gameObject.AddComponent<T>();
		gameObject.SendMessage("Awake");
		return gameObject;
	}

	private static float Step(GameObject gameObject, float deltaTime)
	{
		Time.deltaTime = deltaTime;
		gameObject.SendMessage("Update");
		return gameObject.transform.position.y;
	}

	[Fact]
	public void GlowBehaviourFadesItsTint()
	{
		GameObject glow = Make<GlowBehaviour>(0.0f, 0.0f);
		Material material = glow.GetComponent<Renderer>().material;
		Assert.Equal(0.0f, material.GetColor("_TintColor").a);
		glow.SendMessage("FadeIn");
		Step(glow, 0.1f);
		// One 0.1 s step after FadeIn is expected to lift alpha from 0 to a fifth of 0.3019608,
		// with red staying at 1.
		Assert.Equal(0.3019608f * 0.2f, material.GetColor("_TintColor").a, 4);
		Assert.Equal(1.0f, material.GetColor("_TintColor").r);
	}

	[Fact]
	public void MoveBarBehaviourSweepsItsDistanceAndStartsAgain()
	{
		GameObject up = Make<MoveBarBehaviour>(0.0f, 1.0f);
		// Starting at y = 1, each 1 s step is expected to add 4 up to 13, and the fourth step to
		// start again at 5; the bar given -10 mirrors this downwards.
		Assert.Equal(new[] { 5.0f, 9.0f, 13.0f, 5.0f }, new[] { Step(up, 1.0f), Step(up, 1.0f), Step(up, 1.0f), Step(up, 1.0f) });
		GameObject down = Make<MoveBarBehaviour>(0.0f, 1.0f);
		down.GetComponent<MoveBarBehaviour>()._moveDistance = -10.0f;
		Assert.Equal(new[] { -3.0f, -7.0f, -11.0f, -3.0f }, new[] { Step(down, 1.0f), Step(down, 1.0f), Step(down, 1.0f), Step(down, 1.0f) });
	}

	[Fact]
	public void SinGraphRunsItsWaveAndWraps()
	{
		GameObject graph = Make<SinGraph>(-20.0f, -3.0f);
		float[] x = new float[9];
		for(int i = 0; i < x.Length; ++i)
		{
			float y = Step(graph, 0.5f);
			Assert.InRange(y, -4.5f, -1.5f);
			x[i] = graph.transform.position.x;
		}
		// Expected x falls 1.5 per half second from -15 to -24, then starts again at -15.
		Assert.Equal(new[] { -15.0f, -16.5f, -18.0f, -19.5f, -21.0f, -22.5f, -24.0f, -15.0f, -16.5f }, x);
	}

	[Fact]
	public void MeasureBarStaysHiddenUntilStartAnalyzingThenMoves()
	{
		GameObject main = new GameObject("Main");
		GameObject bar = Make<MeasureBar>(-20.0f, 1.0f);
		// Parented before the broadcast, which reaches the bar only through Main's children.
		bar.transform.parent = main.transform;
		Renderer renderer = bar.GetComponent<Renderer>();
		Step(bar, 0.5f);
		Assert.False(renderer.enabled);
		Assert.Equal(1.0f, bar.transform.localScale.y);
		main.transform.BroadcastMessage("StartAnalyzing");
		Step(bar, 0.5f);
		Assert.True(renderer.enabled);
		Assert.InRange(bar.transform.localScale.y, 0.0f, 0.999f);
	}

	// J6 with J3, in the example's scene: a back during the analysis stops its particles, and the fingerprint's glow shows again for the next touch.
	[Fact]
	public void BackDuringTheAnalysisStopsItsParticlesAndBringsBackTheGlow()
	{
		GameObject main = Program.Build();
		MainBehaviour behaviour = main.GetComponent<MainBehaviour>();
		ParticleEmitter analysis = behaviour._particleObjectAnalize.GetComponent<ParticleEmitter>();
		// 'wait 4.7' holds the finger for 94 frames before it is lifted.
		foreach(string command in new[] { "back", "down 240 400", "wait 4.7", "up" })
		{
			Program.Run(command.Split(' '), main);
		}
		Assert.True(analysis.emit);
		Assert.False(behaviour._glow.active);
		Program.Run(new[] { "back" }, main);
		Assert.False(analysis.emit);
		Assert.True(behaviour._glow.active);
	}
}
