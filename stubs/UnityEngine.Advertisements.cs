// Stand-in for the Unity Ads service: no advert loads here; it notes what is asked of it.
using System.Collections.Generic;

namespace UnityEngine.Advertisements;

public class ShowOptions
{
}

public static class Advertisement
{
    public static string gameId;
    public static HashSet<string> readyPlacements = new();
    public static List<string> shown = new();

    public static void Initialize(string gameId) => Advertisement.gameId = gameId;
    public static bool IsReady(string placementId) => readyPlacements.Contains(placementId);
    public static void Show() => shown.Add("default");
    public static void Show(string placementId, ShowOptions options) => shown.Add(placementId);
}
