/*
 * Exposes four SOAP web methods that read or change server settings for a remote client, returning
 * XML strings or integer status codes. Each method first calls CheckSoapheader on the shared
 * soapHeader field, which the framework fills from the request because of the SoapHeader
 * attributes. A failed check returns an empty string or 0 before any business object is created.
 * The readers build a new XmlDocument with one root element and flat child elements and return its
 * OuterXml. Displayed wording comes from ResourceManager.GetString, keyed by the caller's language
 * argument.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using BLL;
using System.IO;
using System.Xml;
using Model;
using System.Text;
using SuperVComponents;
using System.Net;

namespace QuariVia.WebServices
{
    [WebService(Namespace = "http://services.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ConfigurationService : System.Web.Services.WebService
    {
        /// <summary>
        /// Must stay public, and its name must match the string in every SoapHeader attribute,
        /// because the framework binds the incoming header to this member by that name. It starts
        /// as an instance rather than null.
        /// </summary>
        public SuperVSoapheader soapHeader = new SuperVSoapheader();
        /// <summary>
        /// GetReplayConfig 获得服务器回放配置信息
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader",Direction= SoapHeaderDirection.In)]
        public string GetReplayConfig()
        {
            // A rejected header gives the same empty string as missing settings, so a caller
            // cannot tell the two apart from the result alone.
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            string Retdate;
            SysSettingBLL settingBLL = new SysSettingBLL();
            TSysSetting settingModel = new TSysSetting();
            // The instance created just above is replaced by this result, so only GetVodSettings'
            // return value matters. A null result yields an empty string instead of XML.
            settingModel = settingBLL.GetVodSettings();
            if (settingModel != null)
            {
                //xml内容
                XmlDocument xmldoc = new XmlDocument();
                XmlNode root = xmldoc.CreateElement("ReplayConfiguration");
                xmldoc.AppendChild(root);
                XmlNode ServerIP = xmldoc.CreateElement("ReplayServerIP");
                // Trim drops surrounding whitespace before the value is stored. CreateTextNode
                // escapes characters such as & and < when the document is serialized.
                ServerIP.AppendChild(xmldoc.CreateTextNode(settingModel.Vodip.ToString().Trim()));
                root.AppendChild(ServerIP);
                XmlNode Path = xmldoc.CreateElement("Path");
                Path.AppendChild(xmldoc.CreateTextNode(settingModel.VodPath.ToString().Trim()));
                root.AppendChild(Path);

                Retdate = xmldoc.OuterXml.ToString();
            }
            else
            {
                Retdate = string.Empty;
            }
            return Retdate;
        }

        /// <summary>
        /// SetReplayServer 设置回放服务器
        ///  0 为失败
        ///  1 为成功
        /// </summary>
        /// <param name="serverIp">服务器IP</param>
        /// <param name="replayPath">服务器回放路径</param> 
        [WebMethod]
        [SoapHeader("soapHeader",Direction= SoapHeaderDirection.In)]
        public int SetReplayServer(string serverIp,string replayPath)
        {
            // Callers receive 0 both for a rejected header and for a failed update, so 0 alone
            // does not say which happened.
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            try
            {
                SysSettingBLL settingBLL = new SysSettingBLL();
                // The arguments are passed on unchanged, without checks here. A result of 1 only
                // means this call returned without throwing.
                settingBLL.SetReplayServer(serverIp, replayPath);
                return 1;
            }
            catch
            {
                
                // Any exception from the business layer is swallowed and reduced to 0, so its
                // details do not reach the client.
                return 0;
            }
        }

        /// <summary>
        /// GetLicenseInfo 获得许可信息
        /// xml格式
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader",Direction= SoapHeaderDirection.In)]
        public string GetLicenseInfo(string language)
        {
            // Every element below is always written when the header passes. Only its text varies
            // with the license checks and the language.
            if (!soapHeader.CheckSoapheader())
			{
                return string.Empty;
			}
            string Retdate;
            FunctionListBLL functionBLL = new FunctionListBLL();
            FunctionList functionasc = new FunctionList();
            XmlDocument xmldoc = new XmlDocument();
            XmlNode root = xmldoc.CreateElement("LicenseInfo");
            xmldoc.AppendChild(root);
            //总路数
            XmlNode Licenset = xmldoc.CreateElement("LicenseCount");
            // The raw number from CheckFunctionLICENSE is written as text, with no localized
            // suffix.
            Licenset.AppendChild(xmldoc.CreateTextNode(functionBLL.CheckFunctionLICENSE().ToString()));
            root.AppendChild(Licenset);
            // H323
            XmlNode H323t = xmldoc.CreateElement("H323");
            // This is a count-style feature. Zero shows the NoUse text, and any other value shows
            // the number followed by the Way text, for example 4 becomes "4" plus that text. The
            // check is called a second time to build the text.
            if (functionBLL.CheckFunctionH323() == 0)
            {
                H323t.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse", language)));
            }
            else
            {
                H323t.AppendChild(xmldoc.CreateTextNode(functionBLL.CheckFunctionH323().ToString().ToString() + ResourceManager.GetString("Way", language)));
            }
            root.AppendChild(H323t);
            //IM
            XmlNode IMt = xmldoc.CreateElement("IM");
            // Uses the same count rule as H323: zero means unused, and otherwise the count is
            // written with the Way suffix.
            if (functionBLL.CheckFunctionIM() == 0)
            {
                IMt.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse",language)));
            }
            else
            {
                IMt.AppendChild(xmldoc.CreateTextNode(functionBLL.CheckFunctionIM().ToString().ToString() +ResourceManager.GetString("Way",language)));
            }
            root.AppendChild(IMt);
            //集群
            XmlNode FunctionClusterServert = xmldoc.CreateElement("ClusterServer");
            // This is an on/off feature. Only a result of exactly 1 shows StartUsing, and any
            // other value, including 0 or 2, shows NoUse. Count-style features instead treat any
            // nonzero value as in use.
            if (functionBLL.CheckFunctionClusterServer() == 1)
            {
                FunctionClusterServert.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("StartUsing",language)));
            }
            else
            {
                FunctionClusterServert.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse",language)));
            }
            root.AppendChild(FunctionClusterServert);
            // 录像上传
            XmlNode FunctionRECUploadt = xmldoc.CreateElement("RecordUpload");
            // On/off rule: only 1 means enabled.
            if (functionBLL.CheckFunctionRECUpload() == 1)
            {
                FunctionRECUploadt.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("StartUsing",language)));
            }
            else
            {
                FunctionRECUploadt.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse",language)));
            }
            root.AppendChild(FunctionRECUploadt);
            // 双屏
            XmlNode FunctionDoubleScreent = xmldoc.CreateElement("DoubleScreen");
            // On/off rule: only 1 means enabled.
            if (functionBLL.CheckFunctionDoubleScreen() == 1)
            {
                FunctionDoubleScreent.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("StartUsing",language)));
            }
            else
            {
                FunctionDoubleScreent.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse",language)));
            }
            root.AppendChild(FunctionDoubleScreent);

            //复合码流
            XmlNode FunctionMultiplexVideot = xmldoc.CreateElement("MultiplexVideo");
            // Count-style again. MultiplexVideo reports a number of ways, not just on or off.
            if (functionBLL.CheckFunctionMultiplexVideo() == 0)
            {
                FunctionMultiplexVideot.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse",language)));
            }
            else
            {
                FunctionMultiplexVideot.AppendChild(xmldoc.CreateTextNode(functionBLL.CheckFunctionMultiplexVideo().ToString().ToString() + ResourceManager.GetString("Way",language)));
            }
            root.AppendChild(FunctionMultiplexVideot);
            //会议桥
            XmlNode FunctionMeetingBridget = xmldoc.CreateElement("MeetingBridge");
            // On/off rule: only 1 means enabled.
            if (functionBLL.CheckFunctionMeetingBridge() == 1)
            {
                FunctionMeetingBridget.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("StartUsing", language)));
            }
            else
            {
                FunctionMeetingBridget.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("NoUse", language)));
            }
            root.AppendChild(FunctionMeetingBridget);
         
            //  xml 格式
            Retdate = xmldoc.OuterXml.ToString();
            // Like the replay XML, the returned string has no declaration and only the LicenseInfo
            // element tree.
            return Retdate;
        }

        /// <summary>
        /// GetServerInfo 获得服务器信息
        /// xml格式
        /// </summary>
        [WebMethod]
        [SoapHeader("soapHeader",Direction= SoapHeaderDirection.In)]
        public string GetServerInfo(string language)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            string Retdate;
            NodesettingBLL NodesettingBLL = new NodesettingBLL();
            Nodesetting NodesettingModel = new Nodesetting();
            // The instance created just above is replaced by the stored server setting, which
            // supplies the name and level read below.
            NodesettingModel = NodesettingBLL.GetServerSetting(); 
            //xml内容
            XmlDocument xmldoc = new XmlDocument();
            XmlNode root =xmldoc.CreateElement("ServerInfo");
            xmldoc.AppendChild(root);
            //  本服务器
            XmlNode SerName = xmldoc.CreateElement("ServerName");
            SerName.AppendChild(xmldoc.CreateTextNode(NodesettingModel.Nodename));
            root.AppendChild(SerName);
            //  服务器运行类型
            XmlNode SerLev = xmldoc.CreateElement("ServerLever");
            // Nodelevel is compared as a string. "0" maps to OptIndependence, "1" to OptMain, and
            // "2" or "3" to OptLacquer. Any other value leaves ServerLever as an empty element,
            // which is still appended below.
            if (NodesettingModel.Nodelevel == "0")
            {
                SerLev.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("OptIndependence", language)));
            }
            else if (NodesettingModel.Nodelevel == "1")
            {
                SerLev.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("OptMain", language)));
            }
            else if (NodesettingModel.Nodelevel == "2" || NodesettingModel.Nodelevel == "3")
            {
                SerLev.AppendChild(xmldoc.CreateTextNode(ResourceManager.GetString("OptLacquer", language)));
            }
            //    0  独立服务器
            //    1  主服务器
            //    2,3从服务器
            root.AppendChild(SerLev);
            XmlNode hostV = xmldoc.CreateElement("ServerVersion");
            SupervSettingsBLL hostVModel = new SupervSettingsBLL();
            // The version text comes straight from SupervSettingsBLL and is not localized.
            hostV.AppendChild(xmldoc.CreateTextNode(hostVModel.GetServerVersion()));
            root.AppendChild(hostV);
            XmlNode xmlserverIP = xmldoc.CreateElement("ServerIP");
            // Resolves this machine's own host name through DNS and takes every address listed for
            // it. The order of the list decides which addresses are shown.
            System.Net.IPAddress[] ip = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
            if (ip.Length > 1)
            {
                xmlserverIP.AppendChild(xmldoc.CreateTextNode(ip[0].ToString() + "," + ip[1].ToString()));
            }
            else
            {
                // With exactly one address, it is written alone with no comma.
                xmlserverIP.AppendChild(xmldoc.CreateTextNode(ip[0].ToString()));
            }
            root.AppendChild(xmlserverIP);
            Retdate = xmldoc.OuterXml.ToString();
            return Retdate;
        }
    }
}
