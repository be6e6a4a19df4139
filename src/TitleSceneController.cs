/*
 * Loads the saved player data when it is not yet loaded, then shows the star and item counts in
 * the title's two labels; the instance property looks the controller up once and caches it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's star and item numbers on the title scene.
/// </summary>
public class TitleSceneController : MonoBehaviour {
	
	public Text starNumberTXT;
	public Text itemCountTXT;
	
	private static TitleSceneController _instance;
	
	public static TitleSceneController instance {
		
		get { 
			// A destroyed cached controller compares equal to null, so after a scene reload the
			// controller is looked up again.
			if (_instance == null) {
				_instance = FindObjectOfType<TitleSceneController>();
			}
			
			return _instance;
		}
		
	}
	
	void Awake () {
		if (!GameData.Instance.IsDataLoaded()) {
			GameData.Instance.Load();
		}
		UpdateStarNumber();
		UpdateItemCount();
	}
	
	public void UpdateItemCount() {
		itemCountTXT.text = GameData.Instance.PlayerInfo.ItemNumber.ToString();
	}
	
	public void UpdateStarNumber() {
		starNumberTXT.text = GameData.Instance.PlayerInfo.StarNumber.ToString();
	}
}
