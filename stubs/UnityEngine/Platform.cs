// Stand-in for what the Unity engine takes from the device: PlayerPrefs (a text file), SystemInfo,
// Network, Screen, Debug and sound (printed lines), and Social, the Game Center sign-in and
// leaderboard service, which only signs the local player in and prints each report.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace UnityEngine {
	/// <summary>
	/// Values in memory, read from a file on first use; Save writes the file.
	/// </summary>
	public static class PlayerPrefs {
		private static string _path = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;
		
		/// <summary>
		/// The file; setting it makes the next use read it anew.
		/// </summary>
		public static string path {
			get { return _path; }
			set { _path = value; values = null; }
		}
		
		static Dictionary<string, string> Values {
			get {
				if (values == null)
					values = File.Exists(_path) ? File.ReadAllLines(_path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return values;
			}
		}
		
		public static int GetInt(string key, int defaultValue) {
			return Values.ContainsKey(key) ? int.Parse(Values[key]) : defaultValue;
		}
		
		public static string GetString(string key) {
			return Values.ContainsKey(key) ? Values[key] : "";
		}
		
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values[key] = value; }
		
		public static void Save() {
			File.WriteAllLines(_path, Values.Select(p => p.Key + "=" + p.Value));
		}
	}
	
	public static class SystemInfo {
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static string deviceModel { get { return RuntimeInformation.OSArchitecture.ToString(); } }
	}
	
	public struct NetworkPlayer {
		public string ipAddress { get { return IPAddress.Loopback.ToString(); } }
	}
	
	public static class Network {
		public static NetworkPlayer player { get { return new NetworkPlayer(); } }
	}
	
	public static class Screen {
		public static int width;
		public static int height;
	}
	
	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
	
	public class AudioClip : Object {
	}
	
	public class AudioSource : Component {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("play " + clip.name + " at " + position);
		}
	}
	
	public class LocalUser {
		public bool authenticated;
		
		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(true);
		}
	}
	
	public static class Social {
		public static readonly LocalUser localUser = new LocalUser();
		
		public static void ReportScore(long score, string board, Action<bool> callback) {
			Console.WriteLine("report score " + score + " to " + board);
			callback(localUser.authenticated);
		}
	}
}
