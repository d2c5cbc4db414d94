using System;
namespace HCService
{
    public class TVWallServer
    {
        /// <summary>
        /// Shared by all callers; opened by the first TVWallServerVideoTurn and kept until TVWallServerEnd.
        /// </summary>
        public static int htvwall;

        /// <summary>
        /// 电视墙服务器上墙，创建监控通道，并启动监控视频流
        /// </summary>
        /// <param name="TVWallCardOut">显卡输出</param>
        /// <param name="ServerIP">视频监控服务器地址</param>
        /// <param name="DVRIP">监控设备ip</param>
        /// <param name="DVRPort">监控端口</param>
        /// <param name="DVRVideoIn">设备视频通道号</param>
        /// <param name="DVRLoginUser">视频设备登入设备用户名</param>
        /// <param name="DVRLoginPswd">视频设备登入设备密码</param>
        public static void TVWallServerVideoTurn(string TVWallCardOut, string ServerIP, string TVWallServerIP, uint TVWallServerPort, string DVRIP, int DVRPort, int DVRVideoIn, string DVRLoginUser, string DVRLoginPswd)
        {
            if (htvwall == 0)
                MDWTVWALLC.MdwTvWallC_OpenTvWall(TVWallServerIP, TVWallServerPort, ref htvwall);
            string url = string.Empty;
            // A null or empty ServerIP gives the direct address. Otherwise the stream is relayed
            // through that server on port 554, with the device fields moved into the path.
            if (ServerIP != null && ServerIP != string.Empty)
                url = "rtsp://" + ServerIP + ":554/" + DVRIP.Trim() + ":" + DVRPort + ":[HIK-DS8000HC]:" + DVRVideoIn.ToString() + ":0:" + DVRLoginUser.Trim() + ":" + DVRLoginPswd.Trim() + "/av_stream";
            else
                url = "rtsp://" + DVRIP.Trim() + ":" + DVRPort + ":[HIK-DS8000HC]:" + DVRVideoIn.ToString() + ":0:" + DVRLoginUser.Trim() + ":" + DVRLoginPswd.Trim() + "/av_stream";            
            // Plays into area 0 of the chosen output.
            MDWTVWALLC.MdwTvWallC_StartPlay(htvwall, TVWallCardOut.Trim(), 0, url);
        }

        /// <summary>
        /// 初始化电视墙服务器
        /// </summary>
        public static void TVWallServerBegin()
        {
            MDWTVWALLC.MdwTvWallC_Initialize();
        }

        /// <summary>
        /// 释放电视墙服务器资源
        /// </summary>
        public static void TVWallServerEnd()
        {
            MDWTVWALLC.MdwTvWallC_Finalize();
            htvwall = 0;
        }
    
    }
}
