/*
 * A collider leaving this trigger freezes time and shows the assigned menu.
 */
using UnityEngine;

[System.Serializable]
public class Muerte : MonoBehaviour {

	public GameObject MenuA;

	public void OnTriggerExit2D (Collider2D other) {
		Cargar();
	}
	
	public void Cargar(){
	Time.timeScale = 0;
		MenuA.SetActive(true);
	}
	
}
