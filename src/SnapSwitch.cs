/*
 * Shows the snap button in editor mode and hides it in testing mode, listening to MainView events
 * only while enabled. Pressing the button flips RTController.SnapOn and shows skin 1 when snap is
 * on, or skin 0 when it is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnapSwitch : MonoBehaviour {
	public  GameObject snapBtn;
	public Button btn;
	public Sprite[] snapBtnSkin;

	void OnEnable () {
		MainView.IsEditorModeEvent += new MainView.EditorMode(showShapBtn);
		MainView.IsTestingModeEvent += new MainView.TestingMode(hideShapBtn);
	}
	void OnDisable(){
		MainView.IsEditorModeEvent -= new MainView.EditorMode(showShapBtn);
		MainView.IsTestingModeEvent -= new MainView.TestingMode(hideShapBtn);
	}
	
	void showShapBtn(){
		snapBtn.SetActive(true);
	}
	void hideShapBtn(){
		snapBtn.SetActive(false);
	}
	public void SnapOnOrOff () {
		// RTController drags a piece on whole units while snap is on.
		RTController.SnapOn = !RTController.SnapOn;
		btn.image.overrideSprite = snapBtnSkin[RTController.SnapOn ? 1 : 0];
	}
}
