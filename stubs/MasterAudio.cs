// Stand-in for Master Audio: keeps whether everything is muted.
namespace DarkTonic.MasterAudio
{
    public class MasterAudio : UnityEngine.MonoBehaviour
    {
        public static bool EverythingMuted;
        public static void MuteEverything() => EverythingMuted = true;
        public static void UnmuteEverything() => EverythingMuted = false;
    }
}
