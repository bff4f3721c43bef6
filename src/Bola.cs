/*
 * Launches a spinning ball up and to the left, destroys it once it falls below y -7, and on its
 * first tap adds a point through the shared Puntaje statics after a short shrink-and-pulse delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bola : MonoBehaviour {
	public GameObject Puntajes;
	private int ForceUP1;
	private int ForceLEFT1;
	private bool Tapped;
	
	public void Start () {
		ForceUP1 = 400;
		rigidbody2D.AddForce(Vector3.up * ForceUP1);
		
		// The four score ranges cover every value, so exactly one leftward push is applied; for
		// example, a score of 20 gives a push of 450.
		if(Puntaje.Score < 15){
			Lefter();
		}
		if(Puntaje.Score >= 15 && Puntaje.Score < 25)
		{
			Lefter2();
		}
		if(Puntaje.Score >= 25 && Puntaje.Score < 35)
		{
			Lefter3();
		}
		if(Puntaje.Score >= 35)
		{
			Lefter4();
		}
	}
	public void Lefter(){
		rigidbody2D.AddForce(Vector3.left * 400);
	}
	
	public void Lefter2(){
		rigidbody2D.AddForce(Vector3.left * 450);
	}
	
	public void Lefter3(){
		rigidbody2D.AddForce(Vector3.left * 500);
	}
	
	public void Lefter4(){
		rigidbody2D.AddForce(Vector3.left * 550);
	}
	
	public void Update () {
		if(transform.position.y < -7)
		{
			Destroy(gameObject);
		}
		transform.Rotate(0, 0, Time.deltaTime * 100);
	}
	
	public void OnMouseDown(){
		// Tapped stops a second tap during the 0.3 s wait from scoring twice.
		if(!Tapped){
			Tapped = true;
			StartCoroutine(Destroyer());
		}
	}
	
	public IEnumerator Destroyer(){
		audio.Play();
		Puntaje.Size = 1;
		transform.localScale -= (Vector3)new Vector2(transform.localScale.x / 2, transform.localScale.y / 2);
		yield return new WaitForSeconds(0.3f);
		// The point is added only after the 0.3 s delay.
		Puntaje.Score++;
		Puntaje.Size = 0.75f;
		Destroy(gameObject);
	}
}
