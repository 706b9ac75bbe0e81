using UnityEngine;

public class HSPPaymentProductInfo : System.IDisposable
{
	int productInfoNum;

	private string productID;
	private string productName;
	private string productDescription;
	private string poductInformation;
	private string currency;
	private double price;
	private string validStartDate;
	private string validEndDate;

	System.Collections.Generic.List<HSPPaymentItemInfo> itemInfos;

	public HSPPaymentProductInfo(int productInfoNum)
	{
		this.productInfoNum = productInfoNum;
	}

	#region IDisposable implementation
	public void Dispose ()
	{
		HSPUnityPluginController.hsp_global_releaseObject(productInfoNum);
	}
	#endregion

	public override string ToString ()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_toString(productInfoNum));
	}

	public string GetProductID()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getProductID(productInfoNum));
	}

	public string GetProductName()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getProductName(productInfoNum));
	}

	public string GetProductDescription()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getProductDescription(productInfoNum));
	}

	public string GetProductInformation()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getProductInformation(productInfoNum));
	}

	public string GetCurrency()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getCurrency(productInfoNum));
	}

	public double GetPrice()
	{
		return HSPUnityPluginController.hsp_productInfo_getPrice(productInfoNum);
	}

	public string GetValidStartDate()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getValidStartDate(productInfoNum));
	}

	public string GetValidEndDate()
	{
		return EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getValidEndDate(productInfoNum));
	}

	public System.Collections.Generic.List<HSPPaymentItemInfo> GetItemInfoList()
	{
		string strItemiInfoList = EVDANO.Hsp.Util.GetSystemString(HSPUnityPluginController.hsp_productInfo_getItemInfoList(productInfoNum));
		System.Collections.Generic.List<HSPPaymentItemInfo> list	= new System.Collections.Generic.List<HSPPaymentItemInfo>();

		int listSize	= 0;

		EVDANO.Hsp.Util.StringBuilder.GetIntValue(ref strItemiInfoList, ref listSize);

		for(int i = 0; i < listSize; i++)
		{
			string productId			= string.Empty;      
			string itemID				= string.Empty;			
			int	   itemCount			= 0;
			int	   segmentIndex			= 0;
			string expireDate			= string.Empty;
			string purchasedDate		= string.Empty;
			int	   feeACharged			= 0;

			EVDANO.Hsp.Util.StringBuilder.GetStringValue(ref strItemiInfoList, ref productId);
			EVDANO.Hsp.Util.StringBuilder.GetStringValue(ref strItemiInfoList, ref itemID);
			EVDANO.Hsp.Util.StringBuilder.GetIntValue(ref strItemiInfoList, ref itemCount);
			EVDANO.Hsp.Util.StringBuilder.GetIntValue(ref strItemiInfoList, ref segmentIndex);
			EVDANO.Hsp.Util.StringBuilder.GetStringValue(ref strItemiInfoList, ref expireDate);
			EVDANO.Hsp.Util.StringBuilder.GetStringValue(ref strItemiInfoList, ref purchasedDate);
			EVDANO.Hsp.Util.StringBuilder.GetIntValue(ref strItemiInfoList, ref feeACharged);

			HSPPaymentItemInfo itemInfo	= new HSPPaymentItemInfo(productId, itemID, itemCount, segmentIndex, expireDate, purchasedDate, feeACharged);

			list.Add(itemInfo);
		}

		return list;
	}
}
