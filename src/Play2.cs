/*
 * Keeps time frozen from start until clicked, then resumes it and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Play2 : MonoBehaviour {
	public void Start () {
	Time.timeScale = 0;
	}
	public void OnMouseDown () {
	Time.timeScale = 1;
		Destroy(gameObject);
	}
}
