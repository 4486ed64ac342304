// The menus and settings.
using UnityEngine;

public static partial class Scenes
{
	static void BuildMenus(GameObject goCanvas)
	{
	}
}
