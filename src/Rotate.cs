using UnityEngine;

public class Rotate : MonoBehaviour {
	public float	RotationFactor;

	Transform		trnsfrm;
	// Use this for initialization
	void Start () {
		trnsfrm = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 tmp = new Vector3 (0f, RotationFactor * Time.deltaTime, 0f);
		trnsfrm.Rotate (tmp);
	}
}
