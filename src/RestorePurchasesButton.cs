/*
 * Asks the store instance to restore purchases, then loads the Splash2 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestorePurchasesButton : MonoBehaviour {
    public void RestoreAtClick()
    {
        SkyBallStore.GetInstance().RestorePurchases();
        SceneManager.LoadScene("Splash2");
    }
}
