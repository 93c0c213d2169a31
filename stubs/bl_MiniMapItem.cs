// Stand-in for the minimap package's bl_MiniMapItem: the object is the item's icon on the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	public void HideItem() { gameObject.SetActive(false); }

	public void DestroyItem(bool immediate) { Destroy(gameObject); }
}
