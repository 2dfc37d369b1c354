/*
 * Switches between four UI panels. Every call hides panels 1, 3 and 4 and moves panel 2 to a
 * far-left position, then reveals the requested panel and slides the White_Space marker under its
 * tab. Panel 2 is shown by position rather than by SetActive. Both Ctrl+E and Export open panel 4.
 */
using UnityEngine;
using System.Windows.Forms;
using UnityEngine.UI;

public class Tab : MonoBehaviour {
	
	public GameObject tab1;
	public GameObject tab2;
	public GameObject tab3; 
	public GameObject tab4; 
	public RectTransform White_Space;
	public GameObject Flash;
	
	public void Export () {
		// Turning Flash off before the switch and on after it makes Flash become active anew on
		// each export, even if it was already active.
		Flash.SetActive(false);
		Select_Tab(4);
		Flash.SetActive(true);
			}
	
	public void Select_Tab (int id) {
		
		Memory_Clean.minimizeMemory();	
				
		tab1.SetActive(false);
		tab3.SetActive(false);
		tab4.SetActive(false);
		tab2.GetComponent<RectTransform>().anchoredPosition= new Vector2(-1299.97f,-34.39f);
		
		
			// Ids outside 1 to 4 leave every panel hidden and the marker where it was.
			if (id == 1) {
					tab1.SetActive(true);
					White_Space.localPosition = new Vector2(-4.6f,-11.00f);
						}
			
			if (id == 2) {
					tab2.GetComponent<RectTransform>().anchoredPosition= new Vector2(-299.97f,-34.39f);
					White_Space.localPosition = new Vector2(48.63f,-11.00f);
					
						}
			if (id == 3) {
					tab3.SetActive(true);
					White_Space.localPosition = new Vector2(101.48f,-11.00f);
						}
			
			if (id == 4) {
					tab4.SetActive(true);
					White_Space.localPosition = new Vector2(154.80f,-11.00f);
						}
		
			} 
			
		void Update() {
		
			    // Control must be held, while E uses GetKeyDown, so each press switches only once.
			    if (Input.GetKey(KeyCode.LeftControl)|| Input.GetKey(KeyCode.RightControl))  
					{
					if (Input.GetKeyDown(KeyCode.E))
						{
						Select_Tab(4);
						}
					}
		}
}
