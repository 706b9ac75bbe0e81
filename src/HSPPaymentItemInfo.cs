/*
 * Holds one payment item's fields as plain values: the constructor stores them once and each
 * getter returns its field, with no setter, so an instance never changes.
 */
using System;

/// <summary>
/// An item of a payment product, as HSPPaymentProductInfo.GetItemInfoList reads it.
/// </summary>
public class HSPPaymentItemInfo
{
	private String productId;
	private String itemID;
	private Int32 itemCount;
	private Int32 segmentIndex;
	private String expireDate;
	private String purchasedDate;
	private Int32 feeACharged;

	/// <summary>
	/// Stores each argument unchecked, so a null string or negative count reaches its getter as
	/// given.
	/// </summary>
	public HSPPaymentItemInfo(String productId, String itemID, Int32 itemCount, Int32 segmentIndex, String expireDate, String purchasedDate, Int32 feeACharged)
	{
		this.productId = productId;
		this.itemID = itemID;
		this.itemCount = itemCount;
		this.segmentIndex = segmentIndex;
		this.expireDate = expireDate;
		this.purchasedDate = purchasedDate;
		this.feeACharged = feeACharged;
	}

	public String GetProductID()
	{
		return productId;
	}

	public String GetItemID()
	{
		return itemID;
	}

	public Int32 GetItemCount()
	{
		return itemCount;
	}

	public Int32 GetSegmentIndex()
	{
		return segmentIndex;
	}

	/// <summary>
	/// Dates stay strings; nothing here parses them.
	/// </summary>
	public String GetExpireDate()
	{
		return expireDate;
	}

	public String GetPurchasedDate()
	{
		return purchasedDate;
	}

	public Int32 GetFeeACharged()
	{
		return feeACharged;
	}
}
