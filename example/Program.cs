// The host: does the engine's part for the game's scripts. It builds the two scenes as their scene
// files would, loads the title, and plays from commands typed one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The layer number under which Main registers the name Ground and on which BuildGame puts the
/// Ground object, so the name and the object's layer match.
/// </summary>
public static class Program {
	
	const int GroundLayer = 8;
	/// <summary>
	/// The dog's height when it stands on the ground at height 0.
	/// </summary>
	const float StandingY = 0.5f;
	
	public static void Main(string[] args) {
		// Numbers then print and parse with a dot whatever the machine's locale, so state lines
		// read "camera 6.4" and not "camera 6,4".
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The size is taken only when at least two arguments are given; with none or one, the
		// screen is 640 by 1136.
		Screen.width = args.Length > 1 ? int.Parse(args[0]) : 640;
		Screen.height = args.Length > 1 ? int.Parse(args[1]) : 1136;
		LayerMask.names[GroundLayer] = "Ground";
		// LoadLevel calls the builder stored under the scene's name, so both builders must be
		// registered before the first load.
		Application.scenes[Utilities.SCENENAME_TITLE] = BuildTitle;
		Application.scenes[Utilities.SCENENAME_GAME] = BuildGame;
		// Reset because Main can run again in the same process, as the tests do; a quit left from
		// the last run would otherwise end this one before any command.
		Application.hasQuit = false;
		Application.LoadLevel(Utilities.SCENENAME_TITLE);
		// One state line after the load and one after each command, so the result of the k-th
		// command is the state line at index k.
		PrintState();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			// Runs of spaces give no empty words; a blank line gives no words and falls through to
			// "unknown command".
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			PrintState();
		}
	}
	
	static void Command(string[] words) {
		// Each lookup gives null when the loaded scene has no such object, so a command works only
		// in the scene that holds its target; of these four, the title scene holds only the
		// UIScript.
		GameController game = Object.FindObjectOfType<GameController>();
		UIScript ui = Object.FindObjectOfType<UIScript>();
		StarSpawner spawner = Object.FindObjectOfType<StarSpawner>();
		Doge dog = Object.FindObjectOfType<Doge>();
		// The count is the second word, or 1 when there is none, so "frames" alone runs one frame
		// and "silent" alone turns silence on.
		int n = words.Length > 1 ? int.Parse(words[1]) : 1;
		switch (words.Length > 0 ? words[0] : "") {
			case "start": ui.StartButtonOnClick(); break;
			case "back": ui.BackButtonOnClick(); break;
			case "leaderboard": ui.LeaderBoardButtonOnClick(); break;
			case "buy": ui.MassStarsItemButtonOnClick(); break;
			case "restart": game.RestartLevel(); break;
			// Only the value 1 turns silence on; any other number turns it off.
			case "silent": game.SetSilent(n == 1); break;
			case "spawn": spawner.SpawnStars(); break;
			case "clear": spawner.DestroyStars(); break;
			case "frames": Frames(n); break;
			case "touch":
				// The swipe lasts exactly one frame and moves n sideways and nothing up.
				Input.touches.Add(new Touch { deltaPosition = new Vector2(n, 0) });
				Frames(1);
				Input.touches.Clear();
				break;
			case "hit":
				// n indexes the active stars in the order their objects were made; the message
				// stands for the dog touching that star.
				Star star = Object.FindObjectsOfType<Star>()[n];
				star.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = dog.gameObject });
				break;
			case "land":
				// Puts the dog back at standing height and at rest; its GroundCheck child, 0.6
				// lower, is then at -0.1, so the two straddle the Ground object at height 0 for
				// the frame run next.
				dog.transform.position = new Vector3(dog.transform.position.x, StandingY, 0);
				dog.rigidbody2D.velocity = Vector2.zero;
				Frames(1);
				break;
			case "A": case "D": case "W": case "Escape":
				// The command word is the key's name; the key is held for n frames and then
				// released.
				Input.keys.Add((KeyCode) Enum.Parse(typeof(KeyCode), words[0]));
				Frames(n);
				Input.keys.Clear();
				break;
			default: Console.WriteLine("unknown command"); break;
		}
	}
	
	static void Frames(int n) {
		// Stops as soon as a frame quits the application, so no frame runs after a quit.
		for (int i = 0; i < n && !Application.hasQuit; ++i)
			Application.RunFrame();
	}
	
	static void PrintState() {
		TitleSceneController title = Object.FindObjectOfType<TitleSceneController>();
		// Checked first because the title scene has no GameController, whose fields the game line
		// reads.
		if (title) {
			Console.WriteLine("title stars " + title.starNumberTXT.text + " items " + title.itemCountTXT.text);
			return;
		}
		GameController game = Object.FindObjectOfType<GameController>();
		ScoreBoard board = game.scoreBoard;
		Console.WriteLine("game score " + game.scoreTXT.text + " stars " + game.starNumberTXT.text
			+ " dog " + Object.FindObjectOfType<Doge>().transform.position + " over " + game.IsGameOver()
			+ " page " + game.StartPage.activeSelf + " best " + board.bestTXT.text
			+ " new " + board.newLabel.gameObject.activeSelf + " gray " + board.grayMedal.gameObject.activeSelf
			+ " yellow " + board.yellowMedal.gameObject.activeSelf + " items " + board.itemCountTXT.text
			+ " camera " + Camera.main.orthographicSize);
	}
	
	static T Add<T>(string name, Transform parent = null) where T : Component, new() {
		// The new object adds itself to the scene list, so every object made here belongs to the
		// scene being built.
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent;
		return obj.AddComponent<T>();
	}
	
	static Text Label(string name, Transform parent = null) {
		Text text = Add<Text>(name, parent);
		// Starts at "0" so the state lines show a number even before a script writes the label.
		text.text = "0";
		return text;
	}
	
	static Image Hidden(string name, Transform parent) {
		Image image = Add<Image>(name, parent);
		// Starts inactive; the game's state line prints whether the New label and each medal are
		// active.
		image.gameObject.SetActive(false);
		return image;
	}
	
	static void BuildTitle() {
		Add<UIScript>("Canvas");
		TitleSceneController title = Add<TitleSceneController>("TitleSceneController");
		title.starNumberTXT = Label("StarNumber");
		title.itemCountTXT = Label("ItemCount");
	}
	
	static void BuildGame() {
		Camera camera = Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		Resolution resolution = camera.gameObject.AddComponent<Resolution>();
		// The tests show the size chosen by screen shape: 900 by 1600 gives 6.4, 400 by 600 gives
		// 5.7, 600 by 800 gives 4.8, and 800 by 600 keeps the camera's 5.
		resolution.Size9_16 = 6.4f;
		resolution.Size2_3 = 5.7f;
		resolution.Size3_4 = 4.8f;
		
		GameController game = Add<GameController>("GameController");
		game.scoreTXT = Label("Score");
		game.starNumberTXT = Label("StarNumber");
		game.scoreAudio = new AudioClip { name = "score" };
		game.hitGroundAudio = new AudioClip { name = "hitGround" };
		// The ScoreBoard's own object serves as the game's start page, with the board's labels,
		// button and medals as its children.
		ScoreBoard board = Add<ScoreBoard>("StartPage");
		board.gameObject.AddComponent<Animator>();
		game.StartPage = board.gameObject;
		game.scoreBoard = board;
		board.scoreTXT = Label("Score", board.transform);
		board.bestTXT = Label("Best", board.transform);
		board.itemCountTXT = Label("ItemCount", board.transform);
		board.itemButton = Add<Button>("ItemButton", board.transform);
		board.newLabel = Hidden("New", board.transform);
		board.grayMedal = Hidden("GrayMedal", board.transform);
		board.yellowMedal = Hidden("YellowMedal", board.transform);
		Add<GameCenter>("GameCenter").leaderboardID = "BestScore";
		Add<UIScript>("Canvas");
		
		// Left at the default height 0 and put on GroundLayer; it is the only object made on that
		// layer.
		new GameObject("Ground").layer = GroundLayer;
		Doge dog = Add<Doge>("Doge");
		dog.gameObject.tag = "Player";
		dog.gameObject.AddComponent<Animator>();
		dog.gameObject.AddComponent<Rigidbody2D>();
		dog.transform.position = new Vector3(0, StandingY, 0);
		new GameObject("GroundCheck").transform.parent = dog.transform;
		// Set 0.6 below the dog, so at standing height 0.5 the check sits at -0.1, just under the
		// ground.
		dog.transform.Find("GroundCheck").localPosition = new Vector3(0, -0.6f, 0);
		
		StarSpawner spawner = Add<StarSpawner>("StarSpawner");
		spawner.transform.position = new Vector3(-10, 3, 0);
		spawner.prefab = Add<Star>("Star").gameObject;
		// Inactive, so the finders and the frame calls skip the template and only spawned stars
		// are counted.
		spawner.prefab.SetActive(false);
	}
}
