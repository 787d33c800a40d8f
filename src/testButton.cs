/*
 * Handles a click on a UI element. It always clears GameDefines.canclickbutton and Main.QRCode.
 * Outside screen 0 it also resets the orientation and the game form's offscreen, redraws all forms
 * and rechecks screen rotation.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using kairo.unity.ui;
using form;
using main;
public class testButton : MonoBehaviour,IPointerClickHandler {
	public void OnPointerClick(PointerEventData eventData){
		GameDefines.canclickbutton = false;
		Main.QRCode = false;
		if(GameDefines.nowScreen!=0){
		IApplication app = IApplication.GetCurrentApp ();
		AppData app_info = AppData.GetInstance ();
		FormManager form_manager = FormManager.GetInstance ();
		kairo.unity.ui.Canvas sys_canvas = kairo.unity.ui.Canvas.GetInstance ();
		app.SetOrientation (-1);
		app_info.frmGame_.ResetOffscreen ();
		form_manager.DrawAllForms ();
		// The rotation check is skipped when the canvas has no surface manager.
		if (sys_canvas.GetSurfaceManager () != null)
			sys_canvas.GetSurfaceManager().CheckScreenRotation (true);  
		}
	}
	// Update is called once per frame
	void Update () {
		
	}

}
