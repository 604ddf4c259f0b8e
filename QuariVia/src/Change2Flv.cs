/*
 * Converts a video file to FLV by running an external encoder, ffmpeg or mencoder, whose locations
 * and ffmpeg output size come from appSettings. Each method maps the tool's virtual path to a disk
 * path and gives up if the tool or the source file is missing. It then forces the output extension
 * to .flv, builds a quoted argument line with quotes stripped from both paths, and blocks until
 * the encoder exits. Both methods return an empty string on every path, so the return value never
 * signals success.
 */
using System;
using System.Web;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Diagnostics;

namespace QuariVia
{
    public class Change2Flv
    {
        /// <summary>
        /// Static initializers read the settings once, when the class is first used; a missing key
        /// leaves the field null.
        /// </summary>
        public static string ffmpegtool = ConfigurationManager.AppSettings["ffmpeg"];
        public static string mencodertool = ConfigurationManager.AppSettings["mencoder"];
        /// <summary>
        /// Width and height are joined as WxH for ffmpeg's -s option, e.g. 320 and 240 give "-s
        /// 320x240"; mencoder does not use them.
        /// </summary>
        public static string widthOfFile = ConfigurationManager.AppSettings["widthSize"];
        public static string heightOfFile = ConfigurationManager.AppSettings["heightSize"];

        /// <summary>
        /// Ffmpeg转码为FLV格式
        /// </summary>
        /// <param name="fileName">原格式文件完整路径</param>
        /// <param name="playFile">输出文件路径，扩展名改为.flv</param>
        /// <returns>空字符串</returns>
        public string ChangeFilePhy(string fileName, string playFile)
        {
            // HttpContext.Current is null outside a request, so this works only while serving one.
            string ffmpegPath = HttpContext.Current.Server.MapPath(ffmpegtool);

            if (!System.IO.File.Exists(ffmpegPath) || !System.IO.File.Exists(fileName))
                return "";

            // Example: "clip.avi" becomes "clip.flv"; a name with no extension gets ".flv"
            // appended.
            string filePath = Path.ChangeExtension(playFile, ".flv");

            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = ffmpegPath;
                p.StartInfo.Arguments = (" -i \"" + StripQuotes(fileName) + "\" -ab 56 -ar 22050 -qscale 6 -r 15 -s " + widthOfFile
                    + "x" + heightOfFile + " \"" + StripQuotes(filePath) + "\"");
                //参数：i为源文件，r 为帧数，ab 音频码率，ar 音频采样率， s 设置视频显示分辨率
                //qscale 设置视频质量0-31，数值越小质量越好
                p.Start();
                // Blocks the request thread until encoding ends, so on a normal return the encoder
                // has finished writing the output.
                p.WaitForExit();
                p.Close();
                p.Dispose();
            }
            catch
            {
                // An exception while starting or waiting is swallowed and gives the same empty
                // result as success.
                return "";
            }
            return "";
        }

        /// <summary>
        /// Mencoder转码为FLV格式
        /// </summary>
        /// <param name="vFileName">原格式文件完整路径</param>
        /// <param name="playFile">输出文件路径，扩展名改为.flv</param>
        /// <returns>空字符串</returns>
        public string MChangeFilePhy(string vFileName, string playFile)
        {
            string mencoderPath = HttpContext.Current.Server.MapPath(mencodertool);

            if (!System.IO.File.Exists(mencoderPath) || !System.IO.File.Exists(vFileName))
                return "";

            string filePath = Path.ChangeExtension(playFile, ".flv");

            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = mencoderPath;
                // Only the two paths vary here; output size comes from the scale filter, not from
                // widthSize or heightSize.
                p.StartInfo.Arguments = (" \"" + StripQuotes(vFileName) + "\" -o \"" + StripQuotes(filePath) + "\"" +
                " -of lavf -ofps 12 -oac mp3lame -lameopts abr:br=32 -ovc lavc -lavcopts vcodec=flv:vbitrate=256" +
                ":mbd=1:trell:v4mv:last_pred=3:dia=-1:cmp=0:vb_strategy=0:o=mpv_flags=+mv0+cbp_rd -vf scale=320:-3 -srate 22050");
                p.Start();
                p.WaitForExit();
                p.Close();
                p.Dispose();
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 去掉路径中的引号，避免拼接出额外的命令行参数
        /// </summary>
        private static string StripQuotes(string value)
        {
            // Example: a"b.avi becomes ab.avi; null is passed through as null.
            return value == null ? null : value.Replace("\"", string.Empty);
        }
    }

}
