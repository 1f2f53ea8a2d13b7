/*
 * Wraps the TalkingData game analytics SDK (aliased TDGA) as a singleton that reports account,
 * charge, purchase, item use, upgrade, card draw, fashion, step, PVE, PVP, task and sign-in data.
 * Each non-empty method does its work only on Android or iPhone players and discards any exception
 * thrown inside. Several reports are split into a Begin call, which stores the pending item, count
 * and money in shared fields, and an End call, which submits them only if the Begin flag was set
 * and then clears that flag. The bean-buy pair and the upgrade pair share one flag and the same
 * item fields, so their Begin and End calls must not interleave.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TDGA = TalkingDataGA;
public class TalkingDataManager : Singleton<TalkingDataManager>
{
	/// <summary>
	/// App ID passed to TDGA.OnStart.
	/// </summary>
	private const string appID = "YOUR_TALKINGDATA_APP_ID";
	/// <summary>
	/// Set by OnChargeRequest and read by OnChargeSuccess, so only one order is tracked: a second
	/// request before the success call overwrites the first ID.
	/// </summary>
	private string currentOrderID = String.Empty;
	private string currentItem = String.Empty;
	private int currentNumber;
	private double currentMoney;
	/// <summary>
	/// Set by onPurchaseBegin and cleared by onPurchaseEnd after it submits.
	/// </summary>
	private bool needSubmit;//判断是否提交
	/// <summary>
	/// Shared flag for both the bean-buy and the upgrade Begin/End pairs.
	/// </summary>
	private bool needSubmitBuyBeen;
	/// <summary>
	/// Upgrade costs stored by setUpgradeNumber and read by OnEventUpgradeEnd.
	/// </summary>
	private double upgradeGold;
	private double upgradeDianmond;
	private bool prepareBuyFashion;
	/// <summary>
	/// Filled by addToFashionList and read by onEventFashionEnd; End does not empty it, so
	/// clearFashionList has to run before a new selection is collected.
	/// </summary>
	private List<ShopAvatar>	fashionList = new List<ShopAvatar>();
	public TalkingDataManager()
	{
	
	}


	public void Initialize( )
	{
	
	}
	public void Uninitialize()
	{
	
	}
	//开启
	public void OnStart()
	{
		// This platform check and the empty catch repeat in every method below: other platforms
		// skip the SDK, and any SDK exception is dropped without being logged.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// The channel argument is the string form of PLATFORMTYPE.Android_360, on iPhone
				// as well as Android.
				TDGA.OnStart(appID, "" + PLATFORMTYPE.Android_360);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	//关闭
	public void OnEnd()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				TDGA.OnEnd();
			}
			catch(System.Exception e)
			{
			}
		}
	}
	//设置账号
	public void setAcoount(string name, int level)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// The level is set on the account object that SetAccount returns.
				TDGAAccount account = TDGAAccount.SetAccount(name);
				account.SetLevel(level);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 消耗类型传入true，月卡传入false
	/// </summary>
	/// <param name="isMonth"></param>
	public void OnChargeRequest(bool isMonth, string orderId, double currencyAmount)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				currentOrderID = orderId;
				// When isMonth is false, the charge is reported as the diamond item with a virtual
				// amount of ten times the cash amount (6 CNY gives 60). When isMonth is true, it
				// is reported as the monthly card with a virtual amount of 1.
				if(!isMonth)
					TDGAVirtualCurrency.OnChargeRequest(orderId, "钻石", currencyAmount, "CNY",currencyAmount * 10.0f , "SDK");
				else
				{
					TDGAVirtualCurrency.OnChargeRequest(orderId, "超值月卡", currencyAmount, "CNY", 1.0f, "SDK");
				}
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 充值完成
	/// </summary>
	public void OnChargeSuccess()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// Reports success for the order ID stored by the last OnChargeRequest.
				TDGAVirtualCurrency.OnChargeSuccess(currentOrderID);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 购买开始
	/// </summary>
	/// <param name="needSubmit"></param>
	/// <param name="item">物品名称</param>
	/// <param name="number">购买数量</param>
	/// <param name="money">花费</param>
	/// <returns></returns>
	public void onPurchaseBegin(bool needSubmit, string item, int number, double money)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
                	// Only stores the purchase here; nothing is sent until onPurchaseEnd.
                	this.needSubmit = needSubmit;
                	currentItem = item;
                	currentNumber = number;
                	currentMoney = money;
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 购买完成
	/// </summary>
	/// <param name="item">物品名称</param>
	/// <param name="number">数量</param>
	/// <param name="money">花费</param>
	/// <returns></returns>
	public void onPurchase(string item, int number, double money)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// Reports right away and does not touch the pending purchase fields.
				TDGAItem.OnPurchase(item, number, money);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 购买完成
	/// </summary>
	public void onPurchaseEnd()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// The stored purchase is sent once; another End call without a new Begin sends
				// nothing.
				if(needSubmit == true)
				{
					TDGAItem.OnPurchase(currentItem, currentNumber, currentMoney);
					needSubmit = false;
				}
		
			}
			catch(System.Exception e)
			{
			}
		}
	}
	#region 切换投石车道具起始点Onuse(string item, int number)
	/// <summary>
	/// 切换道具起始点
	/// </summary>
	/// <param name="item"></param>
	/// <param name="number"></param>
	public void OnUse(string item, int number)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// Reports item consumption right away, with no stored state.
				TDGAItem.OnUse(item, number);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	#endregion
	/// <summary>
	/// 打开别的按钮起始点
	/// </summary>
	/// <param name="isNeed"></param>
	/// <param name="item"></param>
	/// <param name="number"></param>
	/// <param name="money"></param>
	public void OnEventBeenBuyBegin(bool isNeed, string item, int number, double money)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// Stores the data for OnEventBeenBuyEnd and overwrites any pending upgrade data in
				// the same fields; the count is stored but End does not send it.
				needSubmitBuyBeen = isNeed;
                	currentItem = item;
                	currentNumber = number;
                	currentMoney = money;
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 打开别的按钮结束点
	/// </summary>
	public void OnEventBeenBuyEnd()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				if(needSubmitBuyBeen)
				{
					Dictionary<string, object> data = new Dictionary<string,object>();
					data.Add("name", currentItem);
					// The "beenNumber" value carries the stored money amount, not the stored
					// count.
					data.Add("beenNumber", currentMoney.ToString());
					
					TDGA.OnEvent("OnStoreBeenBuy", data);
					needSubmitBuyBeen = false;
				}
				
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 升级材料起始点
	/// </summary>
	/// <param name="isNeed"></param>
	/// <param name="item"></param>
	/// <param name="type"></param>
	public void OnEventUpgradeBegin(bool isNeed, string item, int type)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
                	// currentNumber holds the currency type here, which OnEventUpgradeEnd compares
                	// with Stone_Merge_Style.Stone_Dianmond; currentMoney is left as it was.
                	needSubmitBuyBeen = isNeed;
                	currentItem = item;
                	currentNumber = type;
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	
	public void setUpgradeNumber(double num1, double num2)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
                	// num1 is the gold cost and num2 the diamond cost; both must be set before
                	// OnEventUpgradeEnd reads them.
                	upgradeGold = num1;
                	upgradeDianmond = num2;
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 升级材料结束点
	/// </summary>
	public void OnEventUpgradeEnd()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				if(!needSubmitBuyBeen)
					return ;
				
				Dictionary<string, object> data = new Dictionary<string,object>();
				data.Add("name", currentItem);
				// A diamond upgrade sends the diamond cost and also records a one-unit purchase;
				// any other type sends the gold cost only. For example, with type Stone_Dianmond
				// and upgradeDianmond 20, the event carries money "20" and OnPurchase(item, 1, 20)
				// is called.
				if(currentNumber == (int)Stone_Merge_Style.Stone_Dianmond)
				{
					data.Add("type", "钻石");
					data.Add("money", upgradeDianmond.ToString());
					TDGAItem.OnPurchase(currentItem, 1, upgradeDianmond);
				}
				else
				{
					data.Add("type", "金币");
					data.Add("money", upgradeGold.ToString());
				}
				
				TDGA.OnEvent("OnPropUpgrade", data);
				needSubmitBuyBeen = false;
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 抽卡数据统计
	/// </summary>
	/// <param name="cardType"></param>
	/// <param name="isFree"></param>
	/// <param name="money"></param>
	public void onEventGetCard(int cardType, bool isFree, long money)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				string name = string.Empty;
				
				bool isDianmond = false;
				// Maps the card type to a report name; a type outside these six cases is still
				// reported, with the name left as initialised.
				switch(cardType)
				{
					case (int)PropModule.CardType.Gold5:
						name = "Gold5";
						break;
					case (int)PropModule.CardType.Gold20:
						name = "Gold20";
						break;
					case (int)PropModule.CardType.Diamond5:
						name = "Diamond5";
						isDianmond = true;
						break;
					case (int)PropModule.CardType.Diamond20:
						name = "Diamond20";
						isDianmond = true;
						break;
					case (int)PropModule.CardType.Gold1:
						name = "Gold1";
						break;
					case (int)PropModule.CardType.Diamond1:
						name = "Diamond1";
						isDianmond = true;
						break;
				}
				data.Add("name", name);
				data.Add("isFree", isFree.ToString());
				data.Add("cost", money.ToString());
				
				// Only paid diamond draws count as purchases. For example, Diamond20 with isFree
				// false and money 280 calls OnPurchase("Diamond20", 1, 280); free draws and gold
				// draws send only the event.
				if(isDianmond == true && isFree == false)
				{
					TDGAItem.OnPurchase(name, 1, money);
				}
				
				TDGA.OnEvent("OnGetCard", data);
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	
	//////////////////////////////////////////////////////////////////////////
	
	/// <summary>
	/// 时装开始
	/// </summary>
	public void onEventFashionBegin()
	{
		
	}
	/// <summary>
	/// 清除时装数据
	/// </summary>
	public void clearFashionList()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				fashionList.Clear();
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 像时装列表中增加一个时装
	/// </summary>
	/// <param name="avatar"></param>
	public void addToFashionList(ShopAvatar avatar)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				fashionList.Add(avatar);
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	/// <summary>
	/// 时装结束点
	/// </summary>
	public void onEventFashionEnd()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				// Each avatar marked IsChoose is reported separately, and unchosen avatars are
				// skipped.
				for(int i=0; i < fashionList.Count; i++ )
				{
					if(fashionList[i].IsChoose)
					{
						onEventFashionBuy(fashionList[i]);
					}
				}
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	
	private void onEventFashionBuy(ShopAvatar avatar)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				// All event values are sent as strings; diamond-paid avatars are also recorded as
				// a one-unit purchase priced at PayNO.
				data.Add("name", avatar.AvatarID.ToString());
				data.Add("money", avatar.PayNO.ToString());
				data.Add("type", avatar.paystyle.ToString());
				
				TDGA.OnEvent("onFashionBuy", data);
				if(avatar.paystyle == ShopAvatar.Paystyle.Diamond)
				{
					TDGAItem.OnPurchase(avatar.AvatarID+"", 1, avatar.PayNO);
				}
		
			}
			catch(System.Exception e)
			{
			}
		}	
	}
	
	public void onEventSteps(int step)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				// The step is sent as the number followed by "step", so 3 becomes "3step".
				data.Add("step" , step + "step");
				
				TDGA.OnEvent("onSteps", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	
	public void onEventOtherSteps(int step)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				// Uses the same "3step" format as onEventSteps but under the onOtherSteps event.
				data.Add("step" ,  step + "step");
				
				TDGA.OnEvent("onOtherSteps", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	//pve战役数据统计
	public void onEventPVE(string name, string states)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				data.Add("name" ,  name);
				data.Add("states" , states);
				
				TDGA.OnEvent("onPVE", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	//pvp数据统计
	public void onEventPVP(string name, string type, int count)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				data.Add("name" ,  name);
				data.Add("type" , type);
				// The count is converted to a string, like every other event value here.
				data.Add("count" , count.ToString());
				
				TDGA.OnEvent("onPVP", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 任务统计： 任务ID， 任务名称， 状态（1=开始， 2=完成， 3=删除）
	/// </summary>
	public void onTask(int taskID, string taskName, string type)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				data.Add("taskID" , taskID.ToString());
				data.Add("taskName" , taskName);
				// The status string is passed on unchanged, without any check.
				data.Add("type" , type);
				
				TDGA.OnEvent("onTask", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
	/// <summary>
	/// 当日签到任务的时候，统计
	/// </summary>
	/// <param name="number"></param>
	public void onSignTask(int number)
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//因为游戏引擎崩逼的异常抛不出来，我只能做死理处理了。
			try
			{
				Dictionary<string, object> data = new Dictionary<string,object>();
				// Sends the sign-in number as a string under the onSignTask event.
				data.Add("number" , number.ToString());
				
				TDGA.OnEvent("onSignTask", data);
			}
			catch(System.Exception e)
			{
			}
		}
	}
}
