/*
 * Fills one offer cell with an inventory item's sprite and its count as text.
 */
using UnityEngine;

public class OfferContentItem : MonoBehaviourEx
{
	public UISprite icon;
	public UILabel count;

	public void Init( InventoryModel.Item item )
	{
		icon.atlas = item.Model.Atlas;
		icon.spriteName = item.Model.SpriteName;
		count.text = item.Count.ToString();
	}
}
