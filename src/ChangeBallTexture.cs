/*
 * Puts the texture at index i onto the assigned material.
 */
using UnityEngine;

public class ChangeBallTexture : MonoBehaviour {
	public Texture[] m_listTexture;
	public Material m_material;

	public void ChangeTexture(int i)
    {
		m_material.mainTexture = m_listTexture[i];
    }
}
