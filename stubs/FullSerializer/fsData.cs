// Stands in for FullSerializer's fsData: one JSON value (null, bool, double, int64, string, object or array).
using System;
using System.Collections.Generic;

namespace FullSerializer
{
	/// <summary>
	/// No Equals or == is defined here, so two fsData compare by reference; FullSerializer's fsData
	/// compares their values.
	/// </summary>
	public sealed class fsData
	{
		readonly object _value;

		public static readonly fsData True = new fsData(true);
		public static readonly fsData False = new fsData(false);
		public static readonly fsData Null = new fsData();

		public fsData() { _value = null; }
		public fsData(bool boolean) { _value = boolean; }
		public fsData(double f) { _value = f; }
		public fsData(long i) { _value = i; }
		public fsData(string str) { _value = str; }
		public fsData(Dictionary<string, fsData> dict) { _value = dict; }
		public fsData(List<fsData> list) { _value = list; }

		public static fsData CreateDictionary()
		{
			// Keys here compare ordinally and are case-sensitive; FullSerializer takes the key
			// comparer from its global config.
			return new fsData(new Dictionary<string, fsData>(StringComparer.Ordinal));
		}

		public static fsData CreateList()
		{
			return new fsData(new List<fsData>());
		}

		public static fsData CreateList(int capacity)
		{
			return new fsData(new List<fsData>(capacity));
		}

		public fsDataType Type
		{
			get
			{
				if (_value == null) return fsDataType.Null;
				if (_value is double) return fsDataType.Double;
				if (_value is long) return fsDataType.Int64;
				if (_value is bool) return fsDataType.Boolean;
				if (_value is string) return fsDataType.String;
				if (_value is Dictionary<string, fsData>) return fsDataType.Object;
				return fsDataType.Array;
			}
		}

		public bool IsNull { get { return _value == null; } }
		public bool IsDouble { get { return _value is double; } }
		public bool IsInt64 { get { return _value is long; } }
		public bool IsBool { get { return _value is bool; } }
		public bool IsString { get { return _value is string; } }
		public bool IsDictionary { get { return _value is Dictionary<string, fsData>; } }
		public bool IsList { get { return _value is List<fsData>; } }

		public double AsDouble { get { return Cast<double>(); } }
		public long AsInt64 { get { return Cast<long>(); } }
		public bool AsBool { get { return Cast<bool>(); } }
		public string AsString { get { return Cast<string>(); } }
		public Dictionary<string, fsData> AsDictionary { get { return Cast<Dictionary<string, fsData>>(); } }
		public List<fsData> AsList { get { return Cast<List<fsData>>(); } }

		T Cast<T>()
		{
			if (_value is T)
			{
				return (T)_value;
			}
			throw new InvalidCastException("Unable to cast <" + this + "> (with type = " + Type + ") to type " + typeof(T));
		}

		public override string ToString()
		{
			return fsJsonPrinter.CompressedJson(this);
		}
	}
}
