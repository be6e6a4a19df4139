using UnityEngine;

public static class Utilities {
	
	/// <summary>
	/// Integer forms of true and false, matching uint flag fields such as IsBestScore.
	/// </summary>
	public const int TRUE = 1;
	public const int FALSE = 0;
	public const float PIXELPERUNIT = 100.0f;

	// datakeys stored in PlayerPrefs start with DATAKEY
	public const string DATAKEY_OBJECTID = "OBJECTID";
	/// <summary>
	/// GameData reads and writes these keys. Changing one leaves saved progress under the old key.
	/// </summary>
	public const string DATAKEY_STARNUMBER = "STARNUMBER";
	public const string DATAKEY_BEST = "BEST";
	public const string DATAKEY_SCORE = "SCORE";
	public const string DATAKEY_HASADS = "HASADS";
	public const string DATAKEY_ITEMNUMBER = "ITEMNUMBER";
	public const string DATAKEY_VERSION = "VERSION";
	
	// parse table names start with PARSE
	public const string PARSE_SESSIONLOG = "SESSIONLOG";
	public const string PARSE_USERINFO = "USERINFO";
	
	
	// parse key names for SESSIONLOG start with PARSEKEY_SESSIONLOG
	public const string PARSEKEY_SESSIONLOG_DEVICEID = "DeviceID";
	public const string PARSEKEY_SESSIONLOG_IP = "IP";
	public const string PARSEKEY_SESSIONLOG_SESSIONSTARS = "SessionStars";
	public const string PARSEKEY_SESSIONLOG_ISBESTSCORE = "IsBestScore";
	public const string PARSEKEY_SESSIONLOG_SCORE = "Score";
	public const string PARSEKEY_SESSIONLOG_STARTTIME = "StartTime";
	public const string PARSEKEY_SESSIONLOG_ITEMUSEDNUMBER = "ItemUsedNumber";
	public const string PARSEKEY_SESSIONLOG_ENDTIME = "EndTime";
	public const string PARSEKEY_SESSIONLOG_DURATION = "Duration";
	
	// parse key names for USERINFO start with PARSEKEY_USERINFO
	public const string PARSEKEY_USERINFO_DEVICEID = "DeviceID";
	public const string PARSEKEY_USERINFO_OPERATINGSYSTEM = "OperatingSystem";
	public const string PARSEKEY_USERINFO_DEVICEMODEL = "DeviceModel";
	public const string PARSEKEY_USERINFO_STARNUMBER = "StarNumber";
	public const string PARSEKEY_USERINFO_BESTSCORE = "BestScore";
	public const string PARSEKEY_USERINFO_SCORE = "Score";
	public const string PARSEKEY_USERINFO_HASADS = "HasAds";
	public const string PARSEKEY_USERINFO_ITEMNUMBER = "ItemNumber";
	public const string PARSEKEY_USERINFO_VERSION = "Version";
	
	
	// scenes
	public const string SCENENAME_GAME = "DogeJump";
	public const string SCENENAME_TITLE = "TitleScene";
	
}
