/*
 * Switches the mouse cursor between cursorTexture, with its hotspot, and the system default,
 * logging each change.
 */
using UnityEngine;
 
public class Toolbar : MonoBehaviour {
 
    public Texture2D cursorTexture;
    public CursorMode cursorMode = CursorMode.Auto;
    public Vector2 hotSpot = Vector2.zero;
 
     public void SetCursor(){
		
			 Cursor.SetCursor(cursorTexture, hotSpot, cursorMode);
			print("SetCursor");
         }

	 public void DefaultCursor(){
		 
			 // A null texture restores the default cursor.
			 Cursor.SetCursor(null, Vector2.zero, cursorMode);
			print("DefaultCursor");
         }
}
