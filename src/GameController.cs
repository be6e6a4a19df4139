/*
 * Holds the round's state and UI. It prepares the shared GameData session counters and shows the
 * star and score counts. It accepts star and score awards, and it ends the round. GameOver records
 * the best score, picks a medal and times the session. It then shows the start page and score
 * board and saves the data. Other scripts reach it through the static instance property, and Doge
 * reads IsGameOver every physics step to stop moving.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GameController : MonoBehaviour {
	
	public Text scoreTXT;
	public Text starNumberTXT;
	public GameObject StartPage;
	public AudioClip scoreAudio;
	public AudioClip hitGroundAudio;
	public ScoreBoard scoreBoard;
	public bool silent;
	public int grayMedalScore = 100;
	public int yellowMedalScore = 200;
	
	private bool isGameOver;
	
	private static GameController _instance;
	
	/// <summary>
	/// The first access searches the scene for the controller and caches it, and later calls return
	/// the cached one.
	/// </summary>
	public static GameController instance {
		
		get { 
			if (_instance == null) {
				_instance = FindObjectOfType<GameController>();
			}
			
			return _instance;
		}
		
	}
	
	void Awake () {
		// Awake runs before any Start, so the text fields show loaded values before play begins.
		InitGameData();
	}
	
	// Use this for initialization
	void Start () {
		StartPage.SetActive( false );
		
		GameData.Instance.SessionLog.StartTime = DateTime.UtcNow;
	}
	
	void Update() {
		if ( Input.GetKey( KeyCode.Escape ) ) {
			QuitGame();
		}
	}
	
	void InitGameData() {
		if (!GameData.Instance.IsDataLoaded()) {
			GameData.Instance.Load();
		}
		// The session stats reset on every scene load, even when data was loaded by an earlier
		// run.
		GameData.Instance.SessionLog.SessionStars = 0;
		GameData.Instance.SessionLog.IsBestScore = Utilities.FALSE;
		GameData.Instance.SessionLog.Score = 0;
		GameData.Instance.SessionLog.ItemUsedNumber = 0;
		
		starNumberTXT.text = GameData.Instance.PlayerInfo.StarNumber.ToString();
		scoreTXT.text = GameData.Instance.SessionLog.Score.ToString();
	}
	
	public void AddStar(uint n) {
		GameData.Instance.PlayerInfo.StarNumber += n;
		GameData.Instance.SessionLog.SessionStars += n;
		starNumberTXT.text = GameData.Instance.PlayerInfo.StarNumber.ToString();
	}
	
	public void AddScore(uint n) {
		GameData.Instance.SessionLog.Score += n;
		scoreTXT.text = GameData.Instance.SessionLog.Score.ToString();
	}
	
	public void RestartLevel() {
		// Reloading the game scene rebuilds all scene objects, so the counters are reset again by
		// InitGameData.
		isGameOver = false;
		Application.LoadLevel(Utilities.SCENENAME_GAME);
	}
	
	public void GameOver(Vector3 position) {
		if (!silent)
			AudioSource.PlayClipAtPoint(hitGroundAudio, position);
		
		// A new best score is written first, so SetBest below already shows it and Save persists
		// it.
		if (GameData.Instance.SessionLog.Score > GameData.Instance.PlayerInfo.BestScore) {
			GameData.Instance.PlayerInfo.BestScore = GameData.Instance.SessionLog.Score;
			GameData.Instance.SessionLog.IsBestScore = Utilities.TRUE;
			scoreBoard.EnableNewLabel();
		}
		
		// Report score to game center
		GameCenter.instance.ReportScore(GameData.Instance.SessionLog.Score);
		
		// With the defaults, a score of 150 earns the gray medal, 250 earns the yellow one, and 80
		// earns neither.
		if (GameData.Instance.SessionLog.Score >= yellowMedalScore)
			scoreBoard.EnableYellowMedal();
		else if (GameData.Instance.SessionLog.Score >= grayMedalScore)
			scoreBoard.EnableGrayMedal();
		
		isGameOver = true;
		
		GameData.Instance.SessionLog.EndTime = DateTime.UtcNow;
		// The duration is counted from Start to here in milliseconds, so a 90-second run stores
		// 90000.
		GameData.Instance.SessionLog.Duration = (int)(GameData.Instance.SessionLog.EndTime - GameData.Instance.SessionLog.StartTime).TotalMilliseconds;
		
		StartPage.SetActive( true );
		StartPage.GetComponent<Animator>().SetTrigger("Enter");
		
		scoreBoard.SetScore(GameData.Instance.SessionLog.Score);
		scoreBoard.SetBest(GameData.Instance.PlayerInfo.BestScore);
		
		// Save runs last, after every PlayerInfo and SessionLog field for this round has been set.
		GameData.Instance.Save();
	}
	
	public void PlayAudio(Vector3 position) {
		if (!silent)
			AudioSource.PlayClipAtPoint(scoreAudio, position);
	}
	
	public void SetSilent(bool value) {
		this.silent = value;
	}
	
	public void QuitGame() {
		Application.Quit();
	}
	
	public bool IsGameOver() {
		return isGameOver;
	}
}
