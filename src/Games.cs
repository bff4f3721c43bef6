/*
 * Clicking this object loads the scene named Game, replacing the current one.
 */
using UnityEngine;

[System.Serializable]
public class Games : MonoBehaviour {
	public void OnMouseDown () {
		Application.LoadLevel("Game");
	}
}
