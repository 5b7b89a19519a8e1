// Stand-in for the device dialog plug-in, not rebuilt: it logs the dialog. No user taps a device
// dialog here, so OnComplete is never raised.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO }

public class MobileNativeDialog
{
#pragma warning disable CS0067
	public event Action<MNDialogResult> OnComplete;
#pragma warning restore CS0067

	public MobileNativeDialog(string title, string message) { Debug.Log("[dialog] " + title + ": " + message); }
}
