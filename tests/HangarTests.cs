/*
 * Opens the hangar scene with saved keys, clicks and right-clicks slots, and checks credits, which
 * slot each module sits under, the error text and lamp, and the scene each travel button loads. A
 * module's slot is read as the name of its parent transform.
 */
using UnityEngine;
using Xunit;
using static Play;

public class HangarTests
{
	static int Credits => (int)Get(Script<ShopScr>("Shop"), "credits");
	/// <summary>
	/// Gives null when the module has no parent, as for gun1shopplane when no save key places it.
	/// </summary>
	static string Slot(string module) => Obj(module).transform.parent?.name;
	static bool Error => Obj("errtext").GetComponent<Renderer>().enabled;

	static Play Shop(params string[] save)
	{
		var play = new Play(2, save);
		// The 1.5 s wait comes before the camera is checked to be near x = 0.
		play.Run("button SHOP", "wait 1.5");
		return play;
	}

	[Fact]
	public void TheHangarShowsPlanetCreditsStockAndPutsModulesBack()
	{
		// Each key names a slot and its value a module id; for example, STORAGECELL6=3 is later
		// found as lasergunshopplane under storage6.
		new Play(2, "LOCATION=3", "CREDITS=1234", "STORAGECELL6=3", "WEAPON1=2", "SPECIAL2=19", "ENGINECELL4=12");
		Assert.Equal("CREDITS: 1234", Script<TextMesh>("credtext").text);
		Assert.Equal("planet3", Obj("planet").GetComponent<Renderer>().sharedMaterial.mainTexture.name);
		Assert.Equal("shop2", Slot("laserdoublegunshopplane"));
		Assert.Equal("shop5", Slot("warpenginemoduleshopplane"));
		Assert.Equal("storage6", Slot("lasergunshopplane"));
		Assert.Equal("weapon1", Slot("highrapiddoublegunshopplane"));
		Assert.Equal("special2", Slot("smallregeneratorshopplane"));
		Assert.Equal("engine4", Slot("largeenergyshopplane"));
		Assert.Null(Slot("gun1shopplane"));
	}

	/// <summary>
	/// Columns are location, shop slot, module id and price. Modules is indexed by id - 1, so id 7
	/// is Modules[6], bought at location 1 from shop3 for 30000.
	/// </summary>
	[Theory]
	[InlineData(1, "shop1", 1, 10000)]
	[InlineData(1, "shop3", 7, 30000)]
	[InlineData(2, "shop3", 11, 150000)]
	[InlineData(3, "shop6", 18, 5000000)]
	[InlineData(4, "shop3", 17, 500000)]
	[InlineData(5, "shop1", 20, 300000)]
	[InlineData(6, "shop1", 21, 1500000)]
	public void LeftClickOnAShopSlotBuysItsModuleAtItsPriceAndPicksItUp(int location, string slot, int id, int price)
	{
		var play = Shop("LOCATION=" + location, "CREDITS=9000000");
		play.Run("click " + slot);
		Assert.Equal(9000000 - price, Credits);
		play.Run("wait 0.1", "click storage1");
		Assert.Equal("storage1", Slot(Scenes.Modules[id - 1]));
		Assert.Equal("CREDITS: " + (9000000 - price), Script<TextMesh>("credtext").text);
	}

	[Fact]
	public void TooFewCreditsBuyNothing()
	{
		// 49999 credits are too few for shop2, so neither the credits nor the module move.
		var play = Shop("LOCATION=1", "CREDITS=49999");
		play.Run("click shop2", "click storage1");
		Assert.Equal(49999, Credits);
		Assert.Equal("shop2", Slot("gun2shopplane"));
	}

	/// <summary>
	/// Sales pay half the buying price: id 1 costs 10000 and sells for 5000, and id 21 costs
	/// 1500000 and sells for 750000.
	/// </summary>
	[Theory]
	[InlineData("WEAPON1=1", "weapon1", 5000)]
	[InlineData("WEAPON1=2", "weapon1", 35000)]
	[InlineData("STORAGECELL3=21", "storage3", 750000)]
	public void RightClickSellsAShipOrStorageModuleForHalfItsPrice(string save, string slot, int paid)
	{
		var play = Shop(save, "CREDITS=100");
		play.Run("rclick " + slot);
		Assert.Equal(100 + paid, Credits);
		Assert.Equal(0, Obj(slot).transform.childCount);
	}

	[Fact]
	public void ModulesDragSwapAndNeverDropOnTheShopRow()
	{
		var play = Shop("LOCATION=1", "WEAPON1=1", "STORAGECELL1=3");
		play.Run("mouse weapon1", "wait 0.1");
		Assert.Equal("gun1 module", Script<TextMesh>("info").text);
		play.Run("click storage1", "click weapon1");
		Assert.Equal("weapon1", Slot("lasergunshopplane"));
		Assert.Equal("storage1", Slot("gun1shopplane"));
		// While a module is being dragged, clicks on shop slots drop nothing: it stays under
		// storage1 with isdrag still true until storage2 takes it.
		play.Run("click storage1", "click shop6", "click shop1");
		Assert.Equal("storage1", Slot("gun1shopplane"));
		Assert.True((bool)Get(Script<ShopScr>("Shop"), "isdrag"));
		play.Run("click storage2");
		Assert.Equal("storage2", Slot("gun1shopplane"));
	}

	/// <summary>
	/// Columns are module id, target slot and whether that slot is wrong; for example, id 3 fits
	/// weapon1 but id 4 does not.
	/// </summary>
	[Theory]
	[InlineData(3, "weapon1", false)]
	[InlineData(4, "weapon1", true)]
	[InlineData(4, "weapon2", false)]
	[InlineData(6, "weapon2", false)]
	[InlineData(7, "weapon2", true)]
	[InlineData(13, "special1", true)]
	[InlineData(14, "special2", false)]
	[InlineData(7, "engine1", false)]
	[InlineData(13, "engine4", false)]
	[InlineData(14, "engine2", true)]
	[InlineData(21, "storage4", false)]
	public void AModuleInAWrongSlotTurnsTheLampRedAndKeepsThePlayerInTheShop(int id, string slot, bool wrong)
	{
		var play = Shop("STORAGECELL1=" + id);
		play.Run("click storage1", "click " + slot, "wait 0.1");
		Assert.Equal(wrong, Error);
		// The lamp's green channel is 0 for a wrong slot and 1 otherwise.
		Assert.Equal(wrong ? 0 : 1, Script<Light>("lamp").color.g);
		play.Run("button STATION", "wait 0.1");
		// A STATION button still drawn after the click means the player was kept in the shop.
		Assert.Equal(wrong, Drawn("STATION"));
	}

	[Fact]
	public void ShopAndStationSlideTheCameraAndAreaButtonsSaveAndLoad()
	{
		var play = Shop("LOCATION=1", "WEAPON1=1", "CREDITS=77");
		Assert.InRange(Camera.main.transform.position.x, -1, 1);
		play.Run("button STATION", "wait 1.5");
		Assert.InRange(Camera.main.transform.position.x, -101, -99);
		// The area button saves the hangar's state before loading, and the next two lines read
		// that state back.
		Assert.Contains("scene 3 loaded", play.Run("button AREA 1"));
		Assert.Equal(1, Pref("WEAPON1"));
		Assert.Equal(77, Pref("CREDITS"));
		play = new Play(2, "LOCATION=1", "COMPLETE11=1");
		// With COMPLETE11 saved, the AREA 1 button is no longer drawn.
		Assert.False(Drawn("AREA 1"));
		Assert.Contains("scene 5 loaded", play.Run("button AREA 3"));
		Assert.Contains("scene 6 loaded", new Play(2, "LOCATION=1").Run("button MARS >>>"));
		Assert.Contains("scene 22 loaded", new Play(2, "LOCATION=5").Run("button NEPTUNE >>>"));
	}

	[Fact]
	public void WarpGatesNeedTheWarpShieldAndTheWarpEngine()
	{
		Assert.DoesNotContain("scene", new Play(2, "LOCATION=6", "SPECIAL1=18").Run("button WARP GATES >>>", "wait 0.1"));
		Assert.Contains("scene 26 loaded", new Play(2, "LOCATION=6", "SPECIAL2=18", "ENGINECELL3=13").Run("button WARP GATES >>>"));
	}
}
