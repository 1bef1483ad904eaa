// Plays Unity's part on the stand-ins in stubs/: builds a level from the game's scripts in code (no
// scene files; art and sounds are blank placeholders), sends Unity's messages on fixed steps of
// 0.02 s, and prints what happens. Debug.Log and print go to standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Unity's message loop and trigger physics over the live objects.</summary>
public static class Host
{
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();
	static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	public static void NewScene()
	{
		GameObject.live.Clear();
		started.Clear();
		touching.Clear();
		Time.time = 0;
	}

	public static T Add<T>(GameObject obj, Action<T> set = null) where T : Component
	{
		var component = obj.AddComponent<T>();
		set?.Invoke(component);
		return component;
	}

	// A prefab is an object outside the scene, only ever instantiated.
	public static GameObject Prefab(string name, string tag = "Untagged")
	{
		var prefab = new GameObject(name) { tag = tag };
		GameObject.live.Remove(prefab);
		return prefab;
	}

	// What Unity's log (standard error) received while the action ran.
	public static string Logged(Action action)
	{
		var log = new StringWriter();
		var standardError = Console.Error;
		Console.SetError(log);
		try { action(); }
		finally { Console.SetError(standardError); }
		return log.ToString();
	}

	// The scene has loaded: every object made so far wakes, with its fields set.
	public static void Awake()
	{
		foreach (var obj in GameObject.live.ToArray())
			obj.SendMessage("Awake");
	}

	public static void Step()
	{
		Time.time += Time.deltaTime;
		Send("FixedUpdate");
		Triggers();
		Send("Update");
	}

	static void Send(string message)
	{
		foreach (var obj in GameObject.live.ToArray())
		{
			if (!GameObject.live.Contains(obj))
				continue;
			if (started.Add(obj))
				obj.SendMessage("Start");
			obj.SendMessage(message);
		}
	}

	// OnTriggerEnter to both objects when two colliders begin to overlap.
	static void Triggers()
	{
		var colliders = GameObject.live.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToArray();
		for (int i = 0; i < colliders.Length; i++)
			for (int j = i + 1; j < colliders.Length; j++)
			{
				Collider a = colliders[i], b = colliders[j];
				if (!GameObject.live.Contains(a.gameObject) || !GameObject.live.Contains(b.gameObject))
					continue;
				Vector3 d = a.transform.position - b.transform.position;
				bool overlap = Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y;
				if (!overlap)
					touching.Remove((a, b));
				else if (touching.Add((a, b)))
				{
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
			}
	}
}

/// <summary>A level built in code, as its scene would hold it.</summary>
public class Level
{
	public const float RunSpeed = 10f;
	public const float JumpHeight = 12f;
	public static readonly Type[] SpriteChangers =
	{
		typeof(BushChanger), typeof(ChristmasGroundChanger), typeof(FrontObjectChanger), typeof(KaktaruaScript),
		typeof(Level1BackChanger), typeof(Level3WaterPlantChanger), typeof(Level5FlowerChanger), typeof(Level6CloudChanger),
		typeof(Level6RockChanger), typeof(Level7BackHillChanger), typeof(Level7BoneChanger), typeof(Level7GlowingLightChanger),
		typeof(Level7TreeChanger), typeof(Level8TreeChanger), typeof(Level9BackChanger), typeof(Level9FrontObjectChanger),
		typeof(PetalsChanger),
	};
	public GameObject player, camera, generator;
	public AudioSource sound;

	public Level(int number)
	{
		Host.NewScene();
		Host.Add<BackgroundManager>(new GameObject("Background"), b => b.level = number);
		player = new GameObject("Player") { tag = "Player" };
		var input = Host.Add<RaycastCharacterInput>(player, i => i.x = 1);
		Host.Add<Collider>(player, c => c.size = new Vector2(1, JumpHeight));
		camera = new GameObject("Camera") { tag = "MainCamera" };
		Host.Add<Camera>(camera);
		Host.Add<CameraFollowFloater>(camera, f => { f.target = player.transform; f.oneDirectionOnly = true; });
		var sounds = new GameObject("Sound");
		sound = Host.Add<AudioSource>(sounds);
		Host.Add<Level1SoundManager>(sounds, m =>
		{
			m.hitSound = new AudioClip { name = "hit" };
			m.coinCollectSound = new AudioClip { name = "coin" };
			m.mangoCollectSound = new AudioClip { name = "mango" };
		});

		var particle = Host.Prefab("Particle");
		GameObject Pickup(string name, string tag)
		{
			var pickup = Host.Prefab(name, tag);
			Host.Add<Collider>(pickup);
			Host.Add<CollectableScript>(pickup, c => c.coinParticle = particle);
			return pickup;
		}
		GameObject end = Host.Prefab("End platform"), endFloater = Host.Prefab("End floater"), heart = Pickup("Heart", "heart");
		var platforms = new[] { Host.Prefab("Platform A"), Host.Prefab("Platform B") };
		foreach (var platform in platforms.Append(new GameObject("Platform")))
			Host.Add<DestroyBackground>(platform, d => { d.platforms = platforms; d.lastPlatform = end; d.health = heart; });
		var floaters = new[] { Host.Prefab("Floater A"), Host.Prefab("Floater B") };
		foreach (var floater in floaters.Append(new GameObject("Floater")))
			Host.Add<DestroyBackgroundFloater>(floater, d => { d.platforms = floaters; d.lastPlatform = endFloater; });

		generator = new GameObject("Pickup generator");
		Host.Add<Collider>(generator);
		var coins = (Level6RandomCoinGeneration)generator.AddComponent(number == 6 ? typeof(Level6RandomCoinGeneration) : typeof(RandomCoinGeneration));
		coins.follow = player.transform;
		coins.coin = new[] { Pickup("Coin", "coin"), Pickup("Diamond", "diamond"), Pickup("Mango", "mango") };
		coins.coinCount = 10;
		coins.coinRangeX = 20;
		coins.coinRangeY = 0.5f;
		coins.coinStartY = 1;
		var wall = new GameObject("Invisible wall") { layer = 1 };
		wall.transform.position = new Vector3(30, 0, 0);
		Host.Add<Collider>(wall);

		Host.Add<Renderer>(Host.Add<BackMove>(new GameObject("Back"), b => b.characterInput = input).gameObject);
		Host.Add<Renderer>(Host.Add<CloudMove>(new GameObject("Clouds")).gameObject);
		Host.Add<AnimalRibScript>(new GameObject("Animal rib"), a => a.player = player.transform);
		Host.Add<BeeMovementScript>(new GameObject("Bee"), b => { b.player = player.transform; b.distance = 40; });
		Host.Add<BeeMovement>(new GameObject("Bee jitter"));
		Host.Add<Level8MonkeyBounce>(new GameObject("Monkey"), m => { m.player = player.transform; m.distance = 30; });
		Host.Add<CottonUpDown>(new GameObject("Cotton"));
		Host.Add<DukhuMove>(new GameObject("Dukhu"));
		Host.Add<Level3TriggerScript>(new GameObject("Level 3 trigger"));
		foreach (var changer in SpriteChangers)
		{
			var obj = new GameObject(changer.Name);
			obj.AddComponent<tk2dSprite>();
			obj.AddComponent(changer);
		}
		Host.Awake();
	}

	// The controller package moves the player, and the generator's trigger with it; then Unity's step.
	public void Step()
	{
		var move = new Vector3(player.GetComponent<RaycastCharacterInput>().x * RunSpeed * Time.deltaTime, 0, 0);
		player.transform.position += move;
		generator.transform.position += move;
		Host.Step();
	}

	public static GameObject Named(string name) => GameObject.live.First(g => g.name == name);

	public static int Count<T>() where T : Component => GameObject.live.Count(g => g.GetComponent<T>() != null);
}

public static class Program
{
	public static int Main(string[] args)
	{
		var inv = CultureInfo.InvariantCulture;
		if (args.Length == 3 && args[0] == "comingsoon")
			return ComingSoon(float.Parse(args[1], inv), float.Parse(args[2], inv));
		if (args.Length != 2 || !int.TryParse(args[0], out int number) || !float.TryParse(args[1], NumberStyles.Float, inv, out float seconds))
		{
			Console.Error.WriteLine("usage: example LEVEL SECONDS | example comingsoon X Y");
			return 2;
		}
		var level = new Level(number);
		int heard = 0;
		for (int step = 1; step <= Math.Round(seconds / Time.deltaTime); step++)
		{
			level.Step();
			foreach (var clip in level.sound.played.Skip(heard))
				Console.WriteLine($"  t={Time.time:0.00} sound: {clip.name}");
			heard = level.sound.played.Count;
			if (step % 50 == 0)
				Console.WriteLine($"t={Time.time:0}s player x={level.player.transform.position.x:0.0} camera x={level.camera.transform.position.x:0.0}"
					+ $" coins={PointCalculateScript.coinCollected} mangoes={PointCalculateScript.mangoCollected} health={PlayerCollision.health}"
					+ $" pickups={Level.Count<CollectableScript>()} platforms={Level.Count<DestroyBackground>()}"
					+ $" end platform={(GameObject.live.Any(g => g.name.StartsWith("End platform")) ? "out" : "no")}");
		}
		Console.WriteLine("sprites: " + string.Join(", ", Level.SpriteChangers.Select(t => $"{t.Name} {Level.Named(t.Name).GetComponent<tk2dSprite>().spriteId}")));
		Console.WriteLine("layers: " + string.Join(", ", new[] { "Animal rib", "Bee", "Monkey", "Level 3 trigger" }.Select(n => $"{n} {Level.Named(n).layer}")));
		Console.WriteLine("offsets: " + string.Join(", ", new[] { "Back", "Clouds" }.Select(n => $"{n} {(Vector3)Level.Named(n).GetComponent<Renderer>().material.GetTextureOffset("_MainTex")}")));
		Console.WriteLine("positions: " + string.Join(", ", new[] { "Animal rib", "Bee", "Bee jitter", "Monkey", "Cotton", "Dukhu" }.Select(n => $"{n} {Level.Named(n).transform.position}")));
		Console.WriteLine($"comingSoon={PlayerCollision.comingSoon}");
		return 0;
	}

	// The coming-soon screen at 1920x1080, clicked at (x, y) in GUI coordinates.
	static int ComingSoon(float x, float y)
	{
		Screen.width = 1920;
		Screen.height = 1080;
		var screen = new GameObject("Coming soon");
		Host.Add<coomingSoon_BG>(screen, c => { c.comingSoon_BG = new Texture2D { name = "coming soon" }; c.back = new GUIStyle(); });
		GUI.click = new Vector2(x, y);
		var log = Host.Logged(() => screen.SendMessage("OnGUI"));
		foreach (var (rect, image) in GUI.drawn)
			Console.WriteLine($"drew {image.name} at {rect.x},{rect.y} size {rect.width}x{rect.height}");
		Console.WriteLine(log == "" ? "logged nothing" : "logged: " + log.Trim().Replace(Environment.NewLine, " | "));
		Console.WriteLine(Application.loadedLevelName == "" ? "loaded no level" : "loaded level " + Application.loadedLevelName);
		return 0;
	}
}
