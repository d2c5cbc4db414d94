/*
 * Declares P/Invoke entry points into the native TvWallDll_C.dll to initialize and finalize the
 * library, open and close a wall handle, and start, stop or duplicate playback on an output area;
 * each returns bool.
 */
using System.Runtime.InteropServices;
namespace HCService
{
    public class MDWTVWALLC
    {
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_Initialize();
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_Finalize();
        /// <summary>
        /// The native side writes the handle through the ref int; later calls take that int.
        /// </summary>
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_OpenTvWall(string sip, uint iport, ref int htvwall);
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_CloseTvWall(int htvwall);
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_StartPlay(int htvwall, string svidout, int iarea, string surl);
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_StopPlay(int htvwall, string svidout, int iarea);
        /// <summary>
        /// Takes two output and area pairs.
        /// </summary>
        [DllImport("TvWallDll_C.dll")]
        public static extern bool MdwTvWallC_Duplicate(int htvwall, string svidoutf, int iareaf, string svidoutt, int iareat);

    }
}
