/*
 * Opens external links from the menus: store pages, a more-games page with tracking parameters,
 * and a partner page chosen by cobrand. Start resets cobrand to simple, replacing any value set in
 * the inspector.
 */
using UnityEngine;

public class WebManager : CustomUnitySingletonPersistent<WebManager> 
{
	public string moreGamesUrl;
	public string gameName;

	public enum Cobrands
	{
		simple,
		dailyfreegames,
		gamesfree,
		gamesxl,
		fog,
		jsoftj,
		myPlayYard,
		nowgamez,
		trochoivui,
		y8,
		ballerArcade
	}
	
	public Cobrands cobrand;
	
	/// <summary>
	/// cobrandUrls, cobrandSpriteName and cobrandName each hold one entry per Cobrands member, in
	/// declaration order. Adding a member therefore needs a new entry at the same index in all
	/// three.
	/// </summary>
	public static string[] cobrandUrls = {
		"",
		"http://www.partner-one.example/",
		"http://partner-two.example/",
		"http://www.partner-three.example/",
		"http://www.partner-four.example/",
		"http://partner-five.example/",
		"",
		"http://www.partner-six.example/",
		"http://partner-seven.example/",
		"http://www.partner-eight.example/",
		"http://www.partner-nine.example/parking-games?sr_audience=AUDIENCE_ID_PLACEHOLDER"
	};
	
	public static string[] cobrandSpriteName = 
	{
		"",
		"DAILYFREEGAMES",
		"GAMESFREE",
		"GAMESXL",
		"",
		"JSOFTJ",
		"",
		"NOWGAMEZ",
		"TROCHOIVUI",
		"Y8",
		"BallerArcade"
	};
	
	public static string[] cobrandName = 
	{
		"SIMPLE",
		"DAILYFREEGAMES",
		"GAMESFREE",
		"GAMESXL",
		"FOG",
		"JSOFTJ",
		"MYPLAYYARD",
		"NOWGAMEZ",
		"TROCHOIVUI",
		"Y8",
		"BallerArcade"
	};

	public string appStore = "https://itunes.apple.com/am/app/skill-3d-parking-mall-madness/idAPP_STORE_ID_PLACEHOLDER?mt=8";
	public string googlePlay = "https://play.google.com/store/apps/details?id=PACKAGE_ID_PLACEHOLDER";
	public string amazon = string.Empty;

	// Use this for initialization
	void Start () 
	{
        cobrand = Cobrands.simple;
	}

    public void moreGamesClick(string gameZone)
    {
		// utm_content receives "simple" or "cobrand", followed by a bar and gameZone.
		string cobrandText = cobrand == Cobrands.simple ? "simple" : "cobrand"; 
        
        UtilParking.OpenURL(moreGamesUrl + "?utm_campaign=" + gameName + "&utm_source=' + window.location.hostname.replace('www','') + '&utm_medium=game_referral&utm_content=" + cobrandText + "|" + gameZone);
	}
	
	public void cobrandClick()
	{   
		// The enum is cast to its declaration index, so the fourth member opens the fourth URL.
		UtilParking.OpenURL(cobrandUrls[(int)cobrand]);
	}
	
	public void appStoreClick()
	{
		UtilParking.OpenURL(appStore);
	}
	public void googlePlayClick()
	{
		UtilParking.OpenURL(googlePlay);
	}
	public void amazonClick()
	{
		UtilParking.OpenURL(amazon);
	}
}
