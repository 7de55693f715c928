using UnityEngine;
using System.Collections;

public static class AddCoins 
{
	public static int speckdScore = 0;
	public static int level = 0;
	public static string newURL = "";
	public static int ID = 0;
	public static string site = "http://www.scoreboard.example";
	
	public static void sendMessageToURL()
	{
		
		// E.g. ID 7, level 3, score 120 gives site + "/api/7/?level=3&score=120".
		newURL = site + "/api/" + ID.ToString() + "/?level=" + level.ToString()+ "&score=" + speckdScore.ToString();
		
		Debug.Log(newURL);
		
		SendToWeb.Instance.Get(newURL, (string s) =>
		{
			Debug.Log(s);
		});
		
	}

}

public class SendToWeb : MonoBehaviour
{
	private int activeMessages;
	
	public System.Action<string> onError;
	
	private static SendToWeb mInstance = null;
	
	// return an instance of our object, creating a new one if necessary.
	public static SendToWeb Instance
	{
		get
		{
			// Created on demand; Awake keeps it alive across scene loads so pending coroutines
			// finish.
			if ( mInstance == null )
			{
				GameObject obj = new GameObject("Send To Web");
				mInstance = obj.AddComponent<SendToWeb>();
			}
			return mInstance;
		}
	}
	
	void Awake()
	{
		// make sure the object is not deleted when a new scene loads.
		DontDestroyOnLoad( gameObject );
	}
	
	public void Get (string aTo, System.Action<string> aCallback)
	{
		StartCoroutine(Send(aTo, aCallback));
	}
	
	IEnumerator Send (string aTo, System.Action<string> aCallback) 
	{
		// Counts requests in flight; decremented only after the response arrives.
		activeMessages++;
		WWW www = new WWW(aTo);
		yield return www;
		//if no error occurs and the callback is not null, transmit the results back. 
		if (string.IsNullOrEmpty(www.error) && aCallback != null)
		{
			aCallback(www.text);
		} else if (!string.IsNullOrEmpty(www.error) && onError != null)
		{
			onError(www.error);
		}
		
		activeMessages--;
	}
}
