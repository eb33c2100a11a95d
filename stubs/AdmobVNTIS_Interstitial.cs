// Stand-in for an ad plug-in's interstitial, which reklam and reklamlar show. No network and no
// ad: it writes that an interstitial shows.
using System;

public class AdmobVNTIS_Interstitial
{
    public void showInterstitial()
    {
        Console.WriteLine("interstitial shows");
    }
}
