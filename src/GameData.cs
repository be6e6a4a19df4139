/*
 * Keeps player data and the current session log in one process-wide object. Load fills the player
 * data from device info and PlayerPrefs, using defaults on first run, and sets the session
 * counters to zero. Save writes the player fields back to PlayerPrefs and then calls Upload, which
 * hands the data to ParseUtility. The object is created on first access and stays alive across
 * scene loads, so Load runs only once per app run.
 */
using UnityEngine;
using System;

public class UserInfo {
	public string ObjectId;
	public string DeviceUniqueIdentifier;
	public string OperatingSystem;
	public string DeviceModel;
	public uint StarNumber;
	public uint BestScore;
	public uint HasAds;
	public uint ItemNumber;
	public uint Version;
}

public class SessionLog {
	public string DeviceUniqueIdentifier;
	public string IpAddress;
	public uint SessionStars;
	public uint Score;
	public uint IsBestScore;
	public uint ItemUsedNumber;
	public int Duration;
	public DateTime StartTime;
	public DateTime EndTime;
}

public class GameData {
	
	private static GameData _instance;
	
	public UserInfo PlayerInfo;
	public SessionLog SessionLog;
	
	
	private bool isDataLoaded;
	
	/// <summary>
	/// The constructor is private, so every caller shares the object made by Instance.
	/// </summary>
	private GameData() {
		PlayerInfo = new UserInfo();
		this.SessionLog = new SessionLog();
	}
	
	public static GameData Instance {
		
		get { 
			if (_instance == null) {
				_instance = new GameData();
			}
			
			return _instance;
		}
		
	}
	
	public bool IsDataLoaded() { return isDataLoaded; }
	
	public void Load() {
		PlayerInfo.DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
		PlayerInfo.OperatingSystem = SystemInfo.operatingSystem;
		PlayerInfo.DeviceModel = SystemInfo.deviceModel;
		// On first run the defaults are 0 stars, a best score of 0, HasAds set to TRUE and 10
		// items.
		PlayerInfo.StarNumber = (uint) PlayerPrefs.GetInt(Utilities.DATAKEY_STARNUMBER, 0);
		PlayerInfo.BestScore = (uint) PlayerPrefs.GetInt(Utilities.DATAKEY_BEST, 0);
		PlayerInfo.HasAds = (uint) PlayerPrefs.GetInt(Utilities.DATAKEY_HASADS, Utilities.TRUE);
		PlayerInfo.ItemNumber = (uint) PlayerPrefs.GetInt(Utilities.DATAKEY_ITEMNUMBER, 10);
		PlayerInfo.Version = (uint) PlayerPrefs.GetInt(Utilities.DATAKEY_VERSION, 0);
		
		// Get player object id
		PlayerInfo.ObjectId = PlayerPrefs.GetString(Utilities.DATAKEY_OBJECTID);
		// When no object id has been stored, ParseUtility.SaveNewPlayerInfo is called.
		if (string.IsNullOrEmpty(PlayerInfo.ObjectId)) {
			ParseUtility.Instance.SaveNewPlayerInfo();
		}
		
		// Refresh version number
		PlayerInfo.Version += 1;
		
		this.SessionLog.DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
		this.SessionLog.IpAddress = Network.player.ipAddress;
		this.SessionLog.SessionStars = 0;
		this.SessionLog.IsBestScore = Utilities.FALSE;
		this.SessionLog.Score = 0;
		this.SessionLog.ItemUsedNumber = 0;
		
		isDataLoaded = true;
	}
	
	public void Save() {
		// The unsigned counters are cast to int, since PlayerPrefs stores only int values.
		PlayerPrefs.SetInt(Utilities.DATAKEY_STARNUMBER, (int) PlayerInfo.StarNumber);
		PlayerPrefs.SetInt(Utilities.DATAKEY_BEST, (int) PlayerInfo.BestScore);
		PlayerPrefs.SetInt(Utilities.DATAKEY_HASADS, (int) PlayerInfo.HasAds);
		PlayerPrefs.SetInt(Utilities.DATAKEY_ITEMNUMBER, (int) PlayerInfo.ItemNumber);
		PlayerPrefs.SetInt(Utilities.DATAKEY_VERSION, (int) PlayerInfo.Version);
		PlayerPrefs.SetString(Utilities.DATAKEY_OBJECTID, PlayerInfo.ObjectId);
		PlayerPrefs.Save();
		Upload();
	}
	
	public void Upload() {
		ParseUtility.Instance.UploadGameData();
	}
}
