namespace UnityWrappers
{
    /// <summary>
    /// Represents a set of extensions to be used by packed sprites.
    /// </summary>
    public static class UnityPackedSpriteExtension
    {
        /// <summary>
        /// Get a UnityPackedSprite wrapper of the packed sprite
        /// </summary>
        /// <param name="thePackedSprite">this packed sprite</param>
        /// <returns>UnityPackedSprite wrapper.</returns>
        public static IUnityPackedSprite ToUnity(this PackedSprite thePackedSprite)
        {
            // A null sprite gives null, not a wrapper. Each call makes a new wrapper, so two calls
            // on the same sprite give wrappers that are not reference-equal.
            return UnityPackedSprite.CreateInstance(thePackedSprite);
        }
    }
}
