/*
 * Links RecordPlayerItem to its factory with and without the InsideImperialise level, and holds
 * the audio that AttachItem falls back to.
 */
using Beldetra.InteractiveItem;
using UnityEngine;

[ItemFactoryLinkUp(
    Beldetra.Loader.Levels.InsideImperialise,
    typeof(RecordPlayerItem),
    typeof(RecordPlayerFactory),
    true
    )]

[ItemFactoryLinkUp(
    typeof(RecordPlayerItem),
    typeof(RecordPlayerFactory),
    true
    )]
public class RecordPlayerItemId : GenericItemId<RecordPlayerItem>
{
    public RecordAudioId DefaultAudio;
}
