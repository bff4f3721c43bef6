/*
 * Clicking this object opens a third external store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class ShotSoccer : MonoBehaviour {
	public void OnMouseDown () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.BriviTro.BrasilShotSoccer");
	}
}
