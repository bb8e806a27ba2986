using UnityEngine;

/// <summary>
/// 道具とショップ(まだメンバーは使われていない)
/// </summary>
public class ItemShop : MonoBehaviour
{
}
