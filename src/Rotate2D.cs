using UnityEngine;

public class Rotate2D : MonoBehaviour {
	
	public Vector3 rotateSpeed;
	
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(rotateSpeed * Time.deltaTime);
	}
}
