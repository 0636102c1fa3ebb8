using UnityEngine;

public class EternalRotateImage : MonoBehaviour {

	public float m_rotateSpeed = 1f;
	private Transform m_transform;

	// Use this for initialization
	void Start () {
		m_transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		m_transform.Rotate(Vector3.back * m_rotateSpeed);
	}
}
