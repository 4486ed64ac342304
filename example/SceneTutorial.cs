// The tutorial slides.
using UnityEngine;

public static partial class Scenes
{
	static void BuildTutorial(GameObject goCanvas, bool bExpansion)
	{
	}
}
