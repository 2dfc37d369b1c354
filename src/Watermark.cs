/*
 * Hides the watermark and its remove button once the stored "pro" preference is 1. Check_Cdoe sets
 * it when the entered code matches a fixed string, and PlayerPrefs keeps it across runs. The
 * remaining methods show or hide the order and error panels and open a URL.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Diagnostics;

public class Watermark : MonoBehaviour {
	
	public GameObject Watermark_text;
	public GameObject btnRemove_Watermark;
	public GameObject Order_Message;
	public GameObject Error_Message;
	public InputField code;
	
	void Start () {	
	
		// The default of 0 applies when the key has never been set.
		if (PlayerPrefs.GetInt("pro",0) == 1) {
			Watermark_text.SetActive(false);
			btnRemove_Watermark.SetActive(false);
			
			}
					}
					
	public void Show_Order_Message () {
		Order_Message.SetActive(true);
		 }
	public void Close_Order_Message () {
		Order_Message.SetActive(false);
		 }
		 
		 public void Check_Cdoe () {
		 			string Get_code = code.text;
					
					if (Get_code == "UNLOCK_CODE_PLACEHOLDER") {
					PlayerPrefs.SetInt("pro",1);	
					Watermark_text.SetActive(false);
					btnRemove_Watermark.SetActive(false);
					Order_Message.SetActive(false);
					}
					
					else {
					// A wrong entry is cleared, and the error panel stays up until
					// Hide_Error_Message.
					code.text = string.Empty;
					Error_Message.SetActive(true);
						}
					
					}
					
	public void Hide_Error_Message() {					
					Error_Message.SetActive(false);
					}
	
	public void Open_Website(string url) {
		// Process.Start passes the URL to the operating system's shell.
		Process.Start(url);
		 }
	
	
	}
