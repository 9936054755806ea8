/*
 * A Unity asset holding a story's id and its per-language title and recap. GetTitle and GetRecap
 * return an empty string when their DialogDisplay is unset. Otherwise they use its English
 * fallback for a missing language.
 */
using Calratec.Dialog;
using UnityEngine;

[System.Serializable()]
public class StoryMetadataSO: ScriptableObject, IStoryMetadata
{
    [SerializeField]
    public string _Id;
    [SerializeField]
    public DialogDisplay _Title;
    [SerializeField]
    public DialogDisplay _Recap;

    public string Id
    {
        get { return _Id; }
        set {_Id=value; }
    }

    public DialogDisplay Title
    {
        get { return _Title; }
        set { _Title = value; }
    }

    public DialogDisplay Recap
    {
        get { return _Recap; }
        set { _Recap = value; }
    }

    public string GetTitle(Language langauge)
    {
        if (Title != null) return Title.GetDisplayText(langauge);
        return string.Empty;
    }

    public string GetRecap(Language langauge)
    {
        if (Recap != null) return Recap.GetDisplayText(langauge);
        return string.Empty;
    }
}
