// The expansion's parts of the scene: its enemies, the stairs and the inventory.
using UnityEngine;

public static partial class Scenes
{
	static void BuildExpansion(GameObject goCanvas, Level_Blocks lb)
	{
	}
}
