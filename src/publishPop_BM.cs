using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup that shows the code of a level just published.
/// </summary>
public class publishPop_BM : MonoBehaviour
{
	public GameObject publishPop;
	public Text codeText;

	public void Open()
	{
		publishPop.SetActive(true);
	}

	public void ShowPublishedCode(string code)
	{
		codeText.text = code;
	}

	public void Close()
	{
		publishPop.SetActive(false);
	}
}
