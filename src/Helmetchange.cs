/*
 * Puts rider textures loaded from Resources onto this object's renderer and onto the Jersey and
 * Paint objects, building each path from a counter on Menu. The Change methods read the
 * count-prefixed Menu fields, and the View methods read the count-suffixed ones.
 */
using UnityEngine;

public class Helmetchange : MonoBehaviour {

	public GameObject Jersey;
	public GameObject Paint;
	// Use this for initialization
	void Start () {
		// In any scene but Menu, a packcount other than 1 applies one pack index to all three
		// parts. A packcount of 1 applies the separate helmet, jersey and paint choices.
		if(Application.loadedLevelName!="Menu"){	
			if(Menu.packcount!=1){
				Changepacktexture();
			}
			else{
				Changehelmettexture();
				Changejersytexture();
				Changepainttexture();
			}
		}
	}
	public void Changehelmettexture(){
		// For example, counthelmet 3 loads Helmets/Helmet3; if no such texture exists,
		// Resources.Load returns null and the material is left without a main texture.
		transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Helmets/Helmet"+Menu.counthelmet) as Texture2D;
	}
	public void Changejersytexture(){
		Jersey.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Jersey/jersy"+Menu.countjersey) as Texture2D;
	}
	public void Changepainttexture(){
		Paint.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Pants/pant"+Menu.countpaint) as Texture2D;
	}
	public void Changepacktexture(){
		// One index is used in three folders, so each pack number needs a matching file under
		// Helmets, Jersey and Pants.
		transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Helmets/Helmet"+Menu.countpack) as Texture2D;
		Jersey.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Jersey/jersy"+Menu.countpack) as Texture2D;
		Paint.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Pants/pant"+Menu.countpack) as Texture2D;
	}
	public void Viewhelmettexture(){
		transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Helmets/Helmet"+Menu.helmetcount) as Texture2D;
	}
	public void Viewjersytexture(){
		Jersey.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Jersey/jersy"+Menu.jerseycount) as Texture2D;
	}
	public void Viewpainttexture(){
		Paint.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Pants/pant"+Menu.paintcount) as Texture2D;
	}
	public void Viewpacktexture(){
		// packcount is also the field Start checks against 1 when choosing between pack and
		// separate textures.
		transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Helmets/Helmet"+Menu.packcount) as Texture2D;
		Jersey.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Jersey/jersy"+Menu.packcount) as Texture2D;
		Paint.transform.GetComponent<Renderer>().material.mainTexture=Resources.Load("Pants/pant"+Menu.packcount) as Texture2D;
	}
}
