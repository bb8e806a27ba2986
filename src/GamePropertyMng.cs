/*
 * Holds the game's shared tuning values and scene references, and on Awake builds the lookup data
 * that other code reads from its public fields. Awake takes the current level from a PPMng on the
 * same GameObject and turns it into the experience needed for the next level. It then fills the
 * food spec table, finds the two walls by name and fills the per-level character position table,
 * whose vertical bounds come from those walls. The order matters: the level must be loaded before
 * getNextLvExp, and the walls must be found before setCharaPosData reads them.
 */
using UnityEngine;
using System.Collections.Generic;
using MyLibrary;
using MyLibrary.MyDataType;

/// <summary>
/// ゲーム用の情報管理をするMng(Manager)
/// </summary>
public class GamePropertyMng : MonoBehaviour
{
	/// <summary>
	/// ゲーム用情報管理
	/// </summary>
	#region プロパティ(情報)
	[HideInInspector]
	public GameObject goUIRoot;				//UIRoot
	
	//アプリ情報
	protected AppMng gcApp;					//アプリスクリプト
	/// <summary>
	/// Assigned in Awake from the same GameObject; getNextLvExp reads its iNowlv, so the level must
	/// be loaded into it first.
	/// </summary>
	protected PPMng gcPP;					//PlayerPrefs
	protected AdsManager gcAds;				//Ads
	protected CharaCtrl gcChara;			//Chara
	protected NGUIUtilScalableUIRoot gcNGUIScalable;	//スケーラブル
	
	//初期情報参照関連
	public int iMaxLv;						//Lv最大
	public int iOpeningNum;					//オープニングで扱うノードの数
	public int iHaveMaxMoney;				//初期状態での最大所持金
	public int iHaveMaxItem;				//道具の最大所持数
	public int iItemPrice;					//道具価格
	public int iMaxItemBuyNum;				//一回に買える最大数
	public int iMaxHelpNum;					//何ページあるか(通常時)
	
	//リソース
	public string strCommonResPath;			//パス用
	public string strOpeningResPath;		//パス用
	public string strGameResPath;			//パス用
	
	//Item使用判定関連
	[HideInInspector]
	public bool bItemUseFlg;				//道具を使用できる状態か
	public float fItemUseTime;				//道具を使用している時間
	[HideInInspector]
	public float fItemUseTimer;				//道具使用Timer


	//背景,壁等々,個対象に参照されている
	public GameObject goPanel1,goPanel2,goPanel3,goPanel4;	//背景のパネル
	public GameObject goPanel5;				//最上段用背景パネル
	protected GameObject goBg;				//背景
	protected GameObject goStage7Ef;		//七階演出背景
	protected GameObject goStage12Ef;		//十二階演出背景
	protected GameObject goStageMoyaEf;		//もやもや演出
	/// <summary>
	/// Replaced in Awake by GameObject.Find, which only returns an active object named WallTop; its
	/// local y becomes every level's fYposMax.
	/// </summary>
	[HideInInspector]
	public GameObject goWallTop;			//上壁
	/// <summary>
	/// Also set in Awake by name, from WallDown; its local y becomes every level's fYposMin.
	/// </summary>
	[HideInInspector]
	public GameObject goWallDown;			//下壁
	public GameObject goWallRight;			//右壁
	protected GameObject goWallLeft;		//左壁


	#endregion
	
	/// <summary>
	/// ゲーム用情報ロード
	/// </summary>
	#region ゲーム用情報ロード(GameLoading)
	
	//食品出現関連
	protected float fFoodAppearTimer;		//食品出現TImer
	public float fFoodAppearTime;			//食品出現時間
	public float fFoodAppearTimeItem;		//食品出現時間(道具時)
	[HideInInspector]
	public float fFoodInterval;				//食品出現する時間のばらつき
	
	
	//音声関係
	[HideInInspector]
	public AudioSource asBgm;				//BGM
	[HideInInspector]
	public AudioSource asOneShot;			//SE
	
	
	//レベルアップ関連
	#region レベル上げ関連
	[HideInInspector]
	public EnumCharaState E_CharaState;		//基本状態
	[HideInInspector]
	public ObjCharaType S_ObjChara;			//使用しているキャラ情報
	/// <summary>
	/// Holds the threshold for the level after gcPP.iNowlv as of the last getNextLvExp call;
	/// raising the level through PPMng does not update it.
	/// </summary>
	[HideInInspector]
	public int iNeedExpNextLv;				//次レベルになるための必要経験値
	[HideInInspector]
	public AudioSource asCharaVoice;		//キャラ音声用Source
	[HideInInspector]
	public bool bLvUp;						//レベルが上がった瞬間判定用
	[HideInInspector]
	public GameObject goLvUpBeforeBg;		//背景
	[HideInInspector]
	public GameObject goLvUpBeforeWhite;	//白画面1
	[HideInInspector]
	public GameObject goLvUpBeforeWhite2;	//白画面2
	[HideInInspector]
	public GameObject goLvUpEvoChara;		//変身演出用キャラ
	[HideInInspector]
	public GameObject goLvUpResult;			//結果表示用
	[HideInInspector]
	public GameObject goLvUpResultGrow;		//成長演出用
	
	
	//レベルアップのための情報
	public int iFoodMaxNum;					//最大食品表示数
	[HideInInspector]
	public int iListFoodNum;				//Listの食品の数(内部処理)
	
	/// <summary>
	/// Indexed [rarity, stat]; setFoodSpec fills rows 1 to 3 only and leaves row 0 at zero, so a
	/// rarity number from 1 to 3 indexes it directly.
	/// </summary>
	protected float[,] fArrFoodSpec;		//食品の性能格納変数
	public int iFoodNRate;					//ノーマルフードのレア率
	public int iFoodRRate;					//レアフードのレア率
	public int iFoodSRRate;					//激レアフードのレア率
	public int iFoodNRateItem;				//ノーマルフードのレア率(道具使用時)
	public int iFoodRRateItem;				//レアフードのレア率(道具使用時)
	public int iFoodSRRateItem;				//激レアフードのレア率(道具使用時)
	/// <summary>
	/// Created with the component, so both food lists start empty rather than null.
	/// </summary>
	[HideInInspector]
	public List<string> listFoodEat = new List<string>();				//食品が食べた履歴
	[HideInInspector]
	public List<ObjFoodType> listFoodAppear = new List<ObjFoodType>();	//食品が生成されてある	

	//キャラの座標管理
	[HideInInspector]
	public CharaPosDataType[] arrS_CPDT = new CharaPosDataType[12];
	
	//Liftに乗っている時のお金の座標
	[HideInInspector]
	public Vector3 v3MoneyPos;
	#endregion
	
	//OP関連情報
	#region OP関連
	protected GameObject goOPEDBg;			//背景(OPED)
	protected GameObject goOpening;			//オープニング画面
	protected GameObject goOPTap;			//オープニング画面TapTap!
	protected BtnMng bmOPTap;				//TapTapだけ特別ボタンキャラ
	protected TweenScale twsOPTap;			//TapTapだけ特別
	#endregion
	
	
	//ポップアップ関連
	#region ポップアップ関連(PopUp)
	//共通
	protected ObjHeaderType S_Header;
	protected GameObject goFadeInOut;		//フェードイン・フェードアウトのゲームオブジェクト
	protected GameObject goPopUpBgBlack;	//背景消灯のため
	protected TweenAlpha twaFadeInOut;		//フェードイン・フェードアウト
	protected GameObject goTmp;				//自由に使って良いらしい
	
	//Help用
	[HideInInspector]
	public ObjPopUpHelp S_Help;
	protected Help gcHelp;
	
	//Gallery用
	[HideInInspector]
	public ObjPopUpGallery S_Gallery;
	[HideInInspector]
	public int iGalleryPageNum = 1;			//Galleryのページ数
	[HideInInspector]
	public ObjPopUpGalleryPage S_GalleryPage;
	[HideInInspector]
	public ObjPopUpGalleryDetailBg S_GalleryDetailBg;
	[HideInInspector]
	public ObjPopUpGalleryDetailChara S_GalleryDetailChara;
	
	//Item&Shop用
	[HideInInspector]
	public ObjPopUpItemAndShop S_ItemAndShop;
	[HideInInspector]
	public ObjPopUpItemBuyEnd S_ItemBuyEnd;
	protected ItemShop gcItem;
	
	//Setting用
	[HideInInspector]
	public ObjPopUpSetting S_Setting;
	
	
	//アイテム使用等で全体の透過度アンド色を変更するのに必要なゲームオブジェクト(GalleryBackGroundを纏めに入れてるのは処理簡略化になるから)
	[HideInInspector]
	public GameObject goItemUseBg;			//アイテム使用時用
	
	#endregion
	
	//END情報
	#region ED関連
	[HideInInspector]
	public bool bEndingEnd;					//最終研究所ルートが終わったら
	[HideInInspector]
	public ObjEnding S_Ending;				//各種最終研究所情報
	[HideInInspector]
	public ObjReset S_Reset;				//リセット用
	
	[HideInInspector]
	public bool bEnding;					//一応全種類EDを見たか判定用
	[HideInInspector]
	public int iEndingType;					//ED割り振り用
	[HideInInspector]
	public GameObject goTrueEndTitle;		//TRUEENDタイトル用
	[HideInInspector]
	public GameObject goTrueEndReset;		//TrueEnd後のリセットボタン用
	public GameObject goAllNoneActive;		//TrueEnd時使用用


	
	#endregion
	#endregion
	
	//初期化(同じオブジェクトのPPMngからLvを読み、表と壁の座標をセット)
	void Awake()
	{
		// Requires a PPMng on the same GameObject; without one GetComponent returns null and the
		// next call throws.
		gcPP = GetComponent<PPMng>();
		gcPP.getPPNowLv();
		// Runs after the level load above, since it switches on gcPP.iNowlv.
		getNextLvExp();
		setFoodSpec();
		// The walls are looked up before setCharaPosData, which copies their y positions into
		// every entry.
		goWallTop = GameObject.Find("WallTop");
		goWallDown = GameObject.Find("WallDown");
		setCharaPosData();
	}
	
	#region プロパティ着手メソッド(ゲームに必要な情報)
	//===============================
	//情報系メソッド
	//===============================
	
	//次レベルに必要な経験値ゲッタ
	#region 成長関連メソッド
	public void getNextLvExp()
	{
		// Switches on the level to be reached, so the value is the requirement for the next step
		// up. Example: iNowlv 3 gives case 4 and 280; iNowlv 1, the lowest getPPNowLv allows,
		// gives case 2 and 70.
		switch(gcPP.iNowlv+1)
		{
		case 2 :
			iNeedExpNextLv = 70;
			break;
		case 3 :
			iNeedExpNextLv = 160;
			break;
		case 4 :
			iNeedExpNextLv = 280;
			break;
		case 5 :
			iNeedExpNextLv = 430;
			break;
		case 6 :
			iNeedExpNextLv = 610;
			break;
		case 7 :
			iNeedExpNextLv = 820;
			break;
		case 8 :
			iNeedExpNextLv = 1070;
			break;
		case 9 :
			iNeedExpNextLv = 1340;
			break;
		case 10 :
			iNeedExpNextLv = 1650;
			break;
		case 11 :
			iNeedExpNextLv = 2010;
			break;
		case 12 :
			iNeedExpNextLv = 2430;
			break;
		// Any target outside 2 to 12, including every level past 12, keeps the level 12 figure of
		// 2430 rather than growing.
		default :
			iNeedExpNextLv = 2430;
			break;
		}

	}
	

	//食品の情報をセット(攻撃力、価値、サイズ倍率、アニメスピード)
	protected void setFoodSpec()
	{
		// Allocates a new table on each call, so earlier values are discarded. Across the three
		// filled rows only columns 0 and 1 differ (1/3, 2/5, 3/10); column 2 is 180 and column 3
		// is 1 in every filled row.
		fArrFoodSpec = new float[4,4];
		
		//ノーマル
		fArrFoodSpec[1,0] = 1;
		fArrFoodSpec[1,1] = 3;
		fArrFoodSpec[1,2] = 180;
		fArrFoodSpec[1,3] = 1;
		//レア
		fArrFoodSpec[2,0] = 2;
		fArrFoodSpec[2,1] = 5;
		fArrFoodSpec[2,2] = 180;
		fArrFoodSpec[2,3] = 1;
		//激レア
		fArrFoodSpec[3,0] = 3;
		fArrFoodSpec[3,1] = 10;
		fArrFoodSpec[3,2] = 180;
		fArrFoodSpec[3,3] = 1;
	}
	
	//キャラ単位のポジションをロード
	public void setCharaPosData()
	{
		// Fills all 12 entries, one per level; in every case fXposMin is the negative of fXposMax,
		// so each level's horizontal range is symmetric about 0.
		for(int i = 0;  i < 12;  ++i)
		{
			// Case n fills the entry for level n at index n-1, so level 7 lands in arrS_CPDT[6]
			// with depth 45. Only the X range, eat offsets, pivot offset, depth and level-up
			// position differ per level.
			switch(i+1)
			{
			case 1 : 
				arrS_CPDT[i].fXposMin = -234;
				arrS_CPDT[i].fXposMax = 234;
				arrS_CPDT[i].fXPosEatDiff = 18.7f;
				arrS_CPDT[i].fYPosEatDiff = 20;	//-30で埋まった状態
				arrS_CPDT[i].fYPosPivotDiff = -176;	//-157で埋まる状態
				arrS_CPDT[i].fYPosDepth = 17;	//Wall-Dが26、65-,86-
				arrS_CPDT[i].v3LvUpPos = new Vector3(-10,-15,0);
				break;
			case 2:
				arrS_CPDT[i].fXposMin = -230;
				arrS_CPDT[i].fXposMax = 230;
				arrS_CPDT[i].fXPosEatDiff = 80;
				arrS_CPDT[i].fYPosEatDiff = -20;	//X80->Y20
				arrS_CPDT[i].fYPosPivotDiff = -162;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 17;	//幅60->110.5 board-d/bg-d155/179,183/207
				arrS_CPDT[i].v3LvUpPos = new Vector3(-10,-15,0);
				break;
			case 3:
				arrS_CPDT[i].fXposMin = -230;
				arrS_CPDT[i].fXposMax = 230;
				arrS_CPDT[i].fXPosEatDiff = 106;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -186	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 17;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(4,-7,0);
				break;
			case 4 :
				arrS_CPDT[i].fXposMin = -200;
				arrS_CPDT[i].fXposMax = 200;
				arrS_CPDT[i].fXPosEatDiff = 128;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -190	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 15;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(1,-40,0);
				break;
			case 5 :
				arrS_CPDT[i].fXposMin = -200;
				arrS_CPDT[i].fXposMax = 200;
				arrS_CPDT[i].fXPosEatDiff = 155;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -198	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 7;	//変更なし 155
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-52,0);
				break;
			case 6 :
				arrS_CPDT[i].fXposMin = -212;
				arrS_CPDT[i].fXposMax = 212;
				arrS_CPDT[i].fXPosEatDiff = 212;
				arrS_CPDT[i].fYPosEatDiff = 131;	//X212-Y131?
				arrS_CPDT[i].fYPosPivotDiff = -289	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 15;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(4,-40,0);
				break;
			case 7 :
				arrS_CPDT[i].fXposMin = -200;
				arrS_CPDT[i].fXposMax = 200;
				arrS_CPDT[i].fXPosEatDiff = 146;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -201	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 45;	//床変更で
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-17,0);
				break;
			case 8 :
				arrS_CPDT[i].fXposMin = -200;
				arrS_CPDT[i].fXposMax = 200;
				arrS_CPDT[i].fXPosEatDiff = 186;
				arrS_CPDT[i].fYPosEatDiff = 80;
				arrS_CPDT[i].fYPosPivotDiff = -274	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 54;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-8,0);
				break;
			case 9 : 
				arrS_CPDT[i].fXposMin = -200;
				arrS_CPDT[i].fXposMax = 200;
				arrS_CPDT[i].fXPosEatDiff = 200;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -184	;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 80;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-15,0);
				break;
			case 10 : 
				arrS_CPDT[i].fXposMin = -197;
				arrS_CPDT[i].fXposMax = 197;
				arrS_CPDT[i].fXPosEatDiff = 160;
				arrS_CPDT[i].fYPosEatDiff = 53;
				arrS_CPDT[i].fYPosPivotDiff = -247	;	//X
				arrS_CPDT[i].fYPosDepth = 57;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-21,0);
				break;
			case 11 : 
				arrS_CPDT[i].fXposMin = -219;
				arrS_CPDT[i].fXposMax = 219;
				arrS_CPDT[i].fXPosEatDiff = 180;
				arrS_CPDT[i].fYPosEatDiff = 120;	//x200/Y120 281 244<->351 424.9
				
				arrS_CPDT[i].fYPosPivotDiff = -344	;	//+200で埋まる状態
				
				arrS_CPDT[i].fYPosDepth = 93;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(0,-21,0);
				break;
			case 12 : 
				arrS_CPDT[i].fXposMin = -206;
				arrS_CPDT[i].fXposMax = 206;
				arrS_CPDT[i].fXPosEatDiff = 100;
				arrS_CPDT[i].fYPosEatDiff = 0;	//X
				arrS_CPDT[i].fYPosPivotDiff = -369;	//-146で埋まる状態
				arrS_CPDT[i].fYPosDepth = 169;	//変更なし
				arrS_CPDT[i].v3LvUpPos = new Vector3(-13.9f,-7.1f,0);
				break;
			}
			// Set after the switch for every level alike: the Y range runs from the lower wall's
			// local y up to the top wall's, read when this runs, so moving the walls later needs
			// another call to take effect.
			arrS_CPDT[i].fYposMin = goWallDown.transform.localPosition.y;
			arrS_CPDT[i].fYposMax = goWallTop.transform.localPosition.y;
		}
	}
	

	#endregion
	
	#region NGUIUiオブジェクト管理系
	
	//サイズ更新時
	private float fCYPosDiff = -25.0f;
	
	
	#endregion
	#endregion
}
