// Stands in for FullSerializer's fsDirectConverter and fsDirectConverter<TModel>: a converter for exactly one type, written as a JSON object.
using System;
using System.Collections.Generic;

namespace FullSerializer
{
	public abstract class fsDirectConverter : fsBaseConverter
	{
		public abstract Type ModelType { get; }
	}

	public abstract class fsDirectConverter<TModel> : fsDirectConverter
	{
		public override Type ModelType { get { return typeof(TModel); } }

		public sealed override fsResult TrySerialize(object instance, out fsData serialized, Type storageType)
		{
			var serializedDictionary = new Dictionary<string, fsData>(StringComparer.Ordinal);
			var result = DoSerialize((TModel)instance, serializedDictionary);
			serialized = new fsData(serializedDictionary);
			return result;
		}

		public sealed override fsResult TryDeserialize(fsData data, ref object instance, Type storageType)
		{
			if (data.IsDictionary == false)
			{
				return fsResult.Fail(GetType().Name + " expected Object but got " + data.Type + " in " + data);
			}
			var obj = (TModel)instance;
			var result = DoDeserialize(data.AsDictionary, ref obj);
			instance = obj;
			return result;
		}

		protected abstract fsResult DoSerialize(TModel model, Dictionary<string, fsData> serialized);

		protected abstract fsResult DoDeserialize(Dictionary<string, fsData> data, ref TModel model);
	}
}
