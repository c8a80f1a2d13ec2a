// Stand-in for the CJSON JSONObject library, which no package registry serves: a small tree of
// values that hands parsing and writing on to System.Text.Json, with the members LevelHandler and
// the restore callbacks call.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace CJSON
{
	public class JSONObject
	{
		enum Kind { Null, Object, Array, String, Number }

		Kind mKind;
		string mValue;
		readonly List<string> mKeys = new List<string>();

		/// <summary>The values of an array, or of an object's fields in their order.</summary>
		public List<JSONObject> list = new List<JSONObject>();

		public JSONObject()
		{
		}

		public JSONObject(string text) : this(JsonDocument.Parse(text).RootElement)
		{
		}

		JSONObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					mKind = Kind.Object;
					foreach (JsonProperty property in element.EnumerateObject())
					{
						mKeys.Add(property.Name);
						list.Add(new JSONObject(property.Value));
					}
					break;
				case JsonValueKind.Array:
					mKind = Kind.Array;
					foreach (JsonElement item in element.EnumerateArray())
					{
						list.Add(new JSONObject(item));
					}
					break;
				case JsonValueKind.String:
					mKind = Kind.String;
					mValue = element.GetString();
					break;
				case JsonValueKind.Null:
					break;
				default:
					mKind = Kind.Number;
					mValue = element.GetRawText();
					break;
			}
		}

		/// <summary>The field's value, or null when the object has no such field.</summary>
		public JSONObject GetField(string name)
		{
			int index = mKeys.IndexOf(name);
			return index < 0 ? null : list[index];
		}

		public void AddField(string name, int value)
		{
			mKind = Kind.Object;
			mKeys.Add(name);
			list.Add(new JSONObject { mKind = Kind.Number, mValue = value.ToString() });
		}

		public void Add(JSONObject value)
		{
			mKind = Kind.Array;
			list.Add(value);
		}

		/// <summary>The value as JSON text.</summary>
		public string print()
		{
			MemoryStream stream = new MemoryStream();
			using (Utf8JsonWriter writer = new Utf8JsonWriter(stream))
			{
				Write(writer);
			}
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		void Write(Utf8JsonWriter writer)
		{
			switch (mKind)
			{
				case Kind.Object:
					writer.WriteStartObject();
					for (int i = 0; i < list.Count; i++)
					{
						writer.WritePropertyName(mKeys[i]);
						list[i].Write(writer);
					}
					writer.WriteEndObject();
					break;
				case Kind.Array:
					writer.WriteStartArray();
					foreach (JSONObject item in list)
					{
						item.Write(writer);
					}
					writer.WriteEndArray();
					break;
				case Kind.String:
					writer.WriteStringValue(mValue);
					break;
				case Kind.Number:
					writer.WriteRawValue(mValue);
					break;
				default:
					writer.WriteNullValue();
					break;
			}
		}

		/// <summary>A number's digits and a string's bare text; other values as JSON.</summary>
		public override string ToString()
		{
			return mValue ?? print();
		}
	}
}
