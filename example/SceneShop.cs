// The shop: the choosers with their selection buttons and description panels, and the rank board.
using UnityEngine;

public static partial class Scenes
{
	static void BuildShop(GameObject goCanvas, Kneersite k)
	{
	}
}
