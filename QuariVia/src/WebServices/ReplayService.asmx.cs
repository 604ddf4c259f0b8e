/*
 * Exposes recorded meeting programs to SOAP clients. Each web method first calls CheckSoapheader
 * on the header bound to soapHeader and, on failure, returns an empty string or 0 instead of data.
 * Listings and single-program lookups read from ProgramBLL and are built by hand into XML strings.
 * GetRecordFiles and GetProgramInfo both call GetVodNavigateUrl to give each recording a playback
 * address. That address depends on the default site URL and the VOD host setting.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.IO;
using System.Data;
using System.Text;
using System.Xml;
using BLL;
using Model;
using System.Collections;

namespace QuariVia.WebServices
{
    [WebService(Namespace = "http://conference.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class ReplayService : System.Web.Services.WebService
    {
        /// <summary>
        /// Named by each method's SoapHeader attribute, so ASP.NET binds the incoming SOAP header
        /// to this field before the method body runs.
        /// </summary>
        public SuperVSoapheader soapHeader = new SuperVSoapheader();

        #region 获取可供点播的会议列表

        /// <summary>
        ///  获取可供点播的会议列表
        /// </summary>
        /// <returns>可供点播的会议列表(xml格式)</returns>
        [WebMethod]
        [SoapHeader("soapHeader")]
        public string GetMeetingsForReplay()
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                ProgramBLL programBLL = new ProgramBLL();
                DataSet ds = new DataSet("MeetingsList");
                ds = programBLL.GetProgramMeetingsList(0, string.Empty, string.Empty);
                StringBuilder strXml = new StringBuilder();
                StringWriter writer = new StringWriter(strXml);
                // IgnoreSchema writes only the data rows, without an inline XSD, so the caller
                // gets plain XML built from the returned DataSet's tables.
                ds.WriteXml(writer, XmlWriteMode.IgnoreSchema);
                return strXml.ToString();
            }           
        }

        #endregion

        #region 获取录像文件列表

        /// <summary>
        /// 获取录像文件列表
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="userName"></param>
        /// <returns>录像文件列表(xml格式)</returns>
        [WebMethod]
        [SoapHeader("soapHeader")]
        public string GetRecordFiles(int roomId, string userName)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string singleFileList;
                XmlDocument xmlDoc = new XmlDocument();
                // The RecordFilesList root is created even when no programs match. An empty result
                // is therefore a single empty element, unlike the empty string returned for a
                // failed header check.
                XmlNode fileListNode = xmlDoc.CreateElement("RecordFilesList");
                xmlDoc.AppendChild(fileListNode);

                //取得录像文件列表
                ProgramBLL programBLL = new ProgramBLL();
                IList programList = programBLL.GetProgramList(roomId, userName);
                // Each list item is cast to Program and becomes one RecordFile with ProgramId,
                // UserName, StartTime, FileLength, Note and Url children. CreateTextNode lets the
                // DOM escape characters such as < and & in the values.
                foreach (Program program in programList)
                {
                    XmlNode singleFileNode = xmlDoc.CreateElement("RecordFile");
                    fileListNode.AppendChild(singleFileNode);

                    XmlNode programIdNode = xmlDoc.CreateElement("ProgramId");
                    programIdNode.AppendChild(xmlDoc.CreateTextNode(program.Id.ToString()));
                    singleFileNode.AppendChild(programIdNode);

                    XmlNode userNameNode = xmlDoc.CreateElement("UserName");
                    userNameNode.AppendChild(xmlDoc.CreateTextNode(program.UserName));
                    singleFileNode.AppendChild(userNameNode);

                    XmlNode startTimeNode = xmlDoc.CreateElement("StartTime");
                    startTimeNode.AppendChild(xmlDoc.CreateTextNode(program.StartTime.ToString()));
                    singleFileNode.AppendChild(startTimeNode);

                    XmlNode fileLengthNode = xmlDoc.CreateElement("FileLength");
                    fileLengthNode.AppendChild(xmlDoc.CreateTextNode(program.FileLength));
                    singleFileNode.AppendChild(fileLengthNode);

                    XmlNode noteNode = xmlDoc.CreateElement("Note");
                    noteNode.AppendChild(xmlDoc.CreateTextNode(program.Description));
                    singleFileNode.AppendChild(noteNode);

                    XmlNode urlNode = xmlDoc.CreateElement("Url");
                    urlNode.AppendChild(xmlDoc.CreateTextNode(GetVodNavigateUrl(program.Meetingid.ToString(), program.UserName, program.FileName, program.Type)));
                    singleFileNode.AppendChild(urlNode);
                }

                // OuterXml carries no XML declaration, since none was added to the document.
                singleFileList = xmlDoc.OuterXml.ToString();
                return singleFileList;
            }            
        }

        #endregion

        #region 取得录像文件数量

        /// <summary>
        /// 计算录像文件数量
        /// </summary>
        /// <param name="roomId"></param>
        /// <returns>录像文件数量</returns>
        [WebMethod]
        [SoapHeader("soapHeader")]
        public int GetRecordFilesCount(int roomId)
        {
            // A failed header check returns 0, the same value as a room with no recordings.
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                ProgramBLL programBLL = new ProgramBLL();
                return programBLL.GetFileQuantity(roomId);
            }          
        }

        #endregion

        #region 返回单个录像文件的xml信息

        /// <summary>
        /// 获取单个录像文件详细信息
        /// </summary>
        /// <param name="programId">录像文件Id</param>
        /// <returns>录像文件详细信息(xml格式)</returns>
        [WebMethod]
        [SoapHeader("soapHeader")]
        public string GetProgramInfo(int programId)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return string.Empty;
            }
            else
            {
                string xmlResult;
                ProgramBLL programBLL = new ProgramBLL();
                Program program = new Program();                
                // GetById takes the ID as a string. A null result yields an empty string, the same
                // as a failed header check.
                program = programBLL.GetById(programId.ToString());
                if (program != null)
                {
                    // Has the same children as a RecordFile in GetRecordFiles except ProgramId,
                    // under a Program root.
                    XmlDocument xmlDoc = new XmlDocument();
                    XmlNode programNode = xmlDoc.CreateElement("Program");
                    xmlDoc.AppendChild(programNode);                    

                    XmlNode userNameNode = xmlDoc.CreateElement("UserName");
                    userNameNode.AppendChild(xmlDoc.CreateTextNode(program.UserName));
                    programNode.AppendChild(userNameNode);

                    XmlNode startTimeNode = xmlDoc.CreateElement("StartTime");
                    startTimeNode.AppendChild(xmlDoc.CreateTextNode(program.StartTime.ToString()));
                    programNode.AppendChild(startTimeNode);

                    XmlNode fileLengthNode = xmlDoc.CreateElement("FileLength");
                    fileLengthNode.AppendChild(xmlDoc.CreateTextNode(program.FileLength));
                    programNode.AppendChild(fileLengthNode);

                    XmlNode noteNode = xmlDoc.CreateElement("Note");
                    noteNode.AppendChild(xmlDoc.CreateTextNode(program.Description));
                    programNode.AppendChild(noteNode);

                    XmlNode urlNode = xmlDoc.CreateElement("Url");
                    urlNode.AppendChild(xmlDoc.CreateTextNode(GetVodNavigateUrl(program.Meetingid.ToString(), program.UserName, program.FileName, program.Type)));
                    programNode.AppendChild(urlNode);

                    xmlResult = xmlDoc.OuterXml.ToString();
                }
                else
                {
                    xmlResult = string.Empty;
                }
                return xmlResult;
            }            
        }

        #endregion

        #region 修改录像主题

        /// <summary>
        /// 修改录像主题
        /// </summary>
        /// <param name="programId"></param>
        /// <param name="programNote"></param>
        [WebMethod]
        [SoapHeader("soapHeader")]
        public int UpdateNote(int programId, string programNote)
        {
            if (!soapHeader.CheckSoapheader())
            {
                return 0;
            }
            else
            {
                // Returns 1 when UpdateProgramDescription completes. It returns 0 on a failed
                // header check or on any exception, so callers cannot tell those failures apart.
                try
                {
                    ProgramBLL programBLL = new ProgramBLL();
                    programBLL.UpdateProgramDescription(programNote, programId);
                    return 1;
                }
                catch
                {
                    return 0;
                }
            }            
        }

        #endregion

        #region 构造播放地址

        public string GetVodNavigateUrl(string meetingId, string userName, string fileName, string type)
        {
            string navigateUrl;            
            string vodip;
            SysSettingBLL sysSettingBLL = new SysSettingBLL();
            SupervSettingsBLL torleTroSettingsBLL = new SupervSettingsBLL();   
            //访问流媒体服务器IP地址
            vodip = torleTroSettingsBLL.GetDefaultUrl();
            if (vodip.Substring(vodip.Length - 1, 1) != "/")
            {
                vodip = vodip + "/";
            }

            // A null or empty Vodip sends every type, non-AVI ones included, to the UploadFiles
            // path. GetVodSettings is called again for each check and for the value.
            if (sysSettingBLL.GetVodSettings().Vodip != null && sysSettingBLL.GetVodSettings().Vodip != "")
            {
                string ip = sysSettingBLL.GetVodSettings().Vodip.Trim().ToString();
                if (type == "AVI")
                {
                    navigateUrl = vodip + "UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
                }
                else
                {
                    navigateUrl = "mms://" + ip + "/" + fileName;
                }
            }
            else
            {
                navigateUrl = vodip + "UploadFiles/" + meetingId + "/" + userName + "/" + fileName;
            }
            return navigateUrl;
        }

        #endregion
    }
}
