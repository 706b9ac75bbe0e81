/*
 * Starts store purchases and product lookups through the native plugin and defines plain data
 * holders for product details. Each callback method registers the callback with HSPCallbackHandler
 * first and hands the resulting instance number to the native call; the Purchase overloads also
 * return the native call's bool directly.
 */
using System;
using System.Collections.Generic;

public class HSPPayment
{

    public interface HSPPurchaseCB
    {
        void OnPurchase(HSPResult result);
    }

    public static bool Purchase(string productId, HSPPayment.HSPPurchaseCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Purchase. Product ID : {0}", productId));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // The bool comes straight from the native call and is separate from the HSPResult passed
        // to OnPurchase.
        return HSPUnityPluginController.hsp_payment_purchase(productId, instanceNum);
    }

    public static bool Purchase(string productId, long receiverMemberNo, HSPPayment.HSPPurchaseCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Purchase. Product ID : {0}, Member no : {1}", productId, receiverMemberNo));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // Same as the single-product form, plus the receiver's member number sent as a long.
        return HSPUnityPluginController.hsp_payment_purchase2(productId, receiverMemberNo, instanceNum);
    }

    public static bool ClosePaymentService()
    {
        EVDANO.Hsp.HSPLog.Debug("Close payment service");

        // No callback here: the bool from the native call is the whole result.
        return HSPUnityPluginController.hsp_payment_closePaymentService();
    }

    public interface HSPProductInfosCB
    {
        void onProductInfos(System.Collections.Generic.List<HSPPaymentProductInfo> productInfos, HSPResult result);
    }

    public static void requestProductInfos(HSPPayment.HSPProductInfosCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Request product infos");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        HSPUnityPluginController.hsp_payment_requestProductInfos(instanceNum);
    }

    public interface HSPGoogleProductInfoCB
    {
        void onProductInfos(List<GoogleProductInfo> googleProductInfoList);
    }

    public static void requestGoogleIabProductInfos(List<string> productIdList, HSPGoogleProductInfoCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug(String.Format("Request Google IAB product infos"));

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // The list is copied element by element into an array of the same length because the
        // native call takes string[]; an empty list yields an empty array.
        string[] productIdArray = new string[productIdList.Count];

        int count = 0;

        foreach (string productId in productIdList)
        {
            productIdArray[count] = productId;
            count++;
        }


        HSPUnityPluginController.hsp_payment_requestGoogleIabProductInfos(productIdArray, instanceNum);
    }

    public interface HSPStoreProductInfoCB
    {
        void onProductInfos(List<StoreProductInfo> storeProductInfoList);
    }

    /// <summary>
    /// Asks the store for these products; the answer arrives in onProductInfos, one StoreProductInfo
    /// per product id.
    /// </summary>
    public static void requestStoreProductInfos(List<string> productIds, HSPStoreProductInfoCB callback)
    {
        EVDANO.Hsp.HSPLog.Debug("Request store product infos");

        int instanceNum = EVDANO.Hsp.HSPCallbackHandler.RegisterCallback(callback);

        // ToArray gives the same kind of array the Google method builds by hand.
        HSPUnityPluginController.hsp_payment_requestStoreProductInfos(productIds.ToArray(), instanceNum);
    }
}


/// <summary>
/// Plain field holder; the price arrives as a string next to its locale and currency code rather
/// than as a number.
/// </summary>
public class StoreProductInfo
{
    public string mProductIdentifier;
    public string mPriceLocale;
    public string mPrice;
    public string mlocalizedDescription;
    public string mlocalizedTitle;

    public string mCurrencyCode;

}

/// <summary>
/// Same kind of holder for the Google lookup, with mType beside price and currency, all as strings.
/// </summary>
public class GoogleProductInfo
{
    public string mProductId;
    public string mType;
    public string mPrice;
    public string mTitle;
    public string mDescription;
    public string mCurrencyCode;
}
