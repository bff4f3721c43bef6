/*
 * On click, restores normal game speed and loads the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {
	public void OnMouseDown () {
	Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}
}
