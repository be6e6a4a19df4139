using Parse;

/// <summary>
/// Sends the player's record and each session's log to Parse, under the table and key names in
/// Utilities. A plain singleton like GameData.
/// </summary>
public class ParseUtility {
	
	private static ParseUtility _instance;
	
	public static ParseUtility Instance {
		
		get { 
			if (_instance == null) {
				_instance = new ParseUtility();
			}
			
			return _instance;
		}
		
	}
	
	/// <summary>
	/// Creates this device's player record. Once it is saved, its object id goes into PlayerInfo so
	/// that GameData.Save stores it.
	/// </summary>
	public async void SaveNewPlayerInfo() {
		ParseObject userInfo = new ParseObject(Utilities.PARSE_USERINFO);
		SetUserInfo(userInfo);
		await userInfo.SaveAsync();
		GameData.Instance.PlayerInfo.ObjectId = userInfo.ObjectId;
	}
	
	/// <summary>
	/// Updates the player's record, then logs this session.
	/// </summary>
	public void UploadGameData() {
		ParseObject userInfo = ParseObject.CreateWithoutData(Utilities.PARSE_USERINFO, GameData.Instance.PlayerInfo.ObjectId);
		SetUserInfo(userInfo);
		userInfo.SaveAsync();
		
		SessionLog log = GameData.Instance.SessionLog;
		ParseObject sessionLog = new ParseObject(Utilities.PARSE_SESSIONLOG);
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_DEVICEID] = log.DeviceUniqueIdentifier;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_IP] = log.IpAddress;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_SESSIONSTARS] = log.SessionStars;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_ISBESTSCORE] = log.IsBestScore;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_SCORE] = log.Score;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_STARTTIME] = log.StartTime;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_ITEMUSEDNUMBER] = log.ItemUsedNumber;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_ENDTIME] = log.EndTime;
		sessionLog[Utilities.PARSEKEY_SESSIONLOG_DURATION] = log.Duration;
		sessionLog.SaveAsync();
	}
	
	void SetUserInfo(ParseObject userInfo) {
		UserInfo info = GameData.Instance.PlayerInfo;
		userInfo[Utilities.PARSEKEY_USERINFO_DEVICEID] = info.DeviceUniqueIdentifier;
		userInfo[Utilities.PARSEKEY_USERINFO_OPERATINGSYSTEM] = info.OperatingSystem;
		userInfo[Utilities.PARSEKEY_USERINFO_DEVICEMODEL] = info.DeviceModel;
		userInfo[Utilities.PARSEKEY_USERINFO_STARNUMBER] = info.StarNumber;
		userInfo[Utilities.PARSEKEY_USERINFO_BESTSCORE] = info.BestScore;
		userInfo[Utilities.PARSEKEY_USERINFO_SCORE] = GameData.Instance.SessionLog.Score;
		userInfo[Utilities.PARSEKEY_USERINFO_HASADS] = info.HasAds;
		userInfo[Utilities.PARSEKEY_USERINFO_ITEMNUMBER] = info.ItemNumber;
		userInfo[Utilities.PARSEKEY_USERINFO_VERSION] = info.Version;
	}
}
