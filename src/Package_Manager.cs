using UnityEngine;
using System;

public static class Package_Manager 
{
	public static bool IsInstalled(string sPackageID)
	{
		//ask Unity what its current activity is for later
		AndroidJavaClass jcUnityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject joUnityInstance = jcUnityClass.GetStatic<AndroidJavaObject>("currentActivity");

		//create package manager
		AndroidJavaObject joPackageMgr = joUnityInstance.Call<AndroidJavaObject>("getPackageManager");
		
		//look up the launch intent for the package name
		AndroidJavaObject joLaunchable = null;

		try
		{
			// The Java call can throw for a bad name; that is treated the same as not installed.
			joLaunchable = joPackageMgr.Call<AndroidJavaObject>("getLaunchIntentForPackage", new object[]{sPackageID});
		}
		catch(Exception)
		{}

		// A null launch intent also covers an installed package with no launchable activity,
		// reported as not installed.
		if(joLaunchable == null)
		{
			//this is if the package wasn't installed
			return false;
		}
		else
		{
			return true;
		}
	}
}
