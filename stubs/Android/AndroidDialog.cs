// Stand-in for the Android native plugin's dialog (SA.Android.App AndroidDialog / AndroidDialogResult).
// Create keeps the dialog open until the user answers. Host side: AndroidDialog.Open is the dialog on top
// (null when none), AndroidDialog.Answer(yes) answers it (the player's "answer yes|no") and raises its
// ActionComplete with YES or NO.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Android.App
{
    public enum AndroidDialogResult
    {
        YES,
        NO
    }

    public class AndroidDialog
    {
        static readonly List<AndroidDialog> open = new List<AndroidDialog>();

        public event Action<AndroidDialogResult> ActionComplete;

        public string title { get; private set; }
        public string message { get; private set; }
        public string yes { get; private set; }
        public string no { get; private set; }

        AndroidDialog(string title, string message, string yes, string no)
        {
            this.title = title;
            this.message = message;
            this.yes = yes;
            this.no = no;
        }

        public static AndroidDialog Create(string title, string message)
        {
            return Create(title, message, "Yes", "No");
        }

        public static AndroidDialog Create(string title, string message, string yes, string no)
        {
            var dialog = new AndroidDialog(title, message, yes, no);
            open.Add(dialog);
            Debug.Log("AndroidDialog: \"" + title + "\" - " + message + " [" + yes + "/" + no + "]");
            return dialog;
        }

        /// <summary>Host side: the dialog the user sees (the last one opened and not answered), or null.</summary>
        public static AndroidDialog Open
        {
            get { return open.Count > 0 ? open[open.Count - 1] : null; }
        }

        /// <summary>
        /// Host side: the user presses yes or no on the open dialog; it closes and raises ActionComplete.
        /// Returns false when no dialog is open.
        /// </summary>
        public static bool Answer(bool yes)
        {
            AndroidDialog dialog = Open;
            if (dialog == null) return false;
            open.RemoveAt(open.Count - 1);
            AndroidDialogResult result = yes ? AndroidDialogResult.YES : AndroidDialogResult.NO;
            Debug.Log("AndroidDialog: \"" + dialog.title + "\" answered " + result);
            if (dialog.ActionComplete != null) dialog.ActionComplete(result);
            return true;
        }

        internal static void HostReset()
        {
            open.Clear();
        }
    }
}
