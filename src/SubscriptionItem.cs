/*
 * Drives one subscription card in the bank view. Init fills the title and up to items.Count
 * content cells from the pack. It then either shows a countdown for the active subscription amulet
 * or shows the buy button with a store price. While the countdown is shown, modifier tick,
 * finished and added events update the timer, swap it for a loading indicator when it ends, and
 * restore it when the same amulet is added again. Buying subscribes once to the
 * transaction-complete event, which logs analytics and may close the host view on success.
 * OnDestroy detaches all four handlers.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using GameAnalyticsSDK;
using DevToDev;

public class SubscriptionItem : MonoBehaviourEx
{
	public UILabel title;
	public UIGrid itemsGrid;
	public UILabel price;
	public GameObject buyButton;
	public GameObject timerPad;
	public UILabel timer;
	public GameObject loading;

	public List<OfferContentItem> items = new List<OfferContentItem>();

	/// <summary>
	/// Set only when an active amulet is found in Init; every modifier handler compares the event's
	/// AmuletName against it.
	/// </summary>
	string subscriptionAmuletID = string.Empty;

	ProductShopModel.Item subscriptionItem;
	BankViewController hostView;

	public void Init( BankViewController host, ProductShopModel.Item subscription )
	{
		hostView = host;
		subscriptionItem = subscription;
		title.text = InstancesManager.LocalizationManager.GetLocalizedStringUseID( subscriptionItem.AssignedItemModel.Model.GetFullPath(), true );

		ItemPackModel pack = subscriptionItem.AssignedItemModel.Model as ItemPackModel;

		// Cells beyond the pack's item count are hidden, and pack items beyond the cell count are
		// not shown; with 4 cells and 3 items, cells 0 to 2 are filled and cell 3 is hidden.
		for( int i = 0; i < items.Count; ++i )
		{
			if( i < pack.ItemsList.Count )
			{
				items[i].gameObject.SetActive( true );
				items[i].Init( pack.ItemsList[i] );
			}
			else
			{
				items[i].gameObject.SetActive( false );
			}
		}
		// Called after the show and hide loop so the grid lays out again with the changed set of
		// cells.
		itemsGrid.Reposition();

		if( Singleton<PlayerController>.Instance.IsSubscriptionAmuletActive() )
		{
			timerPad.SetActive( true );
			buyButton.SetActive( false );
			AmuletItemModel amuletModel = Singleton<PlayerController>.Instance.GetSubscriptionAmulet();
			if( amuletModel != null )
			{
				subscriptionAmuletID = amuletModel.GetFullPath();
				// Called once directly so the timer text shows the remaining time at once instead
				// of waiting for the first tick event.
				Modifiers_OnAmuletTimerTick( Singleton<PlayerController>.Instance.Modifiers.GetModifier( amuletModel ) );
			}

			Singleton<PlayerController>.Instance.Modifiers.OnAmuletTimerTick += Modifiers_OnAmuletTimerTick;
			Singleton<PlayerController>.Instance.Modifiers.OnAmuletTimerFinished += Modifiers_OnAmuletTimerFinished;
		}
		else
		{
			timerPad.SetActive( false );
			buyButton.SetActive( true );
			ProductsManager.ProductIdentity product = InstancesManager.ProductsManager.GetProduct( subscriptionItem.SKU );

			if( product != null && product.info != null )
			{
				MobileProductsManager.MobileProductInfo info = product.info as MobileProductsManager.MobileProductInfo;
				// When the store reports an active subscription, the whole price panel (the
				// label's parent) is hidden instead of showing a price.
				if( info.SubscriptionInfo != null && info.SubscriptionInfo.isSubscribed() == Result.True )
				{
					price.transform.parent.gameObject.SetActive( false );
				}
				else
				{
					price.text = product.info.GetFormatPrice();
				}
			}
			else
			{
				price.text = "N/A";
			}
		}
	}


	private void Modifiers_OnAmuletTimerFinished( PlayerInfoModifiers.Modifier obj )
	{
		// Timer events fire for every amulet, so events for other amulets are ignored.
		if( obj.AmuletName != subscriptionAmuletID )
			return;

		timerPad.SetActive( false );
		loading.SetActive( true );

		// The loading indicator stays until the same amulet is added again, which brings the timer
		// back.
		Singleton<PlayerController>.Instance.Modifiers.OnAmuletAdded += Modifiers_OnAmuletAdded;

	}

	private void Modifiers_OnAmuletAdded( PlayerInfoModifiers.Modifier obj )
	{
		if( obj.AmuletName == subscriptionAmuletID )
		{
			// Detaches itself so only the first matching add restores the timer.
			Singleton<PlayerController>.Instance.Modifiers.OnAmuletAdded -= Modifiers_OnAmuletAdded;

			timerPad.SetActive( true );
			loading.SetActive( false );
		}
	}

	private void Modifiers_OnAmuletTimerTick( PlayerInfoModifiers.Modifier obj )
	{
		if( obj.AmuletName == subscriptionAmuletID )
		{
			timer.text = CHHelper.GetRemainingTimeStringDays( obj.LifeTimer );
		}
	}

	public void OnBuyClicked()
	{
		GameAnalytics.NewDesignEvent( "Subscription:BuyClicked" );

		CustomEventParams customEventParams = new CustomEventParams();
		customEventParams.AddParam( "Name", "BuyClicked" );
		customEventParams.AddParam( "CurrentLevel", Singleton<PlayerController>.Instance.PlayerInfo.Level );
		Analytics.CustomEvent( "Subscription", customEventParams );

		// Removing before adding keeps a single subscription when the button is pressed more than
		// once before a result arrives.
		ProductsManager.OnTransactionComplete -= ProductsManager_OnTransactionComplete;
		ProductsManager.OnTransactionComplete += ProductsManager_OnTransactionComplete;
		Singleton<PlayerController>.Instance.BuyItem( Singleton<PlayerController>.Instance.GetShopModelItem( new InventoryModel.Item( subscriptionItem.AssignedItemModel.Model, 1 ) ), 1 );
	}

	void ProductsManager_OnTransactionComplete( string status, string pid, ProductsManager.ProductIdentity product )
	{
		// Detached first, so each purchase attempt gets one callback whatever its status.
		ProductsManager.OnTransactionComplete -= ProductsManager_OnTransactionComplete;
		if( status == ProductsManager.StatusCompleted )
		{
			GameAnalytics.NewDesignEvent( "Subscription:BuySuccess" );

			CustomEventParams customEventParams = new CustomEventParams();
			customEventParams.AddParam( "Name", "BuySuccess" );
			customEventParams.AddParam( "CurrentLevel", Singleton<PlayerController>.Instance.PlayerInfo.Level );
			Analytics.CustomEvent( "Subscription", customEventParams );
			if( IsometricController.Instance != null )
			{
				hostView.Close();
			}
		}
		else
		{
			GameAnalytics.NewDesignEvent( "Subscription:BuyFailed:" + status );

			CustomEventParams customEventParams = new CustomEventParams();
			customEventParams.AddParam( "Name", "BuyFailed" );
			customEventParams.AddParam( "Reason", status );
			customEventParams.AddParam( "CurrentLevel", Singleton<PlayerController>.Instance.PlayerInfo.Level );
			Analytics.CustomEvent( "Subscription", customEventParams );
		}
	}

	public void OnInfoClicked()
	{
		MessageBox.ShowMessageBox( hostView, "ID_Text_SubscriptionInfo", ( b ) => b.MessageBox.Close(), "ID_Text_MessageBox_OK" );
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		// The transaction event is static, so it is detached unconditionally, even when no
		// purchase was started.
		ProductsManager.OnTransactionComplete -= ProductsManager_OnTransactionComplete;
		// Skipped once InstancesManager reports exit, so the PlayerController singleton is not
		// accessed during shutdown.
		if( !InstancesManager.Exited )
		{
			Singleton<PlayerController>.Instance.Modifiers.OnAmuletTimerTick -= Modifiers_OnAmuletTimerTick;
			Singleton<PlayerController>.Instance.Modifiers.OnAmuletTimerFinished -= Modifiers_OnAmuletTimerFinished;
			Singleton<PlayerController>.Instance.Modifiers.OnAmuletAdded -= Modifiers_OnAmuletAdded;
		}
	}
}
