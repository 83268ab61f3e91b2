using UnityEngine;

public class MainMenuBtns : MonoBehaviour {

	public string levelToLoad;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public bool quitButton;


	void Update () {
	
	}
	
	/// <summary>
	/// Mouse events need a GUIElement or collider on this object.
	/// </summary>
	void OnMouseEnter()     //hien thi bt menu
	{
		guiTexture.texture = rollOverTexture;

	}


    
	void OnMouseExit()     //anh an
	{
		guiTexture.texture = normalTexture;
	}


	void OnMouseUp()       //load sence when click (Play game or Quit)
	{
		if(quitButton)
		{
			// Application.Quit is ignored in the Editor.
			Application.Quit();
		}
		else
		{
			Application.LoadLevel(levelToLoad);
		}
	}
}
