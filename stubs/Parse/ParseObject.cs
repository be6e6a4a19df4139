// Stand-in for the Parse SDK and its server: a save keeps the object in a JSON file a class under
// ParseObject.folder; an object without an id gets a new one, one with an id has its fields updated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Parse {
	public class ParseObject {
		/// <summary>
		/// Where the stand-in's server keeps its data.
		/// </summary>
		public static string folder = "parse";
		
		private readonly string className;
		private readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		
		public string ObjectId { get; private set; }
		
		public ParseObject(string className) {
			this.className = className;
		}
		
		public object this[string key] {
			set { fields[key] = value; }
		}
		
		public static ParseObject CreateWithoutData(string className, string objectId) {
			return new ParseObject(className) { ObjectId = objectId };
		}
		
		public Task SaveAsync() {
			string path = Path.Combine(folder, className + ".json");
			Dictionary<string, Dictionary<string, object>> table = File.Exists(path)
				? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, object>>>(File.ReadAllText(path))
				: new Dictionary<string, Dictionary<string, object>>();
			if (ObjectId == null)
				ObjectId = Guid.NewGuid().ToString("N").Substring(0, 10);
			if (!table.ContainsKey(ObjectId))
				table[ObjectId] = new Dictionary<string, object>();
			foreach (KeyValuePair<string, object> field in fields)
				table[ObjectId][field.Key] = field.Value;
			Directory.CreateDirectory(folder);
			File.WriteAllText(path, JsonSerializer.Serialize(table));
			return Task.CompletedTask;
		}
	}
}
