/*
 * A component whose Start and Update callbacks are empty, so it has no behaviour.
 */
using UnityEngine;

public class ShopGUI : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {

    }
}
