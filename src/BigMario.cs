/*
 * Clicking this object opens an external store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class BigMario : MonoBehaviour {
	public void OnMouseDown () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.BriviTro.DarkJumper");
	}
}
