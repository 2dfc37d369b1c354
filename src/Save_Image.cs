/*
 * Asks for a PNG or JPG target path through a native Windows save dialog and confirms before
 * overwriting an existing file. It then shows a "Saving..." banner and, after half a second,
 * passes the path to HiResScreenShots.TakeHiResShot. The static waitMsg flag links the coroutine
 * to OnGUI, which draws the banner while the flag is set; nothing in this class clears it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

public class Save_Image : MonoBehaviour {
	
	public GUISkin Gui_skin;	
	private string filename;
	private String Img_File_Address; 
	
    
	[DllImport("user32.dll", EntryPoint="SaveFileDialog")] //pour Windows
	private static extern void SaveFileDialog();
	
	public static bool waitMsg=false;
	
	void Start() {
   	// The default path without an extension; it seeds the dialog's file name.
   	filename = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)+ "\\3D Cover";
	}
	
	void OnGUI() {
				if (waitMsg == true)
				{
				    GUI.skin = Gui_skin;
					GUI.Box(new Rect(0,UnityEngine.Screen.height/2 - 50,UnityEngine.Screen.width,100),"Saving...");
				}
	}
	
	IEnumerator WaitToMsg() {
					
					   waitMsg = true;
					   // The delay lets OnGUI draw the banner before the capture starts.
					   yield return new WaitForSeconds(.5f);
					   HiResScreenShots.TakeHiResShot(filename);
	}
	
	 public void Save_File(){
	
	try{
		
	OpenFileName ofn = new OpenFileName();
    ofn.structSize = Marshal.SizeOf(ofn);
    ofn.filter = "PNG (*.png)\0*.png\0JPG (*.jpg)\0*.jpg\0";
	ofn.file = new string(new char[256]); 	
	ofn.maxFile = ofn.file.Length;
    ofn.fileTitle = new string(new char[64]);
    ofn.maxFileTitle = ofn.fileTitle.Length;	
			
	ofn.initialDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); 
	
    ofn.title = "Save Project";
    ofn.flags = 0x00080000 | 0x00000800 | 0x00000200 | 0x00000008;
		ofn.file = filename + ofn.file;
	if(DllTest.GetSaveFileName(ofn))
	{
		Memory_Clean.minimizeMemory();	
		
filename = ofn.file;
						// The extensions are stripped so the chosen filter decides the final one;
						// for example "cover.jpg" saved with the PNG filter becomes "cover.png".
						// Replace removes matches anywhere in the path.
						filename = filename.Replace(".png", string.Empty);	
						filename = filename.Replace(".jpg", string.Empty);	
						
						// The dialog's filter index counts from 1 in filter-string order (1 is
						// PNG, 2 is JPG); 0 is also treated as PNG.
						if(ofn.filterIndex == 0){
	
			filename = filename + ".png";	
							}
						
						if(ofn.filterIndex == 1){
	
			filename = filename + ".png";	
							}
						
						if(ofn.filterIndex == 2){
	
			filename = filename + ".jpg";	
							}
		
									  
									  if (File.Exists(filename))
												{
																// Only Yes continues; No and Cancel drop the save.
																DialogResult result_Message = 	MessageBox.Show("The '"+filename+"' file already exists. Do you want to overwrite it?" ,"File Already Exists" ,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

																 if (result_Message == DialogResult.Yes)
																{
																			StartCoroutine(WaitToMsg());
																	}
												}
									  
									 else{
									 
									 StartCoroutine(WaitToMsg());
									 }
		}
	
	}
	
            catch(Exception ex)
			{
            // Failures in the dialog or the path handling are only logged.
            UnityEngine.Debug.Log("Error: " + ex.Message);
			}
			
	}
	
	
	
	
}
