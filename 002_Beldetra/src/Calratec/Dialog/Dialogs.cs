/*
 * Dialogue languages, marked Serializable, and a one-member dialogue type enum.
 */
using System;

namespace Calratec.Dialog
{
    [Serializable]
    public enum Language
    {
        English, German, French, Spanish, Italian
    }

	public enum DialogueTypes
	{
		ReminderDelayTime
	}
}
