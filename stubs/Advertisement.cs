// Stand-in for the engine's ad service, which is not rebuilt here: it writes which ad it would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId)
        {
            System.Console.WriteLine("Advertisement.Show " + placementId);
        }
    }
}
