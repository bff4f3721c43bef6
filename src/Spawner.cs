using UnityEngine;

[System.Serializable]
public class Spawner : MonoBehaviour {
	public GameObject Ball;
	private float Timer;

	public void Update () {
		// Game time: none comes while the time is held at 0.
		Timer += Time.deltaTime;
		if(Timer >= 1){
			Timer -= 1;
			Instantiate(Ball);
		}
	}
}
