/// <summary>
/// Animator holder with Set and Reset pairs for grab and compressor, plus Inventory and Inflated
/// flags.
/// </summary>
public interface IRubberGloveACAnimatorParams
{
        UnityEngine.Animator TheAnimator { get; set; }
        void ResetGrab();
        void SetGrab();
        bool Inventory { get; set; }
        void ResetCompressor();
        void SetCompressor();
        bool Inflated { get; set; }
}
