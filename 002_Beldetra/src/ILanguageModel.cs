/*
 * Declares a get and set pair for a Calratec.Dialog Language value.
 */
using Calratec.Dialog;

using UnityEngine;

public interface ILanguageModel {
	Language GetLanguage();
	void SetLanguage(Language language);
}
