using UnityEngine;

/// <summary>
/// ヘルプ画面(まだメンバーは使われていない)
/// </summary>
public class Help : MonoBehaviour
{
}
