// Stands in for FullSerializer's fsSerializer: turns objects into fsData and back by reflection, as FullSerializer does for the game's saves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using FullSerializer.Internal;

namespace FullSerializer
{
	// Objects become JSON objects of their serialized members (see fsMetaType), enums their names,
	// DateTime a round-trip string, arrays, lists and sets JSON arrays, dictionaries a JSON object
	// when every key writes as a string (else an array of {"Key", "Value"}). A value whose type
	// differs from the declared one carries "$type" (and "$content" when it is not an object).
	// The engine's ISerializationCallbackReceiver is called around both directions.
	public class fsSerializer
	{
		const string TypeKey = "$type";
		const string ContentKey = "$content";

		readonly Dictionary<Type, fsDirectConverter> _directConverters = new Dictionary<Type, fsDirectConverter>();

		public fsSerializer()
		{
			// The constructor adds every concrete direct converter that reflection finds in the
			// loaded assemblies. FullSerializer instead adds the converters listed in its
			// fsConverterRegistrar.
			foreach (var converterType in fsTypeCache.DirectConverterTypes())
			{
				AddConverter((fsBaseConverter)Activator.CreateInstance(converterType));
			}
		}

		public void AddConverter(fsBaseConverter converter)
		{
			// A converter that already serves another serializer is silently moved to this one.
			// FullSerializer throws InvalidOperationException in that case.
			converter.Serializer = this;
			// Any converter that is not an fsDirectConverter throws InvalidCastException here.
			// FullSerializer also accepts fsConverter subclasses and picks among them by
			// CanProcess.
			var direct = (fsDirectConverter)converter;
			_directConverters[direct.ModelType] = direct;
		}

		public fsResult TrySerialize<T>(T instance, out fsData data)
		{
			return TrySerialize(typeof(T), instance, out data);
		}

		public fsResult TryDeserialize<T>(fsData data, ref T instance)
		{
			object storage = instance;
			var result = TryDeserialize(data, typeof(T), ref storage);
			if (result.Succeeded) instance = storage == null ? default(T) : (T)storage;
			return result;
		}

		public fsResult TrySerialize(Type storageType, object instance, out fsData data)
		{
			if (instance == null)
			{
				data = new fsData();
				return fsResult.Success;
			}
			var instanceType = instance.GetType();
			var result = SerializeValue(instanceType, instance, out data);
			if (instanceType != storageType && Nullable.GetUnderlyingType(storageType) != instanceType)
			{
				var typed = new Dictionary<string, fsData>(StringComparer.Ordinal);
				typed[TypeKey] = new fsData(instanceType.FullName);
				if (data.IsDictionary && data.AsDictionary.ContainsKey(TypeKey) == false)
				{
					foreach (var entry in data.AsDictionary) typed[entry.Key] = entry.Value;
				}
				else
				{
					typed[ContentKey] = data;
				}
				data = new fsData(typed);
			}
			return result;
		}

		public fsResult TryDeserialize(fsData data, Type storageType, ref object result)
		{
			if (data == null || data.IsNull)
			{
				result = storageType.IsValueType && Nullable.GetUnderlyingType(storageType) == null ? Activator.CreateInstance(storageType) : null;
				return fsResult.Success;
			}
			var type = Nullable.GetUnderlyingType(storageType) ?? storageType;
			var outcome = fsResult.Success;
			fsData typeName;
			if (data.IsDictionary && data.AsDictionary.TryGetValue(TypeKey, out typeName) && typeName.IsString)
			{
				var named = fsTypeCache.GetType(typeName.AsString);
				if (named == null)
				{
					outcome += fsResult.Warn("Unable to find the type " + typeName.AsString + "; using " + type);
				}
				else if (type.IsAssignableFrom(named) == false)
				{
					outcome += fsResult.Warn("The type " + named + " does not fit the storage type " + type + "; using " + type);
				}
				else
				{
					type = named;
				}
				fsData content;
				if (data.AsDictionary.TryGetValue(ContentKey, out content)) data = content;
			}
			if (result != null && type.IsInstanceOfType(result) == false) result = null;
			return outcome + DeserializeValue(data, type, ref result);
		}

		fsResult SerializeValue(Type type, object instance, out fsData data)
		{
			fsDirectConverter converter;
			if (_directConverters.TryGetValue(type, out converter))
			{
				return converter.TrySerialize(instance, out data, type);
			}
			if (TrySerializePrimitive(type, instance, out data))
			{
				return fsResult.Success;
			}
			var result = fsResult.Success;
			if (type.IsArray)
			{
				var list = new List<fsData>();
				var elementType = type.GetElementType();
				foreach (var item in (Array)instance)
				{
					fsData itemData;
					result += TrySerialize(elementType, item, out itemData);
					list.Add(itemData);
				}
				data = new fsData(list);
				return result;
			}
			if (instance is IDictionary)
			{
				return SerializeDictionary(type, (IDictionary)instance, out data);
			}
			var collectionType = CollectionElementType(type);
			if (collectionType != null)
			{
				var list = new List<fsData>();
				foreach (var item in (IEnumerable)instance)
				{
					fsData itemData;
					result += TrySerialize(collectionType, item, out itemData);
					list.Add(itemData);
				}
				data = new fsData(list);
				return result;
			}

			InvokeCallback(type, instance, "OnBeforeSerialize");
			var members = new Dictionary<string, fsData>(StringComparer.Ordinal);
			foreach (var property in fsMetaType.Get(type).Properties)
			{
				fsData memberData;
				var memberResult = TrySerialize(property.StorageType, property.Read(instance), out memberData);
				result += memberResult;
				if (memberResult.Succeeded) members[property.JsonName] = memberData;
			}
			data = new fsData(members);
			return result;
		}

		fsResult DeserializeValue(fsData data, Type type, ref object result)
		{
			fsDirectConverter converter;
			if (_directConverters.TryGetValue(type, out converter))
			{
				if (result == null) result = converter.CreateInstance(data, type);
				return converter.TryDeserialize(data, ref result, type);
			}
			if (type == typeof(object))
			{
				// Nothing tells the type: a JSON value reads as the plain .NET value it writes as.
				if (data.IsBool) type = typeof(bool);
				else if (data.IsInt64) type = typeof(long);
				else if (data.IsDouble) type = typeof(double);
				else if (data.IsString) type = typeof(string);
				else if (data.IsList) type = typeof(List<object>);
				else type = typeof(Dictionary<string, object>);
			}
			if (IsPrimitive(type))
			{
				return DeserializePrimitive(data, type, ref result);
			}
			var outcome = fsResult.Success;
			if (type.IsArray)
			{
				if (data.IsList == false) return fsResult.Fail("Expected Array for " + type + " but got " + data.Type);
				var elementType = type.GetElementType();
				var array = Array.CreateInstance(elementType, data.AsList.Count);
				for (int i = 0; i < data.AsList.Count; i++)
				{
					object item = null;
					outcome += TryDeserialize(data.AsList[i], elementType, ref item);
					array.SetValue(item, i);
				}
				result = array;
				return outcome;
			}
			if (typeof(IDictionary).IsAssignableFrom(type))
			{
				return DeserializeDictionary(data, type, ref result);
			}
			var collectionType = CollectionElementType(type);
			if (collectionType != null)
			{
				if (data.IsList == false) return fsResult.Fail("Expected Array for " + type + " but got " + data.Type);
				var collection = fsMetaType.Get(type).CreateInstance();
				var list = collection as IList;
				var add = list == null ? typeof(ICollection<>).MakeGenericType(collectionType).GetMethod("Add") : null;
				foreach (var itemData in data.AsList)
				{
					object item = null;
					outcome += TryDeserialize(itemData, collectionType, ref item);
					if (list != null) list.Add(item);
					else add.Invoke(collection, new[] { item });
				}
				result = collection;
				return outcome;
			}

			if (data.IsDictionary == false) return fsResult.Fail("Expected Object for " + type + " but got " + data.Type);
			if (result == null) result = fsMetaType.Get(type).CreateInstance();
			var members = data.AsDictionary;
			foreach (var property in fsMetaType.Get(type).Properties)
			{
				fsData memberData;
				if (members.TryGetValue(property.JsonName, out memberData) == false) continue;
				// Each member gets a new value, so a shared default instance a field started with is
				// never written into.
				object value = null;
				var memberResult = TryDeserialize(memberData, property.StorageType, ref value);
				outcome += memberResult;
				if (memberResult.Succeeded) property.Write(result, value);
			}
			InvokeCallback(type, result, "OnAfterDeserialize");
			return outcome;
		}

		fsResult SerializeDictionary(Type type, IDictionary dictionary, out fsData data)
		{
			Type keyType, valueType;
			DictionaryTypes(type, out keyType, out valueType);
			var result = fsResult.Success;
			var keys = new List<fsData>();
			var values = new List<fsData>();
			foreach (DictionaryEntry entry in dictionary)
			{
				fsData keyData, valueData;
				result += TrySerialize(keyType, entry.Key, out keyData);
				result += TrySerialize(valueType, entry.Value, out valueData);
				keys.Add(keyData);
				values.Add(valueData);
			}
			if (keys.All(k => k.IsString))
			{
				var obj = new Dictionary<string, fsData>(StringComparer.Ordinal);
				for (int i = 0; i < keys.Count; i++) obj[keys[i].AsString] = values[i];
				data = new fsData(obj);
			}
			else
			{
				var pairs = new List<fsData>();
				for (int i = 0; i < keys.Count; i++)
				{
					var pair = new Dictionary<string, fsData>(StringComparer.Ordinal);
					pair["Key"] = keys[i];
					pair["Value"] = values[i];
					pairs.Add(new fsData(pair));
				}
				data = new fsData(pairs);
			}
			return result;
		}

		fsResult DeserializeDictionary(fsData data, Type type, ref object result)
		{
			Type keyType, valueType;
			DictionaryTypes(type, out keyType, out valueType);
			var dictionary = (IDictionary)fsMetaType.Get(type).CreateInstance();
			var outcome = fsResult.Success;
			var entries = new List<KeyValuePair<fsData, fsData>>();
			if (data.IsDictionary)
			{
				foreach (var entry in data.AsDictionary) entries.Add(new KeyValuePair<fsData, fsData>(new fsData(entry.Key), entry.Value));
			}
			else if (data.IsList)
			{
				foreach (var item in data.AsList)
				{
					fsData key, value;
					if (item.IsDictionary == false || item.AsDictionary.TryGetValue("Key", out key) == false) return fsResult.Fail("Expected a {\"Key\", \"Value\"} entry for " + type);
					item.AsDictionary.TryGetValue("Value", out value);
					entries.Add(new KeyValuePair<fsData, fsData>(key, value));
				}
			}
			else
			{
				return fsResult.Fail("Expected Object or Array for " + type + " but got " + data.Type);
			}
			foreach (var entry in entries)
			{
				object key = null, value = null;
				outcome += TryDeserialize(entry.Key, keyType, ref key);
				outcome += TryDeserialize(entry.Value, valueType, ref value);
				if (key != null) dictionary[key] = value;
			}
			result = dictionary;
			return outcome;
		}

		static void DictionaryTypes(Type type, out Type keyType, out Type valueType)
		{
			var generic = type.GetInterfaces().Concat(new[] { type })
				.FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
			keyType = generic != null ? generic.GetGenericArguments()[0] : typeof(object);
			valueType = generic != null ? generic.GetGenericArguments()[1] : typeof(object);
		}

		// Element type of a list or other ICollection<T>; null for anything else.
		static Type CollectionElementType(Type type)
		{
			var generic = type.GetInterfaces().Concat(new[] { type })
				.FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>));
			if (generic != null) return generic.GetGenericArguments()[0];
			return typeof(IList).IsAssignableFrom(type) ? typeof(object) : null;
		}

		// The engine's interface is looked up by name, so this library does not depend on the engine.
		static void InvokeCallback(Type type, object instance, string methodName)
		{
			var callbacks = type.GetInterface("UnityEngine.ISerializationCallbackReceiver");
			if (callbacks != null) callbacks.GetMethod(methodName).Invoke(instance, null);
		}

		static bool IsPrimitive(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
				|| type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || typeof(Type).IsAssignableFrom(type);
		}

		static bool TrySerializePrimitive(Type type, object instance, out fsData data)
		{
			data = null;
			if (IsPrimitive(type) == false) return false;
			var invariant = CultureInfo.InvariantCulture;
			if (type.IsEnum) data = new fsData(instance.ToString());
			else if (instance is bool) data = new fsData((bool)instance);
			else if (instance is string) data = new fsData((string)instance);
			else if (instance is char) data = new fsData(instance.ToString());
			// A float is written as its shortest text, so 0.1f reads 0.1 and not 0.100000001490116.
			else if (instance is float) data = new fsData(double.Parse(((float)instance).ToString("R", invariant), invariant));
			else if (instance is double) data = new fsData((double)instance);
			else if (instance is decimal) data = new fsData((double)(decimal)instance);
			else if (instance is DateTime) data = new fsData(((DateTime)instance).ToString("o", invariant));
			else if (instance is DateTimeOffset) data = new fsData(((DateTimeOffset)instance).ToString("o", invariant));
			else if (instance is TimeSpan) data = new fsData(((TimeSpan)instance).ToString("c", invariant));
			else if (instance is Guid) data = new fsData(instance.ToString());
			else if (instance is Type) data = new fsData(((Type)instance).FullName);
			else if (instance is ulong) data = new fsData(unchecked((long)(ulong)instance));
			else if (instance is IntPtr || instance is UIntPtr) data = new fsData(Convert.ToInt64(instance.ToString(), invariant));
			else data = new fsData(Convert.ToInt64(instance, invariant));
			return true;
		}

		static fsResult DeserializePrimitive(fsData data, Type type, ref object result)
		{
			var invariant = CultureInfo.InvariantCulture;
			try
			{
				if (type.IsEnum)
				{
					result = data.IsString ? Enum.Parse(type, data.AsString) : Enum.ToObject(type, data.IsInt64 ? data.AsInt64 : (long)data.AsDouble);
				}
				else if (type == typeof(string)) result = data.IsString ? data.AsString : fsJsonPrinter.CompressedJson(data);
				else if (type == typeof(bool)) result = data.IsBool ? data.AsBool : bool.Parse(data.AsString);
				else if (type == typeof(char)) result = data.AsString[0];
				else if (type == typeof(DateTime)) result = DateTime.Parse(data.AsString, invariant, DateTimeStyles.RoundtripKind);
				else if (type == typeof(DateTimeOffset)) result = DateTimeOffset.Parse(data.AsString, invariant, DateTimeStyles.RoundtripKind);
				else if (type == typeof(TimeSpan)) result = TimeSpan.ParseExact(data.AsString, "c", invariant);
				else if (type == typeof(Guid)) result = new Guid(data.AsString);
				else if (typeof(Type).IsAssignableFrom(type)) result = fsTypeCache.GetType(data.AsString);
				else if (type == typeof(ulong) && data.IsInt64) result = unchecked((ulong)data.AsInt64);
				else if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
				{
					var number = data.IsDouble ? data.AsDouble : data.IsInt64 ? data.AsInt64 : double.Parse(data.AsString, invariant);
					result = Convert.ChangeType(number, type, invariant);
				}
				else if (type == typeof(IntPtr)) result = new IntPtr(data.AsInt64);
				else if (type == typeof(UIntPtr)) result = new UIntPtr(unchecked((ulong)data.AsInt64));
				else
				{
					object number = data.IsInt64 ? (object)data.AsInt64 : data.IsDouble ? (object)data.AsDouble : long.Parse(data.AsString, invariant);
					result = Convert.ChangeType(number, type, invariant);
				}
				return fsResult.Success;
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException) e = e.InnerException;
				return fsResult.Fail("Unable to read " + data + " as " + type + ": " + e.Message);
			}
		}
	}
}
