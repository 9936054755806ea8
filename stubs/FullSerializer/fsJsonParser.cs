// Stands in for FullSerializer's fsJsonParser: reads JSON text into fsData; Newtonsoft.Json does the reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FullSerializer
{
	public class fsJsonParser
	{
		public static fsResult Parse(string input, out fsData data)
		{
			data = null;
			if (string.IsNullOrEmpty(input))
			{
				return fsResult.Fail("No input");
			}
			try
			{
				using (var reader = new JsonTextReader(new StringReader(input)))
				{
					// Dates stay strings: the serializer turns them back into DateTime itself.
					reader.DateParseHandling = DateParseHandling.None;
					reader.FloatParseHandling = FloatParseHandling.Double;
					var token = JToken.ReadFrom(reader);
					if (reader.Read() && reader.TokenType != JsonToken.Comment)
					{
						return fsResult.Fail("Unexpected content after the JSON value at line " + reader.LineNumber + ", position " + reader.LinePosition);
					}
					data = FromToken(token);
				}
				return fsResult.Success;
			}
			catch (JsonException e)
			{
				return fsResult.Fail(e.Message);
			}
		}

		public static fsData Parse(string input)
		{
			fsData data;
			Parse(input, out data).AssertSuccess();
			return data;
		}

		static fsData FromToken(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					var dict = new Dictionary<string, fsData>(StringComparer.Ordinal);
					foreach (var property in ((JObject)token).Properties())
					{
						dict[property.Name] = FromToken(property.Value);
					}
					return new fsData(dict);
				case JTokenType.Array:
					var list = new List<fsData>();
					foreach (var item in (JArray)token)
					{
						list.Add(FromToken(item));
					}
					return new fsData(list);
				case JTokenType.Integer:
					var value = ((JValue)token).Value;
					// Newtonsoft gives integers outside the range of long as BigInteger, and here
					// they become doubles and lose digits beyond 2^53; FullSerializer's own parser
					// fails on them.
					if (value is BigInteger)
					{
						return new fsData((double)(BigInteger)value);
					}
					return new fsData(Convert.ToInt64(value));
				case JTokenType.Float:
					return new fsData(Convert.ToDouble(((JValue)token).Value, System.Globalization.CultureInfo.InvariantCulture));
				case JTokenType.Boolean:
					return new fsData((bool)token);
				case JTokenType.Null:
				case JTokenType.Undefined:
					return new fsData();
				default:
					return new fsData((string)token);
			}
		}
	}
}
