using UnityEngine;

/// <summary>
/// アプリ全体の管理(まだメンバーは使われていない)
/// </summary>
public class AppMng : MonoBehaviour
{
}
