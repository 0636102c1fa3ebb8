/*
 * A premium purchase button that hides once premium is active. Update is off until a purchase
 * click, then checks IsPremium every frame to hide the button.
 */
using UnityEngine;

public class UnlockAllButton : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(Global.IsPremium())
		{
			gameObject.SetActive(false);
		}
		enabled = false;
	}

	void Update()
    {
		if (Global.IsPremium())
		{
			gameObject.SetActive(false);
		}
	}

	public void BuyAtClick()
    {
		SkyBallStore.GetInstance().OnPurchaseClicked("com.obsatix.skyball.premium");
        enabled = true;
    }
}
