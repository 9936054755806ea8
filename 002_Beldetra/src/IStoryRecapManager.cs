/// <summary>
/// Story recap notifications, with a call for each stage of story loading.
/// </summary>
public interface IStoryRecapManager
{
    bool ShowStoryNotifications { get; }
    void LoadStarted();
    void StoryTreeInit();
    void StoryTreeLoadFinished();
}
