/*
 * Reports a store purchase to the server for consumption. CreateAndExecute stores the purchase and
 * local price details, shows a quick-load transition and runs the command at once as an RPC.
 * Execute sends the serialized receipt with the store type and tells the IAP layer that
 * consumption has started. HandleResponse releases the transition, runs the base handling,
 * consumes the product in the store unless the server asks for a retry, and reports the outcome to
 * the IAP layer.
 */
using com.torvinex.wolf.commands;
using OnePF;
using comms;

namespace comms
{
	internal class ConsumePurchaseCommand : WolfServiceCommand
	{
	    Purchase purchase;
	    string currencyCode;
	    string storeLocale;
	    string localPrice;
	    Transition.Lock transitionLock;

	    //----------------------------------------------------------------------
	    internal override bool isRPC
	    {
	        get { return true; }
	    }

	    //----------------------------------------------------------------------
	    public static void CreateAndExecute(Purchase purchase, string currencyCode, string storeLocale, string localPrice)
	    {
	        var command = new ConsumePurchaseCommand();
	        command.purchase = purchase;
	        command.currencyCode = currencyCode;
	        command.storeLocale = storeLocale;
	        command.localPrice = localPrice;
	        command.transitionLock = Transition.Show(TransitionType.QuickLoad);

	        WolfServiceResult result = new WolfServiceResult();
	        Session.Instance.StartCoroutine(command.Execute(result));
	    }

	    //----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
	    {
	        req.consumePurchase = new ReqConsumePurchase()
	        {
	            receiptJson = purchase.Serialize(),
	            storeType = WolfIAP.GetStoreType(), 
	            currencyCode = currencyCode, 
	            storeLocale = storeLocale,
	            localPrice = localPrice,
	        };

	        WolfIAP.OnConsume(purchase.Sku);
	    }

	    //----------------------------------------------------------------------
	    internal override void HandleResponse(WolfServiceResp resp)
	    {
	        transitionLock.Release();
	        base.HandleResponse(resp);

	        // When the reply asks for a retry the product is not consumed in the store;
	        // OnConsumeFinished runs either way.
	        if (!resp.consumePurchase.retry)
	        {
	            OpenIAB.consumeProduct(purchase);
	        }

	        WolfIAP.OnConsumeFinished(resp.consumePurchase);
	    }
	}
}
