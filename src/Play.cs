/*
 * Clicking this object loads the Level1 scene, replacing the current one.
 */
using UnityEngine;

[System.Serializable]
public class Play : MonoBehaviour {
	public void OnMouseDown () {
		Application.LoadLevel("Level1");
	}
}
