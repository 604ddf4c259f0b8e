/*
 * Small text helpers for form input, plus conversions of meeting parameters between their stored
 * and displayed forms.
 */
using System;

namespace SuperVComponents
{
    /// <summary>
    /// 输入处理
    /// </summary>
    public static class InputHandling
    {
        /// <summary>字节长度：ASCII 字符算 1，其他（如汉字）算 2</summary>
        public static int GetByteLength(string text)
        {
            int length = 0;
            // Counts UTF-16 chars, so "ab中" gives 1 + 1 + 2 = 4, and a surrogate pair counts as 4.
            foreach (char c in text) length += c < 128 ? 1 : 2;
            return length;
        }

        /// <summary>str 是否为数组中的某一项（区分大小写）</summary>
        public static bool StrInArray(string str, string[] array)
        {
            return Array.IndexOf(array, str) >= 0;
        }

        /// <summary>全角转半角</summary>
        public static string ToDBC(string text)
        {
            char[] c = text.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The ideographic space U+3000 becomes an ASCII space. Full-width U+FF01–U+FF5E
                // move down by 0xFEE0, so 'Ａ' (U+FF21) becomes 'A' (U+0041). All other chars are
                // kept.
                if (c[i] == '\u3000') c[i] = ' ';
                else if (c[i] > '\uFF00' && c[i] < '\uFF5F') c[i] = (char)(c[i] - 0xFEE0);
            }
            return new string(c);
        }
    }

    /// <summary>
    /// 会议参数：界面上的带宽（K，即 AdvancedAddMeeting 的合法值 56…2048）与存入 Bandwidth 的值相同，两向只作数字转换
    /// </summary>
    public static class MeetingParametersHandling
    {
        /// <summary>存储的带宽转为界面显示的带宽</summary>
        public static int GetPseudoNetband(string realNetband)
        {
            // Both directions parse the same number, so "512" gives 512; text that is not a number
            // throws FormatException.
            return int.Parse(realNetband);
        }

        /// <summary>界面选择的带宽转为存储的带宽</summary>
        public static int GetRealNetband(string pseudoNetband)
        {
            return int.Parse(pseudoNetband);
        }

        /// <summary>视频类型（Videocfg 1-4）的文本，即资源 Video1…Video4</summary>
        public static string GetVideoCFG(string videoCfg, string language)
        {
            return ResourceManager.GetString("Video" + videoCfg, language);
        }
    }
}
