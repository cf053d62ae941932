// Replacement for the Parse SDK (ParseObject, ParseQuery): objects saved to a local store, a JSON file under Application.persistentDataPath, and queried back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

namespace Parse
{
	public class ParseObject
	{
		// Values are kept as text, as they are stored; Get<T> converts them back.
		readonly Dictionary<string, string> fields;

		public ParseObject(string className) : this(className, null, new Dictionary<string, string>()) { }
		ParseObject(string className, string objectId, Dictionary<string, string> fields)
		{
			ClassName = className;
			ObjectId = objectId;
			this.fields = fields;
		}

		public string ClassName { get; private set; }
		public string ObjectId { get; private set; }

		public object this[string key]
		{
			// Values are kept as invariant text, so WhereEqualTo matches 5 and "5" alike in this
			// stub, unlike Parse, which keeps the types apart.
			set { fields[key] = Convert.ToString(value, CultureInfo.InvariantCulture); }
		}

		public T Get<T>(string key) { return (T)Convert.ChangeType(fields[key], typeof(T), CultureInfo.InvariantCulture); }
		public bool TryGetValue<T>(string key, out T result)
		{
			result = fields.ContainsKey(key) ? Get<T>(key) : default(T);
			return fields.ContainsKey(key);
		}

		// Saves at once (a new object gets its ObjectId) and returns a finished task.
		public Task SaveAsync()
		{
			lock (Store.Gate)
			{
				var all = Store.Load();
				// The id here is the first 10 hex digits of a new Guid, while in Parse the server
				// assigns it.
				if (ObjectId == null) ObjectId = Guid.NewGuid().ToString("N").Substring(0, 10);
				all.RemoveAll(r => r.ObjectId == ObjectId);
				all.Add(new Store.Row { ClassName = ClassName, ObjectId = ObjectId, Fields = new Dictionary<string, string>(fields) });
				Store.Save(all);
			}
			return Task.CompletedTask;
		}

		public static ParseQuery<ParseObject> GetQuery(string className) { return new ParseQuery<ParseObject>(className, new Dictionary<string, string>()); }

		internal static ParseObject FromRow(Store.Row row) { return new ParseObject(row.ClassName, row.ObjectId, new Dictionary<string, string>(row.Fields)); }
	}

	public class ParseQuery<T> where T : ParseObject
	{
		readonly string className;
		readonly Dictionary<string, string> equal;

		internal ParseQuery(string className, Dictionary<string, string> equal)
		{
			this.className = className;
			this.equal = equal;
		}

		public ParseQuery<T> WhereEqualTo(string key, object value)
		{
			return new ParseQuery<T>(className, new Dictionary<string, string>(equal) { [key] = Convert.ToString(value, CultureInfo.InvariantCulture) });
		}

		// The saved objects of this class whose fields equal every given value, in the order they were saved.
		public Task<IEnumerable<T>> FindAsync()
		{
			lock (Store.Gate)
			{
				// All matches are returned, whereas Parse caps a query at 100 results unless a
				// limit is set.
				var found = Store.Load()
					.Where(r => r.ClassName == className && equal.All(e => r.Fields.TryGetValue(e.Key, out var v) && v == e.Value))
					.Select(r => (T)ParseObject.FromRow(r)).ToList();
				return Task.FromResult<IEnumerable<T>>(found);
			}
		}
	}

	static class Store
	{
		internal class Row
		{
			public string ClassName { get; set; }
			public string ObjectId { get; set; }
			public Dictionary<string, string> Fields { get; set; }
		}

		internal static readonly object Gate = new object();
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "ParseStore.json"); } }

		internal static List<Row> Load()
		{
			return File.Exists(FilePath) ? JsonSerializer.Deserialize<List<Row>>(File.ReadAllText(FilePath)) : new List<Row>();
		}

		internal static void Save(List<Row> rows)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(rows));
		}
	}
}
