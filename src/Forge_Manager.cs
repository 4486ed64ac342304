/*
 * Keeps one forge record per ID in Soomla KeyValueStorage, holding the time the forge finishes as
 * a string. A record exists while forging, and the forge is done once that time has passed. The
 * most recent ID checked and its results are cached in static fields, so repeated checks for the
 * same ID skip storage. Passing bRecalculate, or checking a different ID, reads storage again.
 */
using UnityEngine;
using System;

public static class Forge_Manager
{
    static private bool bIsForging;
    static private DateTime dtForgeTime;
   
    static private string sPrevForgingId;
    static private string sPrevForgedId;

    /// <summary>
    /// Stores the time the forge finishes as a string; zero seconds means it is finished at once.
    /// The cached readings are dropped, so the next checks read the new forge.
    /// </summary>
    public static void StartForging(string sId, int iSeconds)
    {
        string sDate = DateTime.Now.AddSeconds(iSeconds).ToString();
        Soomla.KeyValueStorage.SetValue(sId, sDate);
        sPrevForgingId = null;
        sPrevForgedId = null;
    }

    public static bool IsForging(string sId, bool bRecalculate = false)
    {
        if (sId != sPrevForgingId || bRecalculate)
        {
            // A forge is running exactly when the stored value differs from the library's null
            // string.
            bIsForging = Soomla.KeyValueStorage.GetValue(sId) != StaticHelper.sSoomlaNullString;
            sPrevForgingId = sId;
        }
        return bIsForging;
    }

    public static bool IsForged(string sId, bool bRecalculate = false)
    {
        if (!IsForging(sId, bRecalculate))
        {
            return false;
        }

        if (sId != sPrevForgedId || bRecalculate)
        {
            // IsForging has just confirmed a record exists, so there is a value to parse here.
            dtForgeTime = DateTime.Parse(Soomla.KeyValueStorage.GetValue(sId));
            sPrevForgedId = sId;
        }
        return (dtForgeTime < DateTime.Now);
    }

    public static string ForgeTimeRemaining(string sId)
    {
        if (!IsForging(sId))
        {
            return TimeSpan.Zero.ToString();
        }

        if (sId != sPrevForgedId)
        {
            dtForgeTime = DateTime.Parse(Soomla.KeyValueStorage.GetValue(sId));
            sPrevForgedId = sId;
        }
        TimeSpan tsTimeLeft = dtForgeTime - DateTime.Now;
        // For example, 90 seconds left gives "00:01:30".
        return tsTimeLeft.Hours.ToString("00") + ":" + tsTimeLeft.Minutes.ToString("00") + ":" + tsTimeLeft.Seconds.ToString("00");
    }

}
