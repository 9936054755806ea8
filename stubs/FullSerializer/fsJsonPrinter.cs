// Stands in for FullSerializer's fsJsonPrinter: writes fsData as JSON text; Newtonsoft.Json does the writing.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FullSerializer
{
	public static class fsJsonPrinter
	{
		public static string CompressedJson(fsData data)
		{
			return ToToken(data).ToString(Formatting.None);
		}

		public static string PrettyJson(fsData data)
		{
			return ToToken(data).ToString(Formatting.Indented);
		}

		static JToken ToToken(fsData data)
		{
			switch (data.Type)
			{
				case fsDataType.Object:
					var obj = new JObject();
					foreach (var entry in data.AsDictionary)
					{
						obj.Add(entry.Key, ToToken(entry.Value));
					}
					return obj;
				case fsDataType.Array:
					var array = new JArray();
					foreach (var item in data.AsList)
					{
						array.Add(ToToken(item));
					}
					return array;
				// NaN and infinities come out as quoted strings with Newtonsoft's defaults;
				// FullSerializer writes them as bare words.
				case fsDataType.Double: return new JValue(data.AsDouble);
				case fsDataType.Int64: return new JValue(data.AsInt64);
				case fsDataType.Boolean: return new JValue(data.AsBool);
				case fsDataType.String: return new JValue(data.AsString);
				default: return JValue.CreateNull();
			}
		}
	}
}
