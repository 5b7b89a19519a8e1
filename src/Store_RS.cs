/*
 * Sells in-app products through the GoogleIAB billing plugin and turns purchased product ids into
 * saved rewards. Start initializes billing, subscribes to the GoogleIABManager events and queries
 * the store for eight product ids. Update starts a purchase when a tapped object is one of the buy
 * buttons. Product ids map to rewards in two places: a single completed purchase, and each
 * purchase returned by an inventory query. A no-ads product sets the "NoAds" PlayerPrefs string,
 * and coin packs add to StaticVariables._scoreVal and save it under GameEnums.Coins.
 */
using UnityEngine;
using System.Collections.Generic;
using MarketPlace;

public class Store_RS : MonoBehaviour {


	// Use this for initialization
	void Start () {
		checkLocks ();

		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		// Billing is initialized before any query or purchase call is made on GoogleIAB.
		GoogleIAB.init( key );

		// The handlers are attached before queryInventory runs, so its result reaches
		// queryInventorySucceededEvent or queryInventoryFailedEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

				
		string[] skus = new string[] { "com.norvatec.targetsniper3d.noads","com.norvatec.targetsniper3d.boosterpack","com.norvatec.targetsniper3d.megapack","com.norvatec.targetsniper3d.minipack","com.norvatec.targetsniper3d.propack","com.norvatec.targetsniper3d.superpack","com.norvatec.targetsniper3d.supersurpluspack","com.norvatec.targetsniper3d.ultrapack" };
		GoogleIAB.queryInventory( skus );
		
	
		checkLocks ();
	}
	
	// Update is called once per frame
	void Update () {
	
		// A left click or tap casts a ray from the main camera through the pointer, reaching up to
		// 10000 units. The hit object's name picks the product: buybtnN buys
		// IntegerInApps.Instance.allSkus[N-1]. For example, buybtn3 buys allSkus[2].
		if (Input.GetMouseButtonDown (0)){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			
			if(Physics.Raycast (ray,out hit,10000.0f)){
				if(hit.collider.gameObject.name=="buybtn1"){
					print ("btn1.........");
					GoogleIAB.purchaseProduct ( IntegerInApps.Instance.allSkus[0] );
				}
				if(hit.collider.gameObject.name=="buybtn2"){
					GoogleIAB.purchaseProduct ( IntegerInApps.Instance.allSkus[1] );
				}
				if(hit.collider.gameObject.name=="buybtn3"){
					GoogleIAB.purchaseProduct ( IntegerInApps.Instance.allSkus[2] );
				}
				if(hit.collider.gameObject.name=="buybtn4"){
					GoogleIAB.purchaseProduct ( IntegerInApps.Instance.allSkus[3] );
				}
				if(hit.collider.gameObject.name=="buybtn5"){
					GoogleIAB.purchaseProduct ( IntegerInApps.Instance.allSkus[4] );
				}
			}
		}
	}
	
	
	/// <summary>
	/// Each coin pack adds a fixed amount and saves the new total right away. For example, a total
	/// of 5000 plus propack becomes 35000, written under GameEnums.Coins. A product id that matches
	/// no branch grants nothing.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		
		if(purchase.productId == "com.norvatec.targetsniper3d.noads"){
			PlayerPrefs.SetString("NoAds", "true");
		}
		
		if(purchase.productId == "com.norvatec.targetsniper3d.minipack"){
			StaticVariables._scoreVal+=10000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.boosterpack"){
			StaticVariables._scoreVal+=20000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.propack"){
			StaticVariables._scoreVal+=30000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.superpack"){
			StaticVariables._scoreVal+=50000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.megapack"){
			StaticVariables._scoreVal+=100000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.ultrapack"){
			StaticVariables._scoreVal+=150000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		if(purchase.productId == "com.norvatec.targetsniper3d.supersurpluspack"){
			StaticVariables._scoreVal+=200000;
			PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
		}
		
		checkLocks ();
	}
	/// <summary>
	/// A failed purchase does not grant anything here. Instead it queries the same eight product
	/// ids again, so any purchase the store reports as owned goes through
	/// queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{
		string[] skus = new string[] { "com.norvatec.targetsniper3d.noads","com.norvatec.targetsniper3d.boosterpack","com.norvatec.targetsniper3d.megapack","com.norvatec.targetsniper3d.minipack","com.norvatec.targetsniper3d.propack","com.norvatec.targetsniper3d.superpack","com.norvatec.targetsniper3d.supersurpluspack","com.norvatec.targetsniper3d.ultrapack"};
		GoogleIAB.queryInventory( skus );

	}
	
	
	void queryInventoryFailedEvent( string error )
	{

	}
	
	
	/// <summary>
	/// The purchase and SKU lists are logged before rewards are applied.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		

		// Each purchase in the list is matched against the same id-to-reward table as
		// purchaseSucceededEvent. Coin packs add to the running total each time they are seen. For
		// example, two returned purchases, minipack and megapack, add 110000 in all.
		foreach(GooglePurchase purchase in purchases){
			if(purchase.productId == "com.norvatec.targetsniper3d.noads"){
				PlayerPrefs.SetString("NoAds", "true");
			}
			
			if(purchase.productId == "com.norvatec.targetsniper3d.minipack"){
				StaticVariables._scoreVal+=10000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.boosterpack"){
				StaticVariables._scoreVal+=20000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.propack"){
				StaticVariables._scoreVal+=30000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.superpack"){
				StaticVariables._scoreVal+=50000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.megapack"){
				StaticVariables._scoreVal+=100000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.ultrapack"){
				StaticVariables._scoreVal+=150000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
			if(purchase.productId == "com.norvatec.targetsniper3d.supersurpluspack"){
				StaticVariables._scoreVal+=200000;
				PlayerPrefs.SetInt(GameEnums.Coins, StaticVariables._scoreVal);
			}
		}
		checkLocks ();
	}

	private void checkLocks(){

		if (PlayerPrefs.GetString ("NoAds") == "true") {
		}

	}
}
