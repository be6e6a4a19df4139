/*
 * Shows the end-of-round results that GameController fills in: score, best score, item count, the
 * new-best label and one medal. The label and medals are only ever turned on here. Their hidden
 * starting state must come from the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBoard : MonoBehaviour {
	
	public Text scoreTXT;
	public Text bestTXT;
	public Text itemCountTXT;
	public Button itemButton;
	public Image newLabel;
	public Image grayMedal;
	public Image yellowMedal;
	

	// Use this for initialization
	void Awake () {
		// The item button is enabled when items remain, but it is never disabled here.
		UpdateItemCount();
		if (GameData.Instance.PlayerInfo.ItemNumber > 0)
			itemButton.interactable = true;
	}
	
	void Start() {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void UpdateItemCount() {
		itemCountTXT.text = GameData.Instance.PlayerInfo.ItemNumber.ToString();
	}
	
	public void SetScore(uint n) {
		scoreTXT.text = n.ToString();
	}
	
	public void SetBest(uint n) {
		bestTXT.text = n.ToString();
	}
	
	public void EnableNewLabel() {
		newLabel.gameObject.SetActive(true);
	}
	
	public void EnableGrayMedal() {
		grayMedal.gameObject.SetActive(true);
	}
	
	public void EnableYellowMedal() {
		yellowMedal.gameObject.SetActive(true);
	}
}
