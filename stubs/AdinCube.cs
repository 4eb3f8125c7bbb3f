// Stand-in for the AdinCube ad service: an ad is always ready and each shown ad is a line in the
// log; no network.
using UnityEngine;

public static class AdinCube
{
    public static class Banner
    {
        public enum Size { Banner }

        public enum Position { BottomLeft }

        public static void Show(Size size, Position position) => Debug.Log("AdinCube banner " + size + " " + position);
    }

    public static class Interstitial
    {
        public static bool IsReady() => true;

        public static void Show() => Debug.Log("AdinCube interstitial shown");
    }
}
