using System.Runtime.InteropServices;

/// <summary>
/// What a file dialog is asked and answers, filled by Command and Save_Image and shown by DllTest.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class OpenFileName {

	public int structSize;
	public string filter;
	public int filterIndex;
	public string file;
	public int maxFile;
	public string fileTitle;
	public int maxFileTitle;
	public string initialDir;
	public string title;
	public int flags;
	public string defExt;
}
