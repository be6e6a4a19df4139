/*
 * Handles title and menu button clicks: it loads the game or title scene and trades stars for
 * items.
 */
using UnityEngine;

public class UIScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Start the game
	void StartGame()
	{
		Application.LoadLevel(Utilities.SCENENAME_GAME);
	}
	
	void BackToTitle()
	{
		Application.LoadLevel(Utilities.SCENENAME_TITLE);
	}
	
	#region button clicks
	public void StartButtonOnClick()
	{
		StartGame();
	}
	
	public void LeaderBoardButtonOnClick()
	{
		Debug.Log("LeaderBoardButtonOnClick");
	}
	
	public void BackButtonOnClick()
	{
		BackToTitle();
	}
	
	public void MassStarsItemButtonOnClick()
	{
		// The check keeps the unsigned star count from wrapping; 1250 stars become 250 and add 3
		// items, and then the title screen counts refresh.
		if (GameData.Instance.PlayerInfo.StarNumber >= 1000) {
			GameData.Instance.PlayerInfo.StarNumber -= 1000;
			GameData.Instance.PlayerInfo.ItemNumber += 3;
			TitleSceneController.instance.UpdateItemCount();
			TitleSceneController.instance.UpdateStarNumber();
		}
	}
	#endregion
}
