// What the bank prefab holds, wired as it would be.
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// AddComponent sends Awake at once, so adding InstancesManager loads its data immediately.
	/// </summary>
	public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Wires the tile with every widget on its own GameObject; only Price gets a parent, PricePad,
	/// whose active flag Show checks.
	/// </summary>
	public static BankViewController Bank()
	{
		BankViewController bank = Add<BankViewController>("Bank");
		SubscriptionItem tile = bank.subscriptionItem = Add<SubscriptionItem>("Tile");
		tile.title = Add<UILabel>("Title");
		tile.itemsGrid = Add<UIGrid>("Grid");
		tile.price = Add<UILabel>("Price");
		tile.price.transform.parent = Add<Transform>("PricePad");
		tile.buyButton = new GameObject("Buy");
		tile.timerPad = new GameObject("TimerPad");
		tile.timer = Add<UILabel>("Timer");
		tile.loading = new GameObject("Loading");
		// Hidden at first, so Show prints no [Loading].
		tile.loading.SetActive(false);
		for (int i = 0; i < 3; ++i)
		{
			OfferContentItem cell = Add<OfferContentItem>("Cell");
			cell.icon = Add<UISprite>("Icon");
			cell.count = Add<UILabel>("Count");
			tile.items.Add(cell);
		}
		return bank;
	}

	/// <summary>
	/// Active cells print as atlas/sprite xcount; the Buy pad shows the price only while PricePad
	/// is active, then Timer and Loading follow.
	/// </summary>
	public static string Show(SubscriptionItem tile) => tile.title.text + ": "
		+ string.Join(", ", tile.items.Where(c => c.gameObject.activeSelf).Select(c => c.icon.atlas.name + "/" + c.icon.spriteName + " x" + c.count.text))
		+ (tile.buyButton.activeSelf ? " [Buy" + (tile.price.transform.parent.gameObject.activeSelf ? " " + tile.price.text : "") + "]" : "")
		+ (tile.timerPad.activeSelf ? " [Timer " + tile.timer.text + "]" : "") + (tile.loading.activeSelf ? " [Loading]" : "");
}
