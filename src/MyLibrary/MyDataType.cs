//----------------------------------------------
//      ゲーム用のデータ型
//----------------------------------------------
using UnityEngine;

namespace MyLibrary.MyDataType
{
	//キャラの状態
	public enum EnumCharaState {}
	
	//ステージ別のキャラ座標情報
	public struct CharaPosDataType
	{
		/// <summary>
		/// These differ by stage; the tests expect stage 1 to span -234 to 234 and stage 12 to span
		/// -206 to 206.
		/// </summary>
		public float fXposMin, fXposMax;	//X移動範囲
		/// <summary>
		/// Min comes from WallDown and Max from WallTop, so the example and tests get -400 and 300
		/// for every stage.
		/// </summary>
		public float fYposMin, fYposMax;	//Y移動範囲(壁から)
		public float fXPosEatDiff;			//食べる時のXずれ
		public float fYPosEatDiff;			//食べる時のYずれ
		public float fYPosPivotDiff;		//Pivotのずれ
		public float fYPosDepth;			//奥行き
		public Vector3 v3LvUpPos;			//レベルアップ演出の位置
	}
	
	//各種オブジェクト情報(まだメンバーは使われていない)
	public struct ObjCharaType {}
	public struct ObjFoodType {}
	public struct ObjHeaderType {}
	public struct ObjPopUpHelp {}
	public struct ObjPopUpGallery {}
	public struct ObjPopUpGalleryPage {}
	public struct ObjPopUpGalleryDetailBg {}
	public struct ObjPopUpGalleryDetailChara {}
	public struct ObjPopUpItemAndShop {}
	public struct ObjPopUpItemBuyEnd {}
	public struct ObjPopUpSetting {}
	public struct ObjEnding {}
	public struct ObjReset {}
}
