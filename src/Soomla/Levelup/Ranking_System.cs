/*
 * Declares an empty Ranking_System class in the Soomla.Levelup namespace.
 */
using UnityEngine;

namespace Soomla.Levelup
{
	public class Ranking_System
	{
	}
}
