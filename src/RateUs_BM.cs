using UnityEngine;
using UnityEngine.UI;

public class RateUs_BM : MonoBehaviour {
	
	public Menu_BikeMaster menuScriptRef;
	private float moveValue=1000f;
	
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	
	public Text dynmaicText;
	// Rest places and sizes of the sliding and scaling parts, taken before the first intro moves them.
	Vector3[] restPos, restScale;

	void Awake()
	{
		restPos = System.Array.ConvertAll (objectsType1, go => go.transform.localPosition);
		restScale = System.Array.ConvertAll (objectsType2, go => go.transform.localScale);
	}
	void Start () {
	
	}
	void OnEnable()
	{
		// A popup closed mid-intro is put back at rest first, so the new intro ends there.
		for (int i = 0; i < objectsType1.Length; i++) objectsType1[i].transform.localPosition = restPos[i];
		for (int i = 0; i < objectsType2.Length; i++) objectsType2[i].transform.localScale = restScale[i];
		foreach (GameObject go in objectsType1) {
			iTween.Stop(go);
			// Panels drop in from 1000 units higher over 1.5 s; Stop first keeps a reopened popup
			// from stacking tweens.
			iTween.MoveFrom(go, iTween.Hash("y", go.transform.position.y+moveValue, "time", 1.5f, "delay", 0f));
		}
		
		float delay = 0.5f;
		// Each later item in this group starts scaling 0.2 s after the previous one, from 0.5 s.
		foreach (GameObject go in objectsType2) {
			iTween.Stop(go);
			iTween.ScaleFrom(go, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			delay+=0.2f;
		}
		foreach (GameObject go in objectsType3) {
			iTween.Stop(go);
			iTween.FadeFrom(go, iTween.Hash("a", 0, "time", 1f));
		}
	}

	public void Close(){
		gameObject.SetActive(false);
	}
	public void Open(){
		gameObject.SetActive(true);
	}
	public void OpenMenu(){
		this.Close();
		menuScriptRef.Open(0f);
	}
	public void RateUs(){
		this.Close();
	}
	public void AssignText(string str = "Rate to support"){
	}
}
