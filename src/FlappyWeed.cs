/*
 * Clicking this object opens another external store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class FlappyWeed : MonoBehaviour {
	public void OnMouseDown () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.BriviTro.FlippyBirdWeed");
	}
}
