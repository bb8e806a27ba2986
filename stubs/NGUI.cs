//----------------------------------------------
//      NGUI の代役(stand-in)
//      フィールドの型として使われるだけの空のコンポーネント
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Empty body: unlike NGUI's TweenScale, nothing is animated.
/// </summary>
public class TweenScale : MonoBehaviour {}
public class TweenAlpha : MonoBehaviour {}
public class NGUIUtilScalableUIRoot : MonoBehaviour {}
