using UnityEngine;

[System.Serializable]
public class Puntaje : MonoBehaviour {

	public static int Score;
	private int HighS;
	public static float Size = 0.75f;
	
	public void Start () {
		// Static score survives scene reloads, so it is reset here.
		Score = 0;
	}
	
	public void Update () {
	HighS = PlayerPrefs.GetInt("HS");
	// Saves the best score as soon as it is beaten, each frame while ahead.
	if(Score > HighS){
	PlayerPrefs.SetInt("HS", Score);
	}
	// Size is 1 briefly after a tap, enlarging the text, then back to 0.75.
	GetComponent<TextMesh>().characterSize = Size;
		GetComponent<TextMesh>().text = Score.ToString();
	}
}
