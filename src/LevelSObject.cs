/*
 * Enlarges a level button to 1.5x with iTween and writes its parsed number into
 * LevelSelection_BikeMaster.SelectedLevel whenever its world distance to objToCheck rounds below
 * 4; otherwise it eases the button back to unit scale. Checks start 0.5 s after Start, and each
 * frame the skin alpha follows isLock (1 gives 0.3, anything else 1).
 */
using UnityEngine;

public class LevelSObject : MonoBehaviour {

	public Transform	objToCheck;
	public Transform	selected;
	public TextMesh		lvlNumber;
	public SpriteRenderer	skin;
	public SliderControllerNew sliderControlerRef;
	public LevelButtonsCreator_BM levelsBtnCreatorRef;
	public int			isLock;
	Vector3 orgPos;
	
	//bool
	bool canCheck;
	Color unlockedColor,lockedColor;
	void Start()
	{
		orgPos = transform.localPosition;
		Invoke ("ActiveChecking", 0.5f);
		UpdateSprite ();
		unlockedColor = skin.color;
		unlockedColor.a = 1;
		lockedColor = skin.color;
		lockedColor.a = 0.3f;
	}
	
	public void UpdateSprite()
	{
		// Level text "1" picks index 0 of _sprits; text that is not a whole number makes int.Parse
		// throw here.
		skin.sprite = levelsBtnCreatorRef._sprits [int.Parse (lvlNumber.text) - 1];
	}
	
	void ActiveChecking()
	{
		canCheck = true;
	}
	
	void LateUpdate(){
		
		if (!canCheck)
			return;
		
		// Several buttons can be within range at once; whichever runs LateUpdate last in a frame
		// sets SelectedLevel.
		if (checkFocusedBtn () < 4) {
			iTween.ScaleTo (gameObject, iTween.Hash ("Scale", Vector3.one * 1.5f, "time", 0.5));
			LevelSelection_BikeMaster.SelectedLevel = int.Parse (lvlNumber.text);
		} else {
			iTween.ScaleTo (gameObject, iTween.Hash ("Scale", Vector3.one, "time", 0.5));
		}
		if(isLock == 1)
			skin.color = lockedColor;
		else
			skin.color = unlockedColor;
		
		
	}
	
	int checkFocusedBtn(){
		return Mathf.RoundToInt(Vector3.Distance (transform.position, objToCheck.position));
	}
}
