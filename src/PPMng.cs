/*
 * Wraps the PlayerPrefs keys that hold saved progress and settings. Load methods read a key into a
 * public field or return it. Save methods write the key, call PlayerPrefs.Save at once and update
 * the matching field, so field and store stay in step. The fields keep their declared defaults
 * until the matching load runs, and the add methods build on the field rather than rereading the
 * key.
 */
using UnityEngine;

/// <summary>
/// プレイヤープレフsManager(PlayerPrefsを管理するMng)
/// </summary>
public class PPMng : MonoBehaviour
{
	/// <summary>
	/// プレイヤープレフs管理
	/// </summary>
	#region プロパティ(情報)
	private AppMng gcApp;			//AppMng参照用
	public int iAudioSetting;		//音声設定
	public int iReview;				//レビュー状況
	#endregion
	
	
	/// <summary>
	/// Lv別ポップアップ情報管理
	/// </summary>
	#region Str別のPlayerPrefs
	[HideInInspector]
	public int iOpeningState;
	[HideInInspector]
	public int iHaveItem;
	[HideInInspector]
	public int iHaveMoney;
	[HideInInspector]
	public int iNowExp;
	[HideInInspector]
	public int iNowlv = 1;
	[HideInInspector]
	public int iAddMoney = 2;
	[HideInInspector]
	public string strEndingState = string.Empty;

	#endregion
	
	#region プロパティ着手メソッド
	
	//全PlayerPrefsを削除
	public void deleteAllPP()
	{
		// Clears every PlayerPrefs key, not just the ones named here; the fields keep their old
		// values until reloaded.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	//================================================================================
	//指定された最新のLv(共通)
	//================================================================================
	#region ロード処理メソッド(共通項目)
	//共通項目
	public void getPPNowLv()
	{
		iNowlv = PlayerPrefs.GetInt("NowLv",1);
		// A missing key gives 1, and any stored value of 0 or below is raised to 1, so
		// GamePropertyMng.getNextLvExp sees a target of at least 2.
		if(iNowlv <= 0)
		{
			iNowlv = 1;
		}
	}
	
	//現在より高いLvの場合のみ保存
	public void setPPNowLv(int iLv)
	{
		// Only raises the level: with iNowlv 5, setPPNowLv(3) or setPPNowLv(5) changes nothing, so
		// lowering it goes through setPPResetGameData.
		if(iNowlv < iLv)
		{
			iNowlv = iLv;
			PlayerPrefs.SetInt("NowLv",iLv);
			PlayerPrefs.Save();
		}
	}
	#endregion
	
	#region ロード処理メソッド(2:1:3)

	//オープニング再生状況
	public void getPPOpeningState()
	{
		iOpeningState = PlayerPrefs.GetInt("Opening",0);
	}
	
	public void setPPOpeningState()
	{
		PlayerPrefs.SetInt("Opening",1);
		iOpeningState = 1;
		PlayerPrefs.Save();
	}
	
	//所持アイテム関連
	public void getPPHaveItem()
	{
		iHaveItem = PlayerPrefs.GetInt("Item",0);
	}
	
	public void setPPHaveItem(int iItem)
	{
		PlayerPrefs.SetInt("Item",iItem);
		iHaveItem = iItem;
		PlayerPrefs.Save();
	}
	
	//所持金情報
	public void getPPHaveMoney()
	{
		iHaveMoney = PlayerPrefs.GetInt("Money",0);

	}
	
	public void setPPHaveMoney(int iMoney)
	{
		PlayerPrefs.SetInt("Money",iMoney);
		iHaveMoney = iMoney;
		PlayerPrefs.Save();
	}
	
	public void setPPAddMoney()
	{
		// Builds on the cached iHaveMoney, so getPPHaveMoney must run first: with 10 loaded and
		// iAddMoney at its default 2, the stored value is 12.
		PlayerPrefs.SetInt("Money",iHaveMoney + iAddMoney);
		iHaveMoney += iAddMoney;
		PlayerPrefs.Save();
	}
	
	public void setPPAddMoneyPlus(int iPlus)
	{
		PlayerPrefs.SetInt("Money",iHaveMoney + iPlus);
		iHaveMoney += iPlus;
		PlayerPrefs.Save();
	}
	
	public int getTwitterLv()
	{
		return PlayerPrefs.GetInt("TwitterLv",0);
	}
	
	public void setTwitterLv(int iLv)
	{
		PlayerPrefs.SetInt("TwitterLv",iLv);
		PlayerPrefs.Save();	
	}
	
	public int getLineLv()
	{
		return PlayerPrefs.GetInt("LineLv",0);
	}
	
	public void setLineLv(int iLv)
	{
		PlayerPrefs.SetInt("LineLv",iLv);
		PlayerPrefs.Save();	
	}
	
	//経験値量取得
	public void getPPExp()
	{
		iNowExp = PlayerPrefs.GetInt("Exp",0);
	}
	
	public void setPPExp(int iExp)
	{
		PlayerPrefs.SetInt("Exp",iExp);
		PlayerPrefs.Save();
		// Reloads from the store so iNowExp matches what was saved.
		getPPExp();
	}
	
	public void setPPAddExp(int iExp)
	{
		// Also adds to the cached iNowExp, so getPPExp must have run; 40 plus 15 stores 55.
		PlayerPrefs.SetInt("Exp",iNowExp+iExp);
		PlayerPrefs.Save();
		getPPExp();
	}
	
	
	//食品関連
	public string getPPELastFoorAppearTime()
	{
		// Returns null when no time has been stored yet.
		return PlayerPrefs.GetString("LastFoorAppearTime",null);
	}
		
	public void setPPLastFoorAppearTime(string strTick)
	{
		PlayerPrefs.SetString("LastFoorAppearTime",strTick);
		PlayerPrefs.Save();
	}
	
	public int getPPFoodAppearNum(int iFoodType)
	{
		// The key is the type number appended to Food, so 2 reads Food2; only Food1 to Food3 are
		// cleared by setPPResetGameData.
		return PlayerPrefs.GetInt("Food"+iFoodType,0);
	}
	
	public void setPPAddFoodAppearNum(int iFoodType)
	{
		PlayerPrefs.SetInt("Food"+iFoodType,getPPFoodAppearNum(iFoodType)+1);
		PlayerPrefs.Save();
	}
	
	public void setPPDelFoodAppearNum(int iFoodType)
	{
		PlayerPrefs.SetInt("Food"+iFoodType,getPPFoodAppearNum(iFoodType)-1);
		PlayerPrefs.Save();
	}
	
	public void setPPInitFoodAppearNum(int iFoodType)
	{
		PlayerPrefs.SetInt("Food"+iFoodType,0);
		PlayerPrefs.Save();
	}
		
	//Item使用状況
	
	public float getPPItemRestTime()
	{
		return PlayerPrefs.GetFloat("ItemRestTime",0);
	}
	
	public void setPPItemRestTime(float fItemRestTime)
	{
		PlayerPrefs.SetFloat("ItemRestTime",fItemRestTime);
		PlayerPrefs.Save();
	}
	
	//AudioSetting関連
	public void getPPAudioSetting()
	{
		// The sound setting defaults to 1 when it was never saved.
		iAudioSetting = PlayerPrefs.GetInt("Audio",1);
	}
	
	public void setPPAudioSetting(int iSetting)
	{
		PlayerPrefs.SetInt("Audio",iSetting);
		iAudioSetting = iSetting;
		PlayerPrefs.Save();
	}

	//Ending関連
	public void getPPEndingState()
	{
		strEndingState = PlayerPrefs.GetString("EndingState");
	}
	
	public void setPPEndingState(string strState)
	{

		PlayerPrefs.SetString("EndingState",strState);
		strEndingState = strState;
		PlayerPrefs.Save();
	}
	
	public void setPPResetGameData()
	{
		
		//Galleryデータ以外はリセット
		PlayerPrefs.SetInt("NowLv",1);
		PlayerPrefs.SetInt("Opening",0);
		PlayerPrefs.SetInt("Exp",0);
		
		PlayerPrefs.SetFloat("ItemRestTime",0);
		
		PlayerPrefs.SetInt("Food1",0);
		PlayerPrefs.SetInt("Food2",0);
		PlayerPrefs.SetInt("Food3",0);

		PlayerPrefs.SetString("EndingState",string.Empty);
		
		PlayerPrefs.SetInt("TwitterLv",0);
		PlayerPrefs.SetInt("LineLv",0);
		
		PlayerPrefs.Save();
		iNowlv = 1;
		iOpeningState = 0;
		iNowExp = 0;
		strEndingState = string.Empty;
	}
	
	public void getPPReview()
	{
		iReview = PlayerPrefs.GetInt("Review",0);
	}
	
	public void setPPeview()
	{
		PlayerPrefs.SetInt("Review",1);
		iReview = 1;
		PlayerPrefs.Save();
	}
	#endregion
	#endregion
}
