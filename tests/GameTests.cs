using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		Host.NewScene();
		UnityEngine.Random.InitState(1);
		PointCalculateScript.coinCollected = PointCalculateScript.mangoCollected = 0;
		Level6RandomCoinGeneration.coinCollected = 0;
		PlayerCollision.health = 100f;
		PlayerCollision.comingSoon = false;
		Level1SoundManager.hitSoundPlaying = Level1SoundManager.coinCollectPlaying = Level1SoundManager.mangoCollectPlaying = false;
	}

	static T Find<T>() where T : Component => GameObject.live.Select(g => g.GetComponent<T>()).First(c => c != null);

	static GameObject At(string name, float x, float y = 0)
	{
		var obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		return obj;
	}

	static void Play(Level level, int steps)
	{
		for (int i = 0; i < steps; i++)
			level.Step();
	}

	// The player stands x units past a platform at the origin for one step; returns what was made.
	static List<GameObject> PassPlatform<T>(int level, int coins, int mangoes, float x, Action<T> set) where T : Component
	{
		BackgroundManager.levelPlaying = level;
		PointCalculateScript.coinCollected = coins;
		PointCalculateScript.mangoCollected = mangoes;
		At("Player", x).tag = "Player";
		Host.Add(new GameObject("Platform"), set);
		var before = GameObject.live.ToList();
		Host.Step();
		return GameObject.live.Except(before).ToList();
	}

	[Fact]
	public void BackgroundManagerPublishesItsLevel()
	{
		new Level(7);
		Assert.Equal(7, BackgroundManager.levelPlaying);
	}

	[Fact]
	public void PlatformPlacesOneNextPlatformAheadAndGoesFarBehind()
	{
		var level = new Level(3);
		Play(level, 10);
		var platforms = GameObject.live.Where(g => g.GetComponent<DestroyBackground>() != null).Select(g => g.transform.position.x);
		Assert.Equal(new[] { 0f, 51f }, platforms);
		Play(level, 480);
		Assert.DoesNotContain(0f, platforms);
	}

	[Theory]
	[InlineData(1, 9, 0, "Platform", 0)]
	[InlineData(1, 10, 0, "End", 0)]
	[InlineData(2, 0, 14, "Platform", 0)]
	[InlineData(2, 0, 15, "End", 0)]
	[InlineData(8, 0, 15, "End", -1)]
	[InlineData(12, 0, 0, "End", 0)]
	[InlineData(51, 0, 0, "End", 0)]
	[InlineData(20, 99, 99, "Platform", 0)]
	public void PlatformChainEndsOnTheLevelGoal(int level, int coins, int mangoes, string placed, float y)
	{
		var made = PassPlatform<DestroyBackground>(level, coins, mangoes, 1, d => { d.platforms = new[] { Host.Prefab("Platform") }; d.lastPlatform = Host.Prefab("End"); });
		Assert.Equal(placed + "(Clone)", Assert.Single(made).name);
		Assert.Equal(new Vector3(51, y, 0), made[0].transform.position);
	}

	[Fact]
	public void PlatformDestroysItself58BehindAndStillPlacesTheNext()
	{
		PassPlatform<DestroyBackground>(1, 0, 0, 58, d => d.platforms = new[] { Host.Prefab("Next") });
		Assert.Equal(new[] { "Player", "Next(Clone)" }, GameObject.live.Select(g => g.name));
	}

	[Theory]
	[InlineData(true, 70, 130)]
	[InlineData(false, 0, 0)]
	public void HeartComesOnAboutOneRegularPlatformInThree(bool heartPrefab, int least, int most)
	{
		int hearts = 0;
		for (int i = 0; i < 300; i++)
		{
			Host.NewScene();
			var made = PassPlatform<DestroyBackground>(1, 0, 0, 1, d => { d.platforms = new[] { Host.Prefab("Platform") }; d.health = heartPrefab ? Host.Prefab("Heart") : null; });
			var heart = made.FirstOrDefault(g => g.name == "Heart(Clone)");
			if (heart != null)
			{
				Assert.Equal(new Vector3(51, 4.089852f, 0), heart.transform.position);
				hearts++;
			}
		}
		Assert.InRange(hearts, least, most);
	}

	[Fact]
	public void FloaterPlacesTheNextFloater38AheadAnd15Up()
	{
		Play(new Level(3), 10);
		Assert.Contains(GameObject.live, g => g.name.StartsWith("Floater") && g.transform.position.Equals(new Vector3(38, 15, 0)));
	}

	[Theory]
	[InlineData(1, 49, 0, "Floater", 38, 15)]
	[InlineData(1, 50, 0, "End", 51, 0)]
	[InlineData(5, 0, 15, "Floater", 38, 15)]
	[InlineData(5, 0, 16, "End", 51, 0)]
	[InlineData(6, 99, 99, "Floater", 38, 15)]
	public void FloaterChainEndsOnItsOwnGoal(int level, int coins, int mangoes, string placed, float x, float y)
	{
		var made = PassPlatform<DestroyBackgroundFloater>(level, coins, mangoes, 1, d => { d.platforms = new[] { Host.Prefab("Floater") }; d.lastPlatform = Host.Prefab("End"); });
		Assert.Equal(placed + "(Clone)", Assert.Single(made).name);
		Assert.Equal(new Vector3(x, y, 0), made[0].transform.position);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(6)]
	public void GeneratorSpawnsANewBatchOnceTheLastIsCounted(int number)
	{
		var level = new Level(number);
		level.player.transform.position = new Vector3(0, 100, 0);
		Host.Step();
		Assert.Equal(10, Level.Count<CollectableScript>());
		Assert.IsType(number == 6 ? typeof(Level6RandomCoinGeneration) : typeof(RandomCoinGeneration), Find<Level6RandomCoinGeneration>());
		Level6RandomCoinGeneration.coinCollected = 9;
		Host.Step();
		Assert.Equal(10, Level.Count<CollectableScript>());
		Level6RandomCoinGeneration.coinCollected = 10;
		Host.Step();
		Assert.Equal(20, Level.Count<CollectableScript>());
		Assert.Equal(0, Level6RandomCoinGeneration.coinCollected);
	}

	static Level6RandomCoinGeneration Generator(int level, float coinCount)
	{
		BackgroundManager.levelPlaying = level;
		var generator = Host.Add<RandomCoinGeneration>(At("Generator", 0), g =>
		{
			g.follow = g.transform;
			g.coinCount = coinCount;
			g.coin = new[] { Host.Prefab("Coin"), Host.Prefab("Diamond"), Host.Prefab("Mango") };
		});
		Host.Add<Collider>(generator.gameObject);
		generator.gameObject.SendMessage("Awake");
		return generator;
	}

	[Fact]
	public void BatchIsHalfCoinsThreeTenthsDiamondsAndTwoTenthsMangoes()
	{
		Generator(1, 1000);
		Host.Step();
		int Count(string name) => GameObject.live.Count(g => g.name == name + "(Clone)");
		Assert.InRange(Count("Coin"), 450, 550);
		Assert.InRange(Count("Diamond"), 250, 350);
		Assert.InRange(Count("Mango"), 150, 250);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(0, 0)]
	public void InvisibleWallAddsOnePickupAndGoes(int layer, int added)
	{
		Generator(1, 5);
		Host.Step();
		var wall = At("Wall", 0);
		wall.layer = layer;
		Host.Add<Collider>(wall);
		Host.Step();
		Assert.Equal(5 + added, GameObject.live.Count(g => g.name.EndsWith("(Clone)")));
		Assert.Equal(added == 0, GameObject.live.Contains(wall));
	}

	[Theory]
	[InlineData(2, 200, true)]
	[InlineData(2, 10, false)]
	[InlineData(6, 200, false)]
	public void MangoCapEndsTheMangoes(int level, float coinCount, bool done)
	{
		Generator(level, coinCount);
		Host.Step();
		Assert.Equal(done, Level6RandomCoinGeneration.allMangoesDone);
	}

	[Fact]
	public void PlayerCollectsACoin()
	{
		var level = new Level(1);
		level.player.transform.position = new Vector3(0, 100, 0);
		Host.Step();
		var coin = UnityEngine.Object.Instantiate(Find<Level6RandomCoinGeneration>().coin[0], level.player.transform.position, Quaternion.identity);
		Host.Step();
		Host.Step();
		Assert.DoesNotContain(coin, GameObject.live);
		Assert.Equal(1, PointCalculateScript.coinCollected);
		Assert.Equal(1, RandomCoinGeneration.coinCollected);
		Assert.Equal("coin", Assert.Single(level.sound.played).name);
		Assert.Contains(GameObject.live, g => g.name == "Particle(Clone)");
	}

	[Theory]
	[InlineData("mango", 0, 1, 50, false, true)]
	[InlineData("heart", 0, 0, 100, true, false)]
	[InlineData("diamond", 0, 0, 50, false, false)]
	public void CollectingCountsByTag(string tag, int coins, int mangoes, float health, bool coinSound, bool mangoSound)
	{
		PlayerCollision.health = 50;
		Host.Add<Collider>(new GameObject("Player") { tag = "Player" });
		var pickup = new GameObject("Pickup") { tag = tag };
		Host.Add<Collider>(pickup);
		Host.Add<CollectableScript>(pickup, c => c.coinParticle = Host.Prefab("Particle"));
		Host.Step();
		Assert.Equal((coins, mangoes, health, coinSound, mangoSound, 1), (PointCalculateScript.coinCollected, PointCalculateScript.mangoCollected,
			PlayerCollision.health, Level1SoundManager.coinCollectPlaying, Level1SoundManager.mangoCollectPlaying, Level6RandomCoinGeneration.coinCollected));
		Assert.DoesNotContain(pickup, GameObject.live);
	}

	[Theory]
	[InlineData(6, 25.1f, 1)]
	[InlineData(1, 25.1f, 1)]
	[InlineData(1, 25f, 0)]
	public void PickupLeftBehindCountsTowardItsBatch(int level, float cameraX, int counted)
	{
		BackgroundManager.levelPlaying = level;
		Host.Add<Camera>(At("Camera", cameraX)).gameObject.tag = "MainCamera";
		var pickup = Host.Add<CollectableScript>(new GameObject("Pickup")).gameObject;
		Host.Step();
		Assert.Equal(counted, Level6RandomCoinGeneration.coinCollected);
		Assert.Equal(counted == 0, GameObject.live.Contains(pickup));
	}

	[Fact]
	public void EachRequestedSoundPlaysOnceOnTheNextStep()
	{
		var level = new Level(1);
		level.player.transform.position = new Vector3(0, 100, 0);
		Host.Step();
		Level1SoundManager.hitSoundPlaying = Level1SoundManager.coinCollectPlaying = Level1SoundManager.mangoCollectPlaying = true;
		Host.Step();
		Host.Step();
		Assert.Equal(new[] { "hit", "coin", "mango" }, level.sound.played.Select(c => c.name));
	}

	[Theory]
	[InlineData(true, 10, 0.9f)]
	[InlineData(true, -10, 0)]
	[InlineData(false, -10, -0.9f)]
	public void CameraEasesTowardItsTarget(bool oneDirectionOnly, float targetX, float x)
	{
		var camera = Host.Add<CameraFollowFloater>(new GameObject("Camera"), f => { f.target = At("Target", targetX, 4).transform; f.oneDirectionOnly = oneDirectionOnly; });
		Host.Step();
		Assert.Equal(x, camera.transform.position.x, 4);
		Assert.Equal(x == 0 ? 0 : 0.08f, camera.transform.position.y, 4);
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Theory]
	[InlineData(1, 0.05f)]
	[InlineData(0, 0)]
	public void BackgroundScrollsWhileThePlayerRuns(float inputX, float backX)
	{
		var level = new Level(1);
		level.player.GetComponent<RaycastCharacterInput>().x = inputX;
		Play(level, 100);
		Vector2 Offset(string name) => Level.Named(name).GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
		Assert.Equal(backX, Offset("Back").x, 4);
		Assert.Equal(0.1f, Offset("Clouds").x, 4);
	}

	[Theory]
	[InlineData("Animal rib", 40, 150, 199)]
	[InlineData("Bee", 30, 40 - 0.12f, 49 - 0.12f)]
	[InlineData("Monkey", 50, 40, 79)]
	public void ObstacleRecyclesAheadOnceFarBehind(string name, float behind, float min, float max)
	{
		var level = new Level(1);
		level.player.GetComponent<RaycastCharacterInput>().x = 0;
		var obstacle = Level.Named(name).transform;
		level.player.transform.position = new Vector3(behind - 0.5f, 100, 0);
		Play(level, 1);
		Assert.InRange(obstacle.position.x, -0.2f, 0);
		var ahead = new List<float>();
		for (int i = 0; i < 50; i++)
		{
			obstacle.position = new Vector3(0, obstacle.position.y, 0);
			level.player.transform.position = new Vector3(behind + 0.5f, 100, 0);
			Play(level, 1);
			ahead.Add(obstacle.position.x - level.player.transform.position.x);
		}
		Assert.All(ahead, a => Assert.InRange(a, min - 0.01f, max + 0.01f));
		Assert.True(ahead.Max() - ahead.Min() > (max - min) * 0.8f);
	}

	[Fact]
	public void DecorationsBobAndDukhuRaisesComingSoon()
	{
		var level = new Level(1);
		Play(level, 1);
		Assert.Equal(-7.307663f + Mathf.Sin(4 * Mathf.PI / 180), Level.Named("Dukhu").transform.position.y, 4);
		Assert.False(PlayerCollision.comingSoon);
		Play(level, 20);
		Assert.True(Level.Named("Dukhu").transform.position.y > -5 && PlayerCollision.comingSoon);
		Assert.Equal(1 + Mathf.Sin(21 * 0.03f), Level.Named("Cotton").transform.position.y, 4);
		Assert.NotEqual(new Vector3(), Level.Named("Bee jitter").transform.position);
	}

	[Theory]
	[InlineData(typeof(BushChanger), 3)]
	[InlineData(typeof(ChristmasGroundChanger), 6)]
	[InlineData(typeof(FrontObjectChanger), 8)]
	[InlineData(typeof(KaktaruaScript), 4)]
	[InlineData(typeof(Level1BackChanger), 8)]
	[InlineData(typeof(Level3WaterPlantChanger), 4)]
	[InlineData(typeof(Level5FlowerChanger), 3)]
	[InlineData(typeof(Level6CloudChanger), 5)]
	[InlineData(typeof(Level6RockChanger), 2)]
	[InlineData(typeof(Level7BackHillChanger), 3)]
	[InlineData(typeof(Level7BoneChanger), 4)]
	[InlineData(typeof(Level7GlowingLightChanger), 5)]
	[InlineData(typeof(Level7TreeChanger), 7)]
	[InlineData(typeof(Level8TreeChanger), 4)]
	[InlineData(typeof(Level9BackChanger), 6)]
	[InlineData(typeof(Level9FrontObjectChanger), 6)]
	[InlineData(typeof(PetalsChanger), 4)]
	public void SpriteChangerPicksOneOfItsRange(Type changer, int sprites)
	{
		var sprite = new GameObject(changer.Name).AddComponent<tk2dSprite>();
		sprite.gameObject.AddComponent(changer);
		var picked = new HashSet<int>();
		for (int i = 0; i < 100; i++)
		{
			sprite.gameObject.SendMessage("Start");
			picked.Add(sprite.spriteId);
		}
		Assert.Equal(Enumerable.Range(0, sprites), picked.OrderBy(id => id));
	}

	[Fact]
	public void TriggerObjectsAreOnLayer13()
	{
		Play(new Level(1), 1);
		var triggers = new Component[] { Find<AnimalRibScript>(), Find<BeeMovementScript>(), Find<CollectableScript>(), Find<Level3TriggerScript>(), Find<Level8MonkeyBounce>() };
		Assert.All(triggers, t => Assert.Equal(13, t.gameObject.layer));
	}

	[Theory]
	[InlineData(1500, 675, "back to main Menu", "MainMenu")]
	[InlineData(1499, 675, "", "")]
	public void ComingSoonBackButtonLoadsTheMainMenu(float x, float y, string logged, string loaded)
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Application.loadedLevelName = "";
		var picture = new Texture2D();
		var screen = Host.Add<coomingSoon_BG>(new GameObject("Coming soon"), c => c.comingSoon_BG = picture).gameObject;
		GUI.click = new Vector2(x, y);
		GUI.drawn.Clear();
		var log = Host.Logged(() => screen.SendMessage("OnGUI"));
		Assert.Equal((new Rect(0, 0, 1920, 1080), picture), Assert.Single(GUI.drawn));
		Assert.Equal(logged, log.Split(Environment.NewLine)[0]);
		Assert.Equal(loaded, Application.loadedLevelName);
	}
}
