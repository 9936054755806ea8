/*
 * Keeps two status logs, one for saving and one for loading, and answers completion and busy
 * checks from their current entries.
 */
using System;
using System.Text;
using Calratec;
using Calratec.Extensions;

public class PersistenceStatus
{
    public PersistenceStatus()
    {
    }

   
    public void SetSave<T>(T stat)
    {
        _saveStatus.Set(stat);
    }

    public void SetLoad<T>(T stat)
    {
        _loadStatus.Set(stat);
    }

    public bool IsLoadDone
    {
        // Compares by name: the current value in the log must equal the string form of the enum
        // member.
        get { return _loadStatus.Current == SaverStats.AsynchronousLoadComplete.ToString();}
    }

    public bool IsSaveDone
    {
        get { return _saveStatus.Current == SaverStats.AsyncronousSaveComplete.ToString(); }    
    }

    public override string ToString()
    {
        var infoBuilder = new StringBuilder();
        infoBuilder.AppendLine("Save Status ->");
        foreach (var v in _saveStatus.GetLog())
            infoBuilder.AppendLine(v.ToString());
        infoBuilder.AppendLine();
        infoBuilder.AppendLine("Load Status ->");
        foreach (var v in _loadStatus.GetLog())
            infoBuilder.AppendLine(v.ToString());

        return infoBuilder.ToString();
    }

    /// <summary>
    /// Splits on both CR and LF and drops empty entries, so the blank separator line and CRLF pairs
    /// leave no empty strings.
    /// </summary>
    public string[] GetLog()
    {
        return ToString().Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
    }

    public void Clear()
    {
        _loadStatus.Clear();
        _saveStatus.Clear();
    }

    /// <summary>
    /// True while the latest entry in either log is its in-progress state.
    /// </summary>
    public bool isBusy()
    {
        return _loadStatus.Current == SaverStats.AsynchronousLoading.ToString() || _saveStatus.Current == SaverStats.AsyncronousSaving.ToString();
    }

    private LogStatus.Status _saveStatus = new LogStatus.Status();
    private LogStatus.Status _loadStatus = new LogStatus.Status();
}
