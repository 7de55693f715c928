/*
 * Checks link buttons against the recording host: each OpenURL, ExternalEval and analytics event
 * is appended to Host.records, so a test compares the whole sequence. Store links take the address
 * for the current billing platform, and a web build opens links through window.open in the page.
 * Other buttons hide by build type or by an empty store address.
 */
using Unibill.Impl;
using UnityEngine;
using Xunit;

public class LinksTests : World
{
	private static T make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
	
	[Fact]
	public void eachLinkOpensTheAddressForTheStoreAndABrowserPageOpensItThroughThePage()
	{
		// On the Amazon store, each game link uses its Amazon address.
		Unibiller.BillingPlatform = BillingPlatform.AmazonAppStore;
		Credits credits = make<Credits>("Credits");
		credits.grid = make<UIGrid>("Games");
		foreach (Credits.GameUrlClass game in credits.gameUrls)
		{
			game.gameObject = new GameObject("Game");
			game.gameObject.transform.parent = credits.grid.transform;
		}
		GameObject more = make<MoreGamesButtonPlatform>("MoreGames").gameObject;
		// One frame runs the components' start-up, after which the second game's entry is hidden.
		Host.Frame();
		Assert.False(credits.gameUrls[1].gameObject.activeSelf);
		credits.gameClick(credits.gameUrls[0].gameObject);
		more.SendMessage("OnClick");
		credits.facebookClick();
		Assert.Equal(new[] {
			"OpenURL " + credits.gameUrls[0].AmazonAppstore,
			"Event ClickMoreGamesButtonPlatform AmazonAppStore AmazonAppStore 1",
			"OpenURL " + more.GetComponent<MoreGamesButtonPlatform>().AmazonUrl,
			"OpenURL " + credits.facebookUrl }, Host.records);
		
		// A web build opens links through page script instead of OpenURL. The disabled
		// ButtonSimpleUrl records nothing, so only one window.open appears for it.
		Application.isWebPlayer = true;
		Host.records.Clear();
		ButtonSimpleUrl simple = make<ButtonSimpleUrl>("Link");
		simple.url = "http://link.example/";
		simple.gameObject.SendMessage("OnClick");
		simple.enabled = false;
		simple.gameObject.SendMessage("OnClick");
		WebManager web = make<WebManager>("Web");
		web.moreGamesUrl = "http://games.example/";
		web.gameName = "parking";
		// The more-games address gains campaign, source, medium and content parameters. The page
		// computes the source from its host name, and the content ends in the place name passed
		// in.
		web.moreGamesClick("menu");
		Assert.Equal(new[] {
			"ExternalEval window.open('http://link.example/')",
			"ExternalEval window.open('http://games.example/?utm_campaign=parking&utm_source=' + window.location.hostname.replace('www','') + '&utm_medium=game_referral&utm_content=simple|menu')" },
			Host.records);
	}
	
	[Fact]
	public void buttonsHideByBuildAndByStore()
	{
		// On the web game type, A hides with hideOnWeb at its default and B, with it off, stays.
		// The more-games button hides because its Google Play address is empty.
		GameManager.Instance.gameType = GameManager.GameType.web;
		ButtonHidePlatform hiddenOnWeb = make<ButtonHidePlatform>("A");
		ButtonHidePlatform hiddenOnMobile = make<ButtonHidePlatform>("B");
		hiddenOnMobile.hideOnWeb = false;
		MoreGamesButtonPlatform more = make<MoreGamesButtonPlatform>("MoreGames");
		more.GooglePlayUrl = "";
		Host.Frame();
		Assert.False(hiddenOnWeb.gameObject.activeSelf);
		Assert.True(hiddenOnMobile.gameObject.activeSelf);
		Assert.False(more.gameObject.activeSelf);
	}
}
