//----------------------------------------------
//      Tween Enum Type
//----------------------------------------------
using System;

namespace AnimationOrTween
{
	//Animationのタイプと進行方向
	public enum Direction : int { Reverse = -1, Toggle = 0, Forward = 1,}
	/// <summary>
	/// Like Direction, the sign picks the side: -1 goes with reverse play, 1 with forward play, and
	/// 0 with neither.
	/// </summary>
	public enum DisableCondition : int { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1, }
	public enum EnableCondition : int { DoNothing = 0, EnableThenPlay = 1,}
	
	//ボタンが押された時のトリガー種別
	public enum Trigger : int
	{
		/// <summary>
		/// Values are fixed explicitly, so stored or serialized numbers keep their meaning if
		/// members are reordered.
		/// </summary>
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}

}
