using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Parse;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host with typed commands, each test with its own PlayerPrefs file and parse/ folder.
/// </summary>
public class GameTests {
	
	/// <summary>
	/// One round: start, spawn the stars, jump, hit the first two stars and land; the asserts show
	/// that it ends with score 200 and 2 stars.
	/// </summary>
	const string Round200 = "start\nspawn\nW\nhit 0\nhit 1\nland\n";
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so each test gets its own folder.
	/// </summary>
	readonly string dir = Directory.CreateTempSubdirectory().FullName;
	
	public GameTests() {
		ParseObject.folder = Path.Combine(dir, "parse");
		NewStart();
	}
	
	/// <summary>
	/// As a new start of the program: GameData and PlayerPrefs are read anew.
	/// </summary>
	void NewStart() {
		PlayerPrefs.path = Path.Combine(dir, "PlayerPrefs.txt");
		// Clears GameData's private static instance, so the next access builds it again from the
		// newly pointed PlayerPrefs.
		typeof(GameData).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}
	
	static string[] Run(string input, params string[] args) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
	
	static string[] States(string[] lines) {
		// State lines count from 0 for the load, so index k holds the state after the k-th
		// command.
		return lines.Where(l => l.StartsWith("game ") || l.StartsWith("title ")).ToArray();
	}
	
	string Prefs() {
		return File.ReadAllText(Path.Combine(dir, "PlayerPrefs.txt"));
	}
	
	[Fact]
	public void ARoundScoresSavesAndReports() {
		string[] lines = Run(Round200 + "restart\nspawn\nW\nhit 0\nland\n");
		string[] states = States(lines);
		// Index 6 follows the land of the first round, index 7 follows restart, and index 11
		// follows the land of the second round, which scores 100 with its one hit.
		Assert.StartsWith("game score 200 stars 2 ", states[6]);
		Assert.EndsWith("over True page True best 200 new True gray False yellow True items 10 camera 6.4", states[6]);
		Assert.StartsWith("game score 0 ", states[7]);
		Assert.EndsWith("over True page True best 200 new False gray True yellow False items 10 camera 6.4", states[11]);
		// Three stars were hit and the dog landed twice across the two rounds.
		Assert.Equal(3, lines.Count(l => l.StartsWith("play score")));
		Assert.Equal(2, lines.Count(l => l.StartsWith("play hitGround")));
		Assert.Contains("report score 200 to BestScore", lines);
		Assert.Contains("report score 100 to BestScore", lines);
		Assert.Contains("BEST=200", Prefs());
	}
	
	[Fact]
	public void SpawnShowsStarRowsAndClearHidesThem() {
		Run("start\nspawn\n");
		StarSpawner spawner = Object.FindObjectOfType<StarSpawner>();
		Star[] stars = Object.FindObjectsOfType<Star>();
		Assert.Equal(spawner.starCount, stars.Length);
		for (int i = 0; i < stars.Length; ++i) {
			Vector3 offset = stars[i].transform.position - spawner.transform.position;
			Assert.Equal(spawner.spacingY * i, offset.y);
			Assert.Contains(offset.x / spawner.spacingX, new float[] { 0, 1, 2, 3, 4 });
		}
		Run("start\nspawn\nclear\n");
		Assert.Empty(Object.FindObjectsOfType<Star>());
	}
	
	[Fact]
	public void ProgressIsKeptToTheNextStart() {
		// The first line is the title's state, printed before any command.
		Assert.Equal("title stars 0 items 10", Run(Round200)[0]);
		Assert.Contains("VERSION=1", Prefs());
		NewStart();
		string[] states = States(Run("start\nspawn\nW\nhit 0\nland\n"));
		Assert.Equal("title stars 2 items 10", states[0]);
		// Index 5 follows the land; the title line above shows the 2 stars kept from the first
		// run.
		Assert.Contains(" best 200 ", states[5]);
		Assert.Contains("VERSION=2", Prefs());
	}
	
	[Fact]
	public void ButtonsRestartGoBackSilenceAndQuit() {
		string[] lines = Run("start\nsilent 1\nspawn\nW\nhit 0\nland\nrestart\nback\nstart\nEscape\nback\n");
		string[] states = States(lines);
		Assert.DoesNotContain(lines, l => l.StartsWith("play "));
		// Index 6 follows the land; index 7 follows restart, which keeps the star won in that
		// round.
		Assert.Contains(" over True ", states[6]);
		Assert.StartsWith("game score 0 stars 1 ", states[7]);
		Assert.Contains(" over False page False ", states[7]);
		Assert.Equal("title stars 1 items 10", states[8]);
		// Escape quits, so the last "back" is never read: 11 states, one for the load and one for
		// each of ten commands.
		Assert.Equal(11, states.Length);
		Assert.StartsWith("game ", states[10]);
	}
	
	[Fact]
	public void KeysAndSwipesSteerTheDog() {
		string[] states = States(Run("start\nD\nA 2\nland\ntouch -8\nW\n"));
		// D held for one frame moves the dog 0.1 to the right; A held for two frames moves it 0.2
		// to the left.
		Assert.Contains(" dog (0.10, 0.50, 0.00) ", states[2]);
		Assert.Contains(" dog (-0.10, 0.50, 0.00) ", states[3]);
		Assert.Contains(" dog (-0.16, 0.69, 0.00) ", states[5]);
		Doge dog = Object.FindObjectOfType<Doge>();
		Assert.Equal(-1, dog.transform.localScale.x);
		Assert.True(dog.GetComponent<Animator>().GetBool("IsLeft"));
		// The swipe's -5 and the jump's 15, capped to 10 together; W in the air did not jump again.
		Assert.Equal(-3.162, dog.rigidbody2D.velocity.x, 3);
		Assert.Equal(9.487, dog.rigidbody2D.velocity.y, 3);
	}
	
	[Fact]
	public void CameraSizeFollowsScreenRatio() {
		Assert.EndsWith("camera 4.8", Run("start\n", "600", "800")[^1]);
		Assert.EndsWith("camera 6.4", Run("start\n", "900", "1600")[^1]);
		Assert.EndsWith("camera 5.7", Run("start\n", "400", "600")[^1]);
		Assert.EndsWith("camera 5", Run("start\n", "800", "600")[^1]);
	}
	
	[Fact]
	public void BuyingItemsTakesThousandStars() {
		// Set in memory before the run, so the program's load reads it and the title shows 1001
		// stars.
		PlayerPrefs.SetInt("STARNUMBER", 1001);
		string[] states = Run("buy\nbuy\n");
		// One buy takes 1000 stars for 3 items; the second, with 1 star left, changes nothing.
		Assert.Equal(new[] { "title stars 1001 items 10", "title stars 1 items 13", "title stars 1 items 13" }, states);
	}
	
	[Fact]
	public void PlayerRecordAndSessionLogReachParse() {
		Run(Round200 + "restart\nspawn\nW\nhit 0\nland\n");
		JsonElement users = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "parse", "USERINFO.json"))).RootElement;
		JsonProperty user = Assert.Single(users.EnumerateObject());
		// The id of the single player record is the value the game saved under OBJECTID.
		Assert.Contains("OBJECTID=" + user.Name, Prefs());
		Assert.Equal(200, user.Value.GetProperty("BestScore").GetInt32());
		JsonElement logs = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "parse", "SESSIONLOG.json"))).RootElement;
		JsonElement[] log = logs.EnumerateObject().Select(p => p.Value).ToArray();
		Assert.Equal(200, log[0].GetProperty("Score").GetInt32());
		Assert.Equal(2, log[0].GetProperty("SessionStars").GetInt32());
		// The flag is stored as 1 or 0; the second session, which scores 100 under a best of 200,
		// gets 0.
		Assert.Equal(1, log[0].GetProperty("IsBestScore").GetInt32());
		Assert.Equal(1, log[1].GetProperty("SessionStars").GetInt32());
		Assert.Equal(0, log[1].GetProperty("IsBestScore").GetInt32());
	}
}
