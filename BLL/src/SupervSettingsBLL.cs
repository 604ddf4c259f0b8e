/*
 * Key/value site settings over SupervSettingsDAL, where each row has a KeyName and a string Value.
 * Getters look up a key with GetById and return its Value, parsing it to int or bool where the
 * setting is numeric. Update methods build a new SupervSettings holding only KeyName and Value and
 * pass it to update. The key string in each getter must match its updater exactly. Updaters accept
 * any string, so a value stored through one can make the matching int getter throw. Only
 * GetMaxVideoCount, GetAudioTCP and GetVideoTCP fall back to defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class SupervSettingsBLL
    {
        SupervSettingsDAL dal;

        public SupervSettingsBLL()
        {
            dal = new SupervSettingsDAL();
        }

        public void add(SupervSettings SupervSettings)
        {
            dal.add(SupervSettings);
        }

        public void update(SupervSettings SupervSettings)
        {
            dal.update(SupervSettings);
        }

        /// <summary>
        /// Settings are deleted by key name, the same string used as their id.
        /// </summary>
        public void delete(string keyName)
        {
            dal.delete(keyName);
        }

        public SupervSettings GetById(string keyName)
        {
            return dal.GetById(keyName);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 获取站点名称
        /// </summary>
        /// <returns></returns>
        public string GetSiteName()
        {
            // There is no default here: the value is returned exactly as stored.
            return this.dal.GetById("SiteName").Value;
        }

        /// <summary>
        /// 获取站点描述
        /// </summary>
        /// <returns></returns>
        public string GetSiteDescription()
        {
            return this.dal.GetById("SiteDescription").Value;
        }

        /// <summary>
        /// 获取Logo
        /// </summary>
        /// <returns></returns>
        public string GetLogo()
        {
            return this.dal.GetById("Logo").Value;
        }

        /// <summary>
        /// 获取上传文件的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxFileSize()
        {
            // int.Parse accepts surrounding spaces but throws a FormatException for text such as
            // "10MB" and an OverflowException beyond the Int32 range.
            return int.Parse(this.dal.GetById("MaxFileSize").Value);
        }

        /// <summary>
        /// 获取默认的语言
        /// </summary>
        /// <returns></returns>
        public string GetDefaultLanguage()
        {
            return this.dal.GetById("DefaultLanguage").Value;
        }

        /// <summary>
        /// 获取是否启动了测试会议室
        /// </summary>
        /// <returns></returns>
        public bool GetStartUseTestRoom()
        {
            // Because int.Parse accepts surrounding spaces, "1" or " 1 " gives true, any other
            // integer gives false, and non-numeric text throws.
            int picResult = int.Parse(this.dal.GetById("StartUseTestRoom").Value);
            if (picResult == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取测试会议室参加几人
        /// </summary>
        /// <returns></returns>
        public int GetTestroomAttendeeCount()
        {
            // Parsed the same way as MaxFileSize, with no range check.
            return int.Parse(this.dal.GetById("TestroomAttendeeCount").Value);
        }

        /// <summary>
        /// 获取测试会议持续时间（分）
        /// </summary>
        /// <returns></returns>
        public int GetTestroomeContinueTime()
        {
            // The key is spelled TestroomeContinueTime, the same spelling
            // UpdateTestroomeContinueTime writes.
            return int.Parse(this.dal.GetById("TestroomeContinueTime").Value);
        }

        /// <summary>
        /// 获取默认url
        /// </summary>
        /// <returns></returns>
        public string GetDefaultUrl()
        {
            // Trim drops whitespace saved around the value; the ToString after it returns the same
            // string.
            return this.dal.GetById("DefaultUrl").Value.Trim().ToString();
        }

        /// <summary>
        /// 获取穿越口
        /// </summary>
        /// <returns></returns>
        public string GetThroughPort()
        {
            // Trimmed the same way as DefaultUrl.
            return this.dal.GetById("ThroughPort").Value.Trim().ToString();
        }


        /// <summary>
        /// 获取网页安装版本
        /// </summary>
        /// <returns></returns>
        public string GetWebInstallVersion()
        {
            return this.dal.GetById("WebInstallVersion").Value.Trim().ToString();
        }

        /// <summary>
        /// 获取客户端版本
        /// </summary>
        /// <returns></returns>
        public string GetClientVersion()
        {
            return this.dal.GetById("ClientVersion").Value.Trim().ToString();
        }

        /// <summary>
        /// 获取服务器端版本
        /// </summary>
        /// <returns></returns>
        public string GetServerVersion()
        {
            return this.dal.GetById("ServerVersion").Value.Trim().ToString();
        }

        /// <summary>
        /// 双视频句柄是否使用
        /// </summary>
        /// <returns></returns>
        public bool GetUseTwoCard()
        {
            // This is an exact string comparison: only "1" gives true, so " 1" or "true" give
            // false, unlike the int-parsed flags that tolerate spaces.
            if (this.dal.GetById("TwoCard").Value == "1")
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取A服务器端IP
        /// </summary>
        /// <returns></returns>
        public string GetServerAIP()
        {
            // The IP is returned untrimmed and unchecked.
            return this.dal.GetById("ServerAIP").Value;
        }

        /// <summary>
        /// 获取B服务器端IP
        /// </summary>
        /// <returns></returns>
        public string GetServerBIP()
        {
            return this.dal.GetById("ServerBIP").Value;
        }

        /// <summary>
        /// 获取A服务器端Port
        /// </summary>
        /// <returns></returns>
        public string GetServerAPort()
        {
            // Ports are kept as strings; callers parse them if they need a number.
            return this.dal.GetById("ServerAPort").Value;
        }

        /// <summary>
        /// 获取B服务器端Port
        /// </summary>
        /// <returns></returns>
        public string GetServerBPort()
        {
            return this.dal.GetById("ServerBPort").Value;
        }

        /// <summary>
        /// 获取最大视频数量
        /// </summary>
        /// <returns></returns>
        public int GetMaxVideoCount()
        {
            int maxVideoCount;

            // A missing row falls through to the default of 9 below.
            SupervSettings maxVideoCountsettings = dal.GetById("MaxVideoCount");
            if (maxVideoCountsettings != null)
            {
                // Convert.ToInt32 turns a null Value into 0, which the next check maps to 9;
                // non-numeric text still throws.
                maxVideoCount = Convert.ToInt32(dal.GetById("MaxVideoCount").Value);

                // Values at or below zero become 9 and values above 25 become 25, so 0 gives 9, 12
                // stays 12 and 30 gives 25.
                if (maxVideoCount == 0 || maxVideoCount < 0)
                {
                    maxVideoCount = 9;
                }
                else
                {
                    if (maxVideoCount > 25)
                    {
                        maxVideoCount = 25;
                    }
                }
            }
            else
            {
                maxVideoCount = 9;
            }

            return maxVideoCount;
        }

        /// <summary>
        /// 获取音频连接方式
        /// </summary>
        /// <returns></returns>
        public int GetAudioTCP()
        {
            //数据库创建不成功，则使用TCP连接
            try
            {
                // Any exception here, whether from a missing row or a Value that is not a number,
                // returns 1.
                return int.Parse(dal.GetById("AudioTCP").Value);
            }
            catch 
            {
                return 1;
            }
        }

        /// <summary>
        /// 获取视频连接方式
        /// </summary>
        /// <returns></returns>
        public int GetVideoTCP()
        {
            try
            {
                // Same fallback as GetAudioTCP: any exception gives 1.
                return int.Parse(dal.GetById("VideoTCP").Value);
            }
            catch 
            {

                return 1;
            }
        }

        /// <summary>
        /// 获取是否启动了资源探测
        /// </summary>
        /// <returns></returns>
        public bool GetStartUseResourceDetect()
        {
            // Reads the key ResourceDetect, which UpdateStartUseResourceDetect writes, and parses
            // it the same way as StartUseTestRoom.
            int picResult = int.Parse(this.dal.GetById("ResourceDetect").Value);
            if (picResult == 1)
                return true;
            else
                return false;
        }

        public void UpdateUseTwoCard(string useTwoCardFlag)
        {
            // Only KeyName and Value are set on the new object; any other property keeps whatever
            // the constructor gave it when handed to update.
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "TwoCard";
            // Stored as given; GetUseTwoCard treats only "1" as enabled.
            supervSettings.Value = useTwoCardFlag;

            this.dal.update(supervSettings);
        }

        public void UpdateServerAIP(string serverAIP)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ServerAIP";
            // The IP text is written unchecked, and GetServerAIP returns it as is.
            supervSettings.Value = serverAIP;

            this.dal.update(supervSettings);
        }

        public void UpdateServerBIP(string serverBIP)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ServerBIP";
            supervSettings.Value = serverBIP;

            this.dal.update(supervSettings);
        }

        public void UpdateServerAPort(string serverAPort)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ServerAPort";
            supervSettings.Value = serverAPort;

            this.dal.update(supervSettings);
        }

        public void UpdateServerBPort(string serverBPort)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ServerBPort";
            supervSettings.Value = serverBPort;

            this.dal.update(supervSettings);
        }

        public void UpdateServerVersion(string serverVersion)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ServerVersion";
            // GetServerVersion reads this back with surrounding whitespace trimmed.
            supervSettings.Value = serverVersion;

            this.dal.update(supervSettings);
        }

        public void UpdateSiteName(string siteName)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "SiteName";
            supervSettings.Value = siteName;

            this.dal.update(supervSettings);
        }

        public void UpdateMaxVideoCount(string maxVideoCount)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "MaxVideoCount";
            // There is no clamping on write; GetMaxVideoCount applies the 9 and 25 bounds when
            // reading.
            supervSettings.Value = maxVideoCount;

            this.dal.update(supervSettings);
        }

        public void UpdateDefaultUrl(string defaultUrl)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "DefaultUrl";
            // GetDefaultUrl trims what is stored here, so spaces around the URL are dropped only
            // when reading.
            supervSettings.Value = defaultUrl;

            this.dal.update(supervSettings);
        }

        public void UpdateWebInstallVersion(string webInstallVersion)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "WebInstallVersion";
            supervSettings.Value = webInstallVersion;

            this.dal.update(supervSettings);
        }

        public void UpdateClientVersion(string clientVersion)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ClientVersion";
            supervSettings.Value = clientVersion;

            this.dal.update(supervSettings);
        }

        public void UpdateThroughPort(string throughPort)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ThroughPort";
            supervSettings.Value = throughPort;

            this.dal.update(supervSettings);
        }

        public void UpdateLogo(string logo)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "Logo";
            supervSettings.Value = logo;

            this.dal.update(supervSettings);
        }

        public void UpdateMaxFileSize(string maxFileSize)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "MaxFileSize";
            // A non-numeric string saved here makes GetMaxFileSize throw on the next read.
            supervSettings.Value = maxFileSize;

            this.dal.update(supervSettings);
        }

        public void UpdateDefaultLanguage(string defaultLanguage)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "DefaultLanguage";
            supervSettings.Value = defaultLanguage;

            this.dal.update(supervSettings);
        }

        public void UpdateStartUseTestRoom(string flag)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "StartUseTestRoom";
            // GetStartUseTestRoom reads this back with int.Parse, so "1" means on and non-numeric
            // text makes it throw.
            supervSettings.Value = flag;

            this.dal.update(supervSettings);
        }

        public void UpdateTestroomAttendeeCount(string attendeeCount)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "TestroomAttendeeCount";
            // Read back with int.Parse, so this must be an integer string or
            // GetTestroomAttendeeCount throws.
            supervSettings.Value = attendeeCount;

            this.dal.update(supervSettings);
        }

        public void UpdateTestroomeContinueTime(string continueTime)

        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "TestroomeContinueTime";
            // The key is spelled exactly as the getter reads it, TestroomeContinueTime.
            supervSettings.Value = continueTime;

            this.dal.update(supervSettings);
        }

        public void UpdateSiteDescription(string siteDescription)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "SiteDescription";
            supervSettings.Value = siteDescription;

            this.dal.update(supervSettings);
        }

        public void UpdateStartUseResourceDetect(string flag)
        {
            SupervSettings supervSettings = new SupervSettings();

            supervSettings.KeyName = "ResourceDetect";
            // Written under ResourceDetect, the key GetStartUseResourceDetect reads.
            supervSettings.Value = flag;

            this.dal.update(supervSettings);
        }

    }
}
