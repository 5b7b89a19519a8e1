// Stand-in for the device dialog plug-in, not rebuilt: it logs the dialog and keeps it open until
// the player answers it (the example's `answer YES|NO`); then it raises OnComplete once.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog
{
	public event Action<MNDialogResult> OnComplete;

	/// <summary>The dialog on screen, the last one opened and not yet answered.</summary>
	public static MobileNativeDialog open;

	public MobileNativeDialog(string title, string message) { Debug.Log("[dialog] " + title + ": " + message); open = this; }

	/// <summary>The player's answer to the open dialog; false when no dialog is open.</summary>
	public static bool Answer(MNDialogResult result)
	{
		MobileNativeDialog dialog = open;
		if (dialog == null) return false;
		open = null;
		if (dialog.OnComplete != null) dialog.OnComplete(result);
		return true;
	}
}
