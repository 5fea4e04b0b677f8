/*
 * Store callbacks that only log a "MINE_" message, adding any error or response text. OnEnable and
 * OnDisable are empty, so this class registers nothing itself. ST and bPurchaseSuccessful are not
 * touched here, and no purchase result changes game state.
 */
using UnityEngine;

public class MyStoreKitListener : MonoBehaviour {

	public GlobalScripts GlobalScripts;
	public SnakeType ST;
	public bool bPurchaseSuccessful;

	public void OnEnable () {
	}
	
	
	public void OnDisable () {
	}
	
	
	public void productListRequestFailed( string error )
	{
		Debug.Log( "MINE_productListRequestFailed: " + error );
	}

	public void receiptValidationSuccessful()
	{
		Debug.Log( "MINE_receipt validation successful" );
	}


	public void receiptValidationFailed( string error )
	{
		Debug.Log( "MINE_receipt validation failed with error: " + error );
	}


	public void receiptValidationRawResponseReceived( string response )
	{
		Debug.Log( "MINE_receipt validation raw response: " + response );
	}

	public void purchaseFailed( string error )
	{
		Debug.Log( "MINE_purchase failed with error: " + error );
	}


	public void purchaseCancelled( string error )
	{
		Debug.Log( "MINE_purchase cancelled with error: " + error );
	}

	public void restoreTransactionsFailed( string error )
	{
		Debug.Log( "MINE_restoreTransactionsFailed: " + error );
	}


	public void restoreTransactionsFinished()
	{
		Debug.Log( "MINE_restoreTransactionsFinished" );
	}
	
}
