/*
 * Looks up localized text by key. Each language's key=value table is read once from an embedded
 * resource and kept in a shared, locked cache. The en-us table is the fallback both for an unknown
 * language and for keys that a language lacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperVComponents
{
    /// <summary>
    /// 多语言文本：每种语言一个嵌入的 Languages/&lt;lang&gt;.txt（key=value），首次使用时载入并缓存
    /// </summary>
    public static class ResourceManager
    {
        private static readonly Dictionary<string, Dictionary<string, string>> cache = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 取 key 在 language 中的文本；未知语言用 en-us；该语言缺的 key 用 en-us 文本，都缺则返回 key 本身（调用方拼接、ToString()，不能为 null）
        /// </summary>
        public static string GetString(string key, string language)
        {
            string value;
            // Example: ("Hours", "ZH-CN") looks in zh-cn, then in en-us, and if neither has the
            // key it returns "Hours" itself. A null language becomes "", whose resource is not
            // found, so en-us is used.
            return Load((language ?? "").ToLower()).TryGetValue(key, out value) || Load("en-us").TryGetValue(key, out value) ? value : key;
        }

        private static Dictionary<string, string> Load(string language)
        {
            lock (cache)
            {
                Dictionary<string, string> texts;
                if (cache.TryGetValue(language, out texts)) return texts;
                Stream stream = typeof(ResourceManager).Assembly.GetManifestResourceStream("SuperVComponents.Languages." + language + ".txt");
                // Another language with no resource gets the en-us table but is not cached under
                // its own name, so the resource is searched for again on each call; a missing
                // en-us gives an empty table.
                if (stream == null) return language == "en-us" ? new Dictionary<string, string>() : Load("en-us");
                texts = new Dictionary<string, string>();
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int pos = line.IndexOf('=');
                        // Lines starting with # and lines with no '=' after the first character
                        // are skipped; the value keeps its spaces, and a literal \n becomes a line
                        // break.
                        if (line.StartsWith("#") || pos < 1) continue;
                        texts[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Replace("\\n", "\n");
                    }
                }
                cache[language] = texts;
                return texts;
            }
        }
    }
}
