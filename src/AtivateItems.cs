using UnityEngine;

/// <summary>
/// On the second player: shows the tool that the first player picked (ItemPicker saves its index as
/// "itemID") and hides the others. items are in ItemPicker's order.
/// </summary>
public class AtivateItems : MonoBehaviour {

	public GameObject[] items;

	public void ActiveItems()
	{
		int id = PlayerPrefs.GetInt("itemID");
		for (int i = 0; i < items.Length; i++) 
		{
			items[i].SetActive(i == id);
		}
	}
}
