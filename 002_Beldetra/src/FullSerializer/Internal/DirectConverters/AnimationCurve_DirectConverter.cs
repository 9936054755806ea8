/*
 * FullSerializer direct converter that writes an AnimationCurve as its keys, preWrapMode and
 * postWrapMode under those names and reads them back. The fsResult values are added together, so a
 * failure on one member is reported while the other members are still processed.
 */
using System;
using System.Collections.Generic;
using FullSerializer;
using FullSerializer.Internal;
using FullSerializer.Internal.DirectConverters;
using UnityEngine;

namespace FullSerializer.Internal.DirectConverters
{
    public class AnimationCurve_DirectConverter : fsDirectConverter<AnimationCurve>
    {
        protected override fsResult DoSerialize(AnimationCurve model, Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            result += this.SerializeMember<Keyframe[]>(serialized, "keys", model.keys);
            result += this.SerializeMember<WrapMode>(serialized, "preWrapMode", model.preWrapMode);
            result += this.SerializeMember<WrapMode>(serialized, "postWrapMode", model.postWrapMode);
            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref AnimationCurve model)
        {
            fsResult result = fsResult.Success;
            Keyframe[] keys = model.keys;
            result += this.DeserializeMember<Keyframe[]>(data, "keys", out keys);
            // AnimationCurve.keys returns a copy, so the deserialized array has to be assigned
            // back for the curve to change.
            model.keys = keys;
            WrapMode preWrapMode = model.preWrapMode;
            result += this.DeserializeMember<WrapMode>(data, "preWrapMode", out preWrapMode);
            model.preWrapMode = preWrapMode;
            WrapMode postWrapMode = model.postWrapMode;
            result += this.DeserializeMember<WrapMode>(data, "postWrapMode", out postWrapMode);
            model.postWrapMode = postWrapMode;
            return result;
        }

        /// <summary>
        /// Deserialization starts from a new, empty curve, which DoDeserialize then fills.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType)
        {
            return new AnimationCurve();
        }
    }
}
