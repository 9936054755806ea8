using Assets.Beldetra.IoC.GDC;
using Calratec.Menu;

public class PlatformSpecificMenuText : MenuText
{
    public enum Platform
    {
        All,
        Console,
        PS,
        Xbox,
        PC,
        Tablet
    }

    #region FIELDS

    public Platform _platform;

    #endregion

    #region PUBLIC METHODS

    /// <summary>
    /// Both handlers are overridden, so SetMenuText and language changes are gated alike.
    /// </summary>
    public override void OnLanguageChangedText()
    {
        if (ShouldShow())
        {
            base.OnLanguageChangedText();
        }
    }

    #endregion

    #region PROTECTED METHODS

    protected override void OnLanguageChangedTextMesh()
    {
        if (ShouldShow())
        {
            base.OnLanguageChangedTextMesh();
        }
    }

    #endregion

    /// <summary>
    /// All and Tablet show text. For any other value, the component keeps the text it already had.
    /// </summary>
    bool ShouldShow()
    {
        return (_platform == Platform.All || _platform == Platform.Tablet);
    }

}
