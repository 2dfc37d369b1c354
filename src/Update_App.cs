/*
 * Downloads a text file holding one integer version number, at startup or on demand through
 * Check_Update, and compares it with the built-in version 2. A higher number offers to open the
 * installer download. Otherwise, and also when parsing fails, a message appears only for a manual
 * check, which the ask flag tracks.
 */
using UnityEngine;
using System.Collections;
using System.Diagnostics;
using System;
using System.Windows.Forms;

public class Update_App : MonoBehaviour {
	
	bool ask;
			public void Check_Update () {
			ask = true;
				// Start is a coroutine, so calling it again repeats the whole check.
				StartCoroutine(Start());
					}
					
					
	private string update_Check_url = "http://www.updates.example/up/update.txt";
	private string download_link = "https://www.updates.example/dl/setup.exe";
						
						
 IEnumerator Start () {
	 
	  int AppVersion = 2;
	 // This starts below AppVersion, so a failed parse falls through to the no-update branch.
	 int Get_New_AppVersion = 1;
	 
	 WWW www = new WWW (update_Check_url);
	 yield return www;
	 string txt = www.text;
	 www.Dispose();
	
	try {
					Get_New_AppVersion = int.Parse(txt);
						}
						
						catch(Exception ex)
						{
						print(ex);
						if (ask == true){
							// Clearing ask here also suppresses the later "latest version"
							// message.
							ask = false;
	MessageBox.Show("The update check failed. Please try again later."  ,"New Version" ,MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
	
	
		
	 
	 
	 
	 if(Get_New_AppVersion > AppVersion)
	 {
	 
	DialogResult result_Message = 	MessageBox.Show("The new version of '3D cover designer' is ready now.\nDo you want to download the new version?" ,"New Version" ,MessageBoxButtons.YesNo,MessageBoxIcon.Question);

		if (result_Message == DialogResult.Yes)
		{
		// Opens the link with the system's default handler.
		Process.Start(download_link);
			}
		}
		
		
		else 
		{
			
			if (ask == true){ 
				ask = false;
    MessageBox.Show("You currently use the latest version of '3D cover designer'.\nThis means that there is no newer version."  ,"New Version" ,MessageBoxButtons.OK,MessageBoxIcon.Information); 
				}
		
		}
		
		}
	
	
	
}
