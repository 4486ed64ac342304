/*
 * Event data carrying an item id, plus the matching handler delegate type.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using System;

public class GemUsedEventArgs : EventArgs
{
	public string sID { get; set; }
}

public delegate void GemUsedHandler(object sender, GemUsedEventArgs args);
