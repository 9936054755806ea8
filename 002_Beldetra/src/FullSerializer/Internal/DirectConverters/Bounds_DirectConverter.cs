/*
 * FullSerializer direct converter that writes a Bounds as its center and size and rebuilds it from
 * them. Extents, min and max all follow from those two values, so nothing else is stored.
 */
using System;
using System.Collections.Generic;
using FullSerializer;
using FullSerializer.Internal;
using FullSerializer.Internal.DirectConverters;
using UnityEngine;

namespace FullSerializer.Internal.DirectConverters
{
    public class Bounds_DirectConverter : fsDirectConverter<Bounds>
    {
        protected override fsResult DoSerialize(Bounds model, Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            result += this.SerializeMember<Vector3>(serialized, "center", model.center);
            result += this.SerializeMember<Vector3>(serialized, "size", model.size);
            return result;
        }

        /// <summary>
        /// Bounds is a struct passed by ref, so each property is written straight into the caller's
        /// value.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref Bounds model)
        {
            fsResult result = fsResult.Success;
            Vector3 center = model.center;
            result += this.DeserializeMember<Vector3>(data, "center", out center);
            model.center = center;
            Vector3 size = model.size;
            result += this.DeserializeMember<Vector3>(data, "size", out size);
            model.size = size;
            return result;
        }

        /// <summary>
        /// Deserialization starts from default(Bounds), which has a zero center and zero size.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType)
        {
            return default(Bounds);
        }
    }
}
