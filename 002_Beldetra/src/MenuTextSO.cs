/*
 * ScriptableObject asset pairing an id with a DialogDisplay, read out in a requested language.
 */
using UnityEngine;
using Calratec.Dialog;

public class MenuTextSO : ScriptableObject, IMenuText {

	[SerializeField]
	public string _Id;
	
	[SerializeField]
	public DialogDisplay _Text;
	
	public string Id
	{
		get
		{
			return _Id;
		}
		set
		{
			_Id = value;
		}
	}
	
	public DialogDisplay Text
	{
		get
		{
			return _Text;
		}
		set
		{
			_Text = value;
		}
	}

	/// <summary>
	/// Returns an empty string when no DialogDisplay is assigned.
	/// </summary>
	public string GetText(Language langauge)
	{
		if (Text != null)
		{
			return Text.GetDisplayText(langauge);
		}
		return string.Empty;
	}	
}
