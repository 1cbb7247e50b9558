/*
 * Registers the last awakened instance as the static controller. LoadMenu activates only the child
 * named as given and resets every slide panel of each child to page 0, 0, so an empty name hides
 * all children.
 */
using UnityEngine;

public class AnMenuController : MonoBehaviour
{
	public static AnMenuController ActiveMenuController;

	void Awake()
	{
		ActiveMenuController = this;
	}

	void Start()
	{
		if (GetComponent<MenuMusic>() != null)
			GetComponent<MenuMusic>().PlayIntro();
	}

	public void LoadMenu(string name)
	{
		foreach (Transform menu in transform)
		{
			menu.gameObject.SetActive(menu.name == name);
			foreach (SlidePanelBase panel in menu.GetComponentsInChildren<SlidePanelBase>())
				panel.SetPage(0, 0);
		}
	}
}
