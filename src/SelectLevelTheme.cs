/*
 * Handles left clicks on a level-theme screen made of GUITexture objects that it finds by name. On
 * each frame where the mouse button goes down, the click position is tested against every button's
 * screen rectangle in turn. The three distance buttons work as a radio group: the clicked one gets
 * its texture from selectedTex and the other two get theirs from resetTex. The remaining buttons
 * only print a message.
 */
using UnityEngine;

public class SelectLevelTheme : MonoBehaviour {

	/// <summary>
	/// Indexed 0, 1 and 2 for 250Mts, 500Mts and 1000Mts, as is resetTex, so both arrays need at
	/// least three entries or clicking a distance button throws.
	/// </summary>
	public Texture2D[] selectedTex;
	public Texture2D[] resetTex;
   
	void Start () {
	
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// The position is in screen pixels, the same space GetScreenRect uses. Every check runs even
	/// after one matches, so a click inside overlapping rectangles fires each matching branch. If a
	/// named object is missing, Find returns null and the GetComponent call throws.
	/// </summary>
	void BtnClicks(Vector2 position)
	{
		Rect backBtnRect = GameObject.Find("backSelTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(backBtnRect.Contains(position))
		{
			print("this is select theme back btn");
		}
		
		Rect btn250Rect = GameObject.Find("250Mts").GetComponent<GUITexture>().GetScreenRect ();
		if(btn250Rect.Contains(position))
		{
			GameObject.Find("250Mts").GetComponent<GUITexture>().texture = selectedTex[0];
			GameObject.Find("500Mts").GetComponent<GUITexture>().texture = resetTex[1];
			GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = resetTex[2];
			print("this is 250 MTS btn");
		}
		
		// For example, clicking 500Mts gives it selectedTex[1] and sets 250Mts to resetTex[0] and
		// 1000Mts to resetTex[2].
		Rect btn500Rect = GameObject.Find("500Mts").GetComponent<GUITexture>().GetScreenRect ();
		if(btn500Rect.Contains(position))
		{
			GameObject.Find("500Mts").GetComponent<GUITexture>().texture = selectedTex[1];
			GameObject.Find("250Mts").GetComponent<GUITexture>().texture = resetTex[0];
			GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = resetTex[2];
			print("this is 500 MTS btn");
		}
		
		Rect btn1000Rect = GameObject.Find("1000Mts").GetComponent<GUITexture>().GetScreenRect ();
		if(btn1000Rect.Contains(position))
		{
			GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = selectedTex[2];
			GameObject.Find("250Mts").GetComponent<GUITexture>().texture = resetTex[0];
			GameObject.Find("500Mts").GetComponent<GUITexture>().texture = resetTex[1];
			print("this is 1000 MTS btn");
		}
		
		Rect enterNameBtnRect = GameObject.Find("enterNameSrart").GetComponent<GUITexture>().GetScreenRect ();
		if(enterNameBtnRect.Contains(position))
		{
			print("this is enterNameSrart btn");
		}
		
		Rect iceThemeRect = GameObject.Find("iceTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(iceThemeRect.Contains(position))
		{
			print("this is iceTheme btn");
		}
		
		Rect nightThemeRect = GameObject.Find("nightTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(nightThemeRect.Contains(position))
		{
			print("this is nightTheme btn");
		}
		
		Rect skyThemeRect = GameObject.Find("skyTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(skyThemeRect.Contains(position))
		{
			print("this is skyTheme btn");
		}
		
		Rect fantasyThemeRect = GameObject.Find("fantasyTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(fantasyThemeRect.Contains(position))
		{
			print("this is fantasyTheme btn");
		}
		
		Rect desertThemeRect = GameObject.Find("desertTheme").GetComponent<GUITexture>().GetScreenRect ();
		if(desertThemeRect.Contains(position))
		{
			print("this is desertTheme btn");
		}
	
	}
}
