/*
 * Shows the high score saved under key HS, reread from PlayerPrefs every frame.
 */
using UnityEngine;

[System.Serializable]
public class HighScore : MonoBehaviour {
	private int HighS;
	public void Start () {
	
	}
	
	public void Update () {
	HighS = PlayerPrefs.GetInt("HS");
	GetComponent<TextMesh>().text = HighS.ToString();
	}
}
