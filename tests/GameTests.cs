/*
 * xUnit tests for the data models, the bank's subscription tile and the card hints, run on the
 * hand-driven engine. Each test gets a fresh bank and game, while the InstancesManager and the
 * player singleton are shared and reset by the constructor; frames advance through
 * Application.RunFrame, and the tile is checked by the tail of Scene.Show's text.
 */
using System;
using System.Linq;
using MiniGames.MemoryCards;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Static, so made once; AddComponent already sends it Awake, loading Data before any test.
	/// </summary>
	static readonly InstancesManager instances = Scene.Add<InstancesManager>("Instances");
	PlayerController player = Singleton<PlayerController>.Instance;
	/// <summary>
	/// Each test builds a new bank; older ones stay in the object list and still get Update.
	/// </summary>
	BankViewController bank = Scene.Bank();
	MemoryCardsGame game = MiniGameControllerFactory.Create<MemoryCardsGame>(instances);

	public GameTests()
	{
		// Reloads data and managers, so each test sees an unedited tree and the current
		// Store.Prices.
		instances.SendMessage("Awake");
		// Math.Max clamps every leftover timer to zero, so the shared player starts with no
		// amulet.
		player.Modifiers.Update(float.MaxValue);
	}

	void Shows(string pads) => Assert.EndsWith(pads, Scene.Show(bank.subscriptionItem));

	void AddAmulet() => player.Modifiers.AddAmulet(player.GetSubscriptionAmulet());

	[Fact]
	public void RoomReadsLockedUntilUnlocked()
	{
		var room = (PlayerRoomModel)InstancesManager.Data.GetNode("Rooms.Hall");
		Assert.False(room.Data.IsUnlocked);
		room.Data.IsUnlocked = true;
		Assert.True(room.Data.IsUnlocked);
	}

	[Fact]
	public void SlotActiveItemFallsBackToFirstItemOnlyWhenConfigured()
	{
		var slot = (PlayerRoomSlotModel)InstancesManager.Data.GetNode("Rooms.Hall.Seat");
		Assert.Equal("Items.Sofa", slot.ActiveItem);
		slot.IsFirstItemActive = false;
		Assert.Equal("", slot.ActiveItem);
		slot.IsFirstItemActive = true;
		slot.Items.Clear();
		Assert.Equal("", slot.ActiveItem);
		slot.Data.ActiveItem = "Items.Chair";
		Assert.Equal("Items.Chair", slot.ActiveItem);
	}

	[Fact]
	public void RoomItemIsAvailableWhenFreeOrPurchased()
	{
		var sofa = (PlayerRoomItemModel)InstancesManager.Data.GetNode("Items.Sofa");
		Assert.False(sofa.IsAvailable);
		sofa.Data.IsPurchased = true;
		Assert.True(sofa.IsAvailable && sofa.RatingPoints == 3);
		sofa.Data.IsPurchased = false;
		sofa.PriceResource = ItemModel.PriceType.Free;
		Assert.True(sofa.IsAvailable);
	}

	[Fact]
	public void TileShowsPackAndStorePrice()
	{
		bank.Open();
		Shows("Monthly pack: Items/tickets x50, Items/amulet x1 [Buy N/A]");
		Store.Prices["monthly"] = "$4.99";
		// The products manager reads Store.Prices only when built, so Awake rebuilds it before the
		// reopened tile shows $4.99.
		instances.SendMessage("Awake");
		bank.Open();
		Shows("x1 [Buy $4.99]");
		((MobileProductsManager.MobileProductInfo)InstancesManager.ProductsManager.GetProduct("monthly").info).SubscriptionInfo.Subscribed = Result.True;
		bank.Open();
		Shows("x1 [Buy]");
	}

	[Fact]
	public void TileTimerTicksThenWaitsForTheAmuletAgain()
	{
		AddAmulet();
		bank.Open();
		// One 1.5 s frame ticks the amulet through InstancesManager.Update; CHHelper rounds the
		// remaining time up.
		Application.RunFrame(1.5f);
		Shows("x1 [Timer 29d 23:59:59]");
		Application.RunFrame(3e6f);
		Shows("x1 [Loading]");
		AddAmulet();
		Shows("x1 [Timer 0d 0:00:00]");
	}

	[Fact]
	public void BuyIsDeclinedUnlessTheStorePays()
	{
		Scene.Add<IsometricController>("Isometric");
		bank.Open();
		var events = new System.IO.StringWriter();
		Console.SetOut(events);
		// Store.Pays is still false, so Store.Purchase declines and nothing is expected to be
		// granted.
		bank.subscriptionItem.OnBuyClicked();
		Assert.True(bank.gameObject.activeSelf && !player.IsSubscriptionAmuletActive());
		Store.Pays = true;
		// With Pays set, Store.Purchase returns null, ProductsManager reports Completed, and the
		// player is expected to get the amulet and 50 tickets.
		bank.subscriptionItem.OnBuyClicked();
		Assert.True(player.IsSubscriptionAmuletActive() && !bank.gameObject.activeSelf && player.Inventory.Counts["Items.Tickets"] == 50);
		Assert.Matches("(?s)BuyClicked.*BuyFailed Reason=PaymentDeclined.*BuySuccess", events.ToString());
	}

	[Fact]
	public void InfoBoxClosesOnItsButton()
	{
		bank.Open();
		bank.subscriptionItem.OnInfoClicked();
		var box = GameObject.FindObjectOfType<MessageBox>();
		Assert.Equal("Renews monthly. OK", box.text.text + " " + box.buttonText.text);
		box.OnButtonClicked();
		Assert.Null(GameObject.FindObjectOfType<MessageBox>());
	}

	[Fact]
	public void DestroyedTileNoLongerReactsToTicks()
	{
		AddAmulet();
		bank.Open();
		GameObject.Destroy(bank.subscriptionItem.gameObject);
		// The timer expires during this frame, yet the destroyed tile keeps the text it had when
		// opened.
		Application.RunFrame(3e6f);
		Shows("x1 [Timer 30d 0:00:00]");
	}

	[Fact]
	public void OpenPairHintMatchesOnePairAndRefusesHintsUntilCooldown()
	{
		game.HintManager.UseHint(OpenPairHint.Path);
		// Dropped: HOHintManager ignores hints while the open-pair hint runs.
		game.HintManager.UseHint(ShowAllHint.Path);
		Application.RunFrame(0.4f);
		Assert.Single(game.Cards.Where(c => c.IsOpen).GroupBy(c => c.Kind), pair => pair.Count(c => c.IsMatched) == 2);
		Application.RunFrame(0.2f);
		// By 0.6 s the first hint has finished, so this one matches a second pair: 4 cards.
		game.HintManager.UseHint(OpenPairHint.Path);
		Assert.Equal(4, game.Cards.Count(c => c.IsMatched));
	}

	[Fact]
	public void ShowAllHintOpensAllThenClosesUnmatched()
	{
		game.HintManager.UseHint(ShowAllHint.Path);
		Assert.All(game.Cards, c => Assert.True(c.IsOpen));
		// The two-second delayed close fires within this frame, closing every unmatched card.
		Application.RunFrame(2.5f);
		game.HintManager.UseHint(OpenPairHint.Path);
		Assert.DoesNotContain(game.Cards, c => c.IsOpen);
		Application.RunFrame(1f);
		game.HintManager.UseHint(OpenPairHint.Path);
		Assert.Contains(game.Cards, c => c.IsMatched);
	}
}
