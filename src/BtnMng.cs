using UnityEngine;

/// <summary>
/// ボタンの管理(まだメンバーは使われていない)
/// </summary>
public class BtnMng : MonoBehaviour
{
}
