/*
 * These xUnit tests drive TVWallServer through its begin, turn and end calls. They then read back
 * the stream URL on an output area, using a native call on the shared TVWallServer.htvwall handle.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
namespace HCService
{
    public class TVWallServerTests
    {
        [DllImport("TvWallDll_C.dll")]
        static extern IntPtr MdwTvWallC_Playing(int htvwall, string svidout, int iarea);

        /// <summary>
        /// A null native pointer becomes a null string, which is how an idle area shows up here.
        /// </summary>
        static string Playing(string svidout, int iarea)
        {
            return Marshal.PtrToStringAnsi(MdwTvWallC_Playing(TVWallServer.htvwall, svidout, iarea));
        }

        static void Turn(string ServerIP)
        {
            // The padded names, address and user still match unpadded text in the expected URLs.
            TVWallServer.TVWallServerVideoTurn(" VGA1 ", ServerIP, "127.0.0.1", 8000, " 10.1.1.5 ", 8000, 2, " admin ", " pw ");
        }

        [Fact]
        public void CameraStraightOnWall()
        {
            TVWallServer.TVWallServerBegin();
            Turn("");
            // With an empty server IP, the URL points straight at the camera address and port,
            // followed by the value 2 from Turn.
            Assert.Equal("rtsp://10.1.1.5:8000:[HIK-DS8000HC]:2:0:admin:pw/av_stream", Playing("VGA1", 0));
        }

        [Fact]
        public void CameraRelayed()
        {
            TVWallServer.TVWallServerBegin();
            Turn("10.1.1.9");
            // A non-empty server IP puts its own address and port 554 in front of the camera part.
            Assert.Equal("rtsp://10.1.1.9:554/10.1.1.5:8000:[HIK-DS8000HC]:2:0:admin:pw/av_stream", Playing("VGA1", 0));
        }

        [Fact]
        public void StopCopyClose()
        {
            TVWallServer.TVWallServerBegin();
            Turn("");
            // Later native calls keep this handle from the first Turn rather than re-reading it.
            int h = TVWallServer.htvwall;
            Turn("");
            Assert.True(MDWTVWALLC.MdwTvWallC_Duplicate(h, "VGA1", 0, "VGA2", 1));
            Assert.Equal(Playing("VGA1", 0), Playing("VGA2", 1));
            Assert.True(MDWTVWALLC.MdwTvWallC_StopPlay(h, "VGA2", 1));
            Assert.Null(Playing("VGA2", 1));
            // A second stop on an area that is already stopped returns false.
            Assert.False(MDWTVWALLC.MdwTvWallC_StopPlay(h, "VGA2", 1));
            Assert.True(MDWTVWALLC.MdwTvWallC_CloseTvWall(h));
            // Once the wall is closed, starting playback on the same handle fails.
            Assert.False(MDWTVWALLC.MdwTvWallC_StartPlay(h, "VGA1", 0, "rtsp://x"));
            TVWallServer.TVWallServerEnd();
        }

        [Fact]
        public void Release()
        {
            TVWallServer.TVWallServerBegin();
            TVWallServer.TVWallServerEnd();
            Turn("");
            // After End, a Turn leaves nothing playing until Begin is called again.
            Assert.Null(Playing("VGA1", 0));
            TVWallServer.TVWallServerBegin();
            Turn("");
            Assert.NotNull(Playing("VGA1", 0));
        }
    }
}
