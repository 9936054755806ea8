/*
 * Load hands the file's story progress to the story manager. Save builds new metadata, taking the
 * completion percent, title and recap from the manager, or zero and empty English texts when no
 * manager is injected. It stores that metadata through FileSave.SaveMetadata, which disposes the
 * previous metadata, and then replaces the story progress.
 */
using Calratec.Dialog;
using Beldetra.Story.Model;

public class StoryActionPersister : ActionPersister
{
    [Inject]
    public IStoryManager StoryManager { get; set; }

    [Inject]
    public GameSession Session { get; set; }

    public override void Load()
    {
        StoryProgress storySave = Session.TheFile.TheStoryProgress;
        StoryManager.Load(storySave);
    }

    public override void Save()
    {
        SaveMetadata metadata = new SaveMetadata();

        if (StoryManager != null)
        {
            metadata.CompletionPercent = StoryManager.GetCompletionProgress();
            var storyMetadata = StoryManager.GetStoryMetadata();
            // When the manager has no story metadata, the title and recap keep SaveMetadata's
            // defaults.
            if (storyMetadata != null)
            {
                metadata.StoryTitle = storyMetadata.Title;
                metadata.StoryRecap = storyMetadata.Recap;
            }
        }
        else
        {
            metadata.CompletionPercent = 0;
            // The empty English entries give the title and recap a value even without a manager.
            metadata.StoryTitle = new DialogDisplay();
            metadata.StoryTitle.Add(Language.English, string.Empty);
            metadata.StoryRecap = new DialogDisplay();
            metadata.StoryRecap.Add(Language.English, string.Empty);
        }

        Session.TheFile.SaveMetadata(metadata);
        // Story progress is stored only when a story manager is present.
        if (StoryManager != null)
        {
            Session.TheFile.TheStoryProgress = StoryManager.GetSerializableStoryProgress();
        }

    }

    public override void Init()
    {
    }
}
