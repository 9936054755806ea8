// Stands in for FullSerializer's fsBaseConverter: a converter the fsSerializer hands one type to, with helpers for member data.
using System;
using System.Collections.Generic;
using FullSerializer.Internal;

namespace FullSerializer
{
	public abstract class fsBaseConverter
	{
		// Set by fsSerializer.AddConverter; members are (de)serialized through it.
		public fsSerializer Serializer;

		public virtual object CreateInstance(fsData data, Type storageType)
		{
			return fsMetaType.Get(storageType).CreateInstance();
		}

		public abstract fsResult TrySerialize(object instance, out fsData serialized, Type storageType);

		public abstract fsResult TryDeserialize(fsData data, ref object instance, Type storageType);

		protected fsResult SerializeMember<T>(Dictionary<string, fsData> data, string name, T value)
		{
			fsData memberData;
			var result = Serializer.TrySerialize(typeof(T), value, out memberData);
			if (result.Succeeded) data[name] = memberData;
			return result;
		}

		protected fsResult DeserializeMember<T>(Dictionary<string, fsData> data, string name, out T value)
		{
			fsData memberData;
			if (data.TryGetValue(name, out memberData) == false)
			{
				value = default(T);
				return fsResult.Fail("Unable to find member \"" + name + "\"");
			}
			object storage = null;
			var result = Serializer.TryDeserialize(memberData, typeof(T), ref storage);
			// A null result gives default(T) in this stub, whereas FullSerializer casts the stored
			// object straight to T, which throws for a value type.
			value = storage == null ? default(T) : (T)storage;
			return result;
		}
	}
}
