/*
 * Wipes saved progress through Global.ResetData, then loads the Splash1 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetButton : MonoBehaviour {
	
	public void ResetAction()
	{
		Global.ResetData();
		SceneManager.LoadScene("Splash1");
	}
}
