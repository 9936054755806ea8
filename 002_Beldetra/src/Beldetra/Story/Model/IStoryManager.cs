/*
 * Tracks story state through a NodeCanvas dependency graph. It tests whether a StoryStates value
 * is active, inactive or complete, saves and loads a serialisable StoryProgress, resets, and
 * reports a completion figure and story metadata.
 */
namespace Beldetra.Story.Model
{
    using NodeCanvas.DependencyGraph;
    using NodeCanvas.Framework;
    using UnityEngine;

    public interface IStoryManager
    {
        IDependencyGraph DependencyGraph { get; set; }

        bool isStateActive(StoryStates state);

        bool isStateInactive(StoryStates state);

        bool isStateComplete(StoryStates state);

        StoryProgress GetSerializableStoryProgress();

        void Load(StoryProgress progress);

        void Reset();

        float GetCompletionProgress();

        IStoryMetadata GetStoryMetadata();
    }
}
