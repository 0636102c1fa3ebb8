/*
 * Caches this object's AudioSource at Start so PlayOnclick, called after Start, can replay it each
 * press.
 */
using UnityEngine;

public class FxOnClick : MonoBehaviour {
    private AudioSource m_audioSource = null;

    // Use this for initialization
    void Start () {
        m_audioSource = GetComponent<AudioSource> ();
    }

    public void PlayOnclick() {
        m_audioSource.Play ();
    }
}
