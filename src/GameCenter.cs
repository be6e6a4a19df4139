using UnityEngine;

/// <summary>
/// Signs the local player in to Game Center and reports scores to the game's leaderboard.
/// </summary>
public class GameCenter : MonoBehaviour {
	
	public string leaderboardID;
	
	private static GameCenter _instance;
	
	public static GameCenter instance {
		
		get { 
			if (_instance == null) {
				_instance = FindObjectOfType<GameCenter>();
			}
			
			return _instance;
		}
		
	}
	
	void Start () {
		Social.localUser.Authenticate(success => Debug.Log("Game Center sign-in: " + success));
	}
	
	public void ReportScore(uint score) {
		Social.ReportScore(score, leaderboardID, success => Debug.Log("Score reported: " + success));
	}
}
