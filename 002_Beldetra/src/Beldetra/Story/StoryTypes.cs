/*
 * Story types, with a single member, BeldetraStoryProgress.
 */
namespace Beldetra.Story
{
    public enum StoryTypes
    {
        BeldetraStoryProgress
    }
}
