/// <summary>
/// Open shows the panel and binds the tile to the Shop.Subscription data node; Close hides it.
/// </summary>
public class BankViewController : MonoBehaviourEx
{
	public SubscriptionItem subscriptionItem;

	public void Open()
	{
		gameObject.SetActive( true );
		subscriptionItem.Init( this, (ProductShopModel.Item)InstancesManager.Data.GetNode( "Shop.Subscription" ) );
	}

	public void Close() => gameObject.SetActive( false );
}
