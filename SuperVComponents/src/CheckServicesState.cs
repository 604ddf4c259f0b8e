/*
 * Reports whether a TCP endpoint accepts connections, whether a named service or process is
 * running, and a display name for the operating system. CommonConstant.ServiceManagerState
 * supplies the 0 and 1 codes that GetServicesState returns.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.ServiceProcess;

namespace SuperVComponents
{
    public class CommonConstant
    {
        /// <summary>服务状态（GetServicesState 的返回值；其他值表示未安装）</summary>
        public enum ServiceManagerState { Stopped = 0, Started = 1 }
    }

    /// <summary>
    /// 检查会议服务与 MCU 端口的状态
    /// </summary>
    public class CheckServicesState
    {
        /// <summary>MCU 端口能否连通（TCP 连接，3 秒超时）</summary>
        public bool CheckMcuServicesEnabled(string ip, int port)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    // Wait(3000) returns false on timeout; connect errors, including refused
                    // connections surfacing as AggregateException, fall into the catch and give
                    // false.
                    return client.ConnectAsync(ip, port).Wait(3000) && client.Connected;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 服务状态：Windows 上查服务（未安装返回 -1），其他系统查同名（去掉空格）进程
        /// </summary>
        public int GetServicesState(string servicesName)
        {
            // Off Windows NT, spaces are removed before the process lookup, so "a b" matches
            // process "ab"; this path never returns -1.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return Process.GetProcessesByName(servicesName.Replace(" ", "")).Length > 0 ? (int)CommonConstant.ServiceManagerState.Started : (int)CommonConstant.ServiceManagerState.Stopped;
            try
            {
                using (ServiceController service = new ServiceController(servicesName))
                    return service.Status == ServiceControllerStatus.Running ? (int)CommonConstant.ServiceManagerState.Started : (int)CommonConstant.ServiceManagerState.Stopped;
            }
            catch (InvalidOperationException)
            {
                // ServiceController throws InvalidOperationException when the named service does
                // not exist; -1 marks it as not installed.
                return -1;
            }
        }
    }

    public class GetSystemInfo
    {
        /// <summary>操作系统名称，如 "Windows XP"</summary>
        public string GetOperationSystemInName()
        {
            OperatingSystem os = Environment.OSVersion;
            // Only NT 5.1 is renamed; every other version returns the runtime's VersionString.
            return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1 ? "Windows XP" : os.VersionString;
        }
    }
}
