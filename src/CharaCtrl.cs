using UnityEngine;

/// <summary>
/// キャラの操作(まだメンバーは使われていない)
/// </summary>
public class CharaCtrl : MonoBehaviour
{
}
