using System;
using System.Windows.Forms;

/// <summary>
/// Shows the open and save dialogs that an OpenFileName describes, and puts the chosen file and type back into it.
/// </summary>
public class DllTest {

	public static bool GetOpenFileName(OpenFileName ofn) {
		return Show(new OpenFileDialog(), ofn);
	}

	public static bool GetSaveFileName(OpenFileName ofn) {
		// The callers ask before overwriting a file themselves.
		return Show(new SaveFileDialog { OverwritePrompt = false }, ofn);
	}

	static bool Show(System.Windows.Forms.FileDialog dialog, OpenFileName ofn) {
		// The filter is description and pattern pairs, each ended by \0.
		dialog.Filter = string.Join("|", ofn.filter.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
		if (ofn.file != null) {
			dialog.FileName = ofn.file.Split('\0')[0];
		}
		dialog.InitialDirectory = ofn.initialDir;
		dialog.Title = ofn.title;
		dialog.DefaultExt = ofn.defExt;
		using (dialog) {
			if (dialog.ShowDialog() != DialogResult.OK) {
				return false;
			}
			ofn.file = dialog.FileName;
			ofn.filterIndex = dialog.FilterIndex;
			return true;
		}
	}
}
