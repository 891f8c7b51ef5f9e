/*
 * Records two in-app products as PlayerPrefs flags, both when a purchase succeeds and when an
 * inventory query returns them as owned. Start initializes the billing plugin, subscribes handlers
 * to the manager's static events, then queries inventory for both SKUs. A failed purchase triggers
 * another query, so owned products are restored.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Set in Start to the most recently started instance.
	/// </summary>
	public static AndroidInApps obj;

	// Use this for initialization
	void Start () {
		obj=this;
// Base64 encoded RSA public key

string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";

// initialize the plugin before doing anything else
GoogleIAB.init( base64EncodedPublicKey );

		// Handlers are attached before queryInventory so its result event reaches this object.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		string[] skus = new string[]
		{
			"com.robot.shark.attack.noads",
			"com.robot.shark.attack.unlocklevels"
		};
		GoogleIAB.queryInventory(skus);
		checkLocks();
	}
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{

		if(purchase.productId=="com.robot.shark.attack.noads"){
			PlayerPrefs.SetInt("NoAdsBuy",1);
		}
		if(purchase.productId=="com.robot.shark.attack.unlocklevels"){
			// Assigns 5 rather than incrementing, so repeated purchases or restores give the same
			// value.
			PlayerPrefs.SetInt("TotalLevelsUnlocked",5);
		}
	}
	
	
	void purchaseFailedEvent( string error, int errorCode )
	{
		  string[] skus = new string[] 
                {
                    "com.robot.shark.attack.noads",
                    "com.robot.shark.attack.unlocklevels"
                };


    				// Re-querying lets a product that is already owned still set its flag in
    				// queryInventorySucceededEvent.
    				GoogleIAB.queryInventory( skus );
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count  )  );
		Utils.logObject( purchases );
		Utils.logObject( skus );
		// Now check if user is premium
		foreach (GooglePurchase purchase in purchases) 
		{
			if(purchase.productId=="com.robot.shark.attack.noads"){
				PlayerPrefs.SetInt("NoAdsBuy",1);
			}
			if(purchase.productId=="com.robot.shark.attack.unlocklevels"){
				PlayerPrefs.SetInt("TotalLevelsUnlocked",5);
			}
		}
	}

	void checkLocks()
	{
	}
	
}
