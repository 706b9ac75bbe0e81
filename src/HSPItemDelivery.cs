/*
 * Wraps the plugin's item-delivery calls. RequestItemDelivery passes a callback id to the native
 * request, and its callback interface carries a result, a transaction id, a list of HSPItemInfo
 * records and a receipt. FinishItemDelivery takes a transaction id and item sequences and returns
 * the native call's bool directly. HSPItemInfo holds values that are set once in its constructor,
 * and it only exposes getters.
 */
using System;
using System.Collections.Generic;
using EVDANO.Hsp;

public class HSPItemDelivery
{

	public class HSPItemInfo
	{
		private String itemId;
		private Int64 itemSequence;
		private Int32 quantity;
		private String storeId;
		private Int64 sentMemberNo;

		public HSPItemInfo(String itemId, Int64 itemSequence, Int32 quantity, String storeId, Int64 sentMemberNo)
		{
			this.itemId = itemId;
			this.itemSequence = itemSequence;
			this.quantity = quantity;
			this.storeId = storeId;
			this.sentMemberNo = sentMemberNo;
		}

		public String GetItemId()
		{
			return itemId;
		}

		public Int64 GetItemSequence()
		{
			return itemSequence;
		}

		public Int32 GetQuantity()
		{
			return quantity;
		}

		public String GetStoreId()
		{
			return storeId;
		}

		public Int64 GetSentMemberNo()
		{
			return sentMemberNo;
		}
			
	}

	public interface HSPRequestItemDeliveryCB
	{
		void OnRequestItemDelivery(HSPResult result, Int64 transactionId, List<HSPItemInfo> itemInfoList, String receipt);
	}

	public HSPItemDelivery()
	{
	}
		
	/// 特異アイテムデリバリーモジュールから手に入れられたアイテムと、手に入れられていないアイテムのリストを作り、サーバーにアイテムを要求する.
	/// 自動アイテム管理アイテム以外のアイテムは、アイテムを要求する際に、レシートを要求されることがございます。
	/// 一部のアイテムは、非同期的に処理されるため、別の方法でユーザーにアイテムを処理したことを知らせることが望ましい。
	///
	/// <param name="callback">HSPItemDelivery.HSPRequestItemDeliveryCB 使用</param>
	public static void RequestItemDelivery(HSPRequestItemDeliveryCB callback)
	{
		HSPLog.Debug("Request item delivery", null, null);
		// The id is needed first because it is an argument of the native request.
		Int32 methodCallId = HSPCallbackHandler.RegisterCallback(callback);
		HSPUnityPluginController.hsp_itemDelivery_requestItemDelivery(methodCallId);
	}

	/// 特異アイテムデリバリー処理を完了させるメソッド.
	///
	/// <param name="transactionId">トランザクション・ID</param>
	/// <param name="itemSequences">トランザクションに含まれるプロダクトのシーケンスリスト</param>
	/// <returns>処理成功かどうか</returns>
	public static bool FinishItemDelivery(Int64 transactionId, List<Int64> itemSequences)
	{
		HSPLog.Debug("Finish item delivery", null, null);

		// Copies the list into an array in enumeration order, so [5, 9] becomes {5, 9}. An empty
		// list gives a zero-length array, duplicates are kept, and a null list throws at Count.
		Int64[] itemSequenceArray = new Int64[itemSequences.Count];
		Int32 sIndex = 0;
		foreach (Int64 currentSequence in itemSequences) {
			itemSequenceArray [sIndex] = currentSequence;
			sIndex++;
		}

		// The native bool is returned as given, with no retry or check here.
		return HSPUnityPluginController.hsp_itemDelivery_finishItemDelivery(transactionId, itemSequenceArray);
	}
}
