/*
 * Resolves a product key to an install path by reading a search rule from an XML file beside the
 * executable and scanning the machine-wide Uninstall registry entries. GetSoftPath first checks a
 * static cache shared by all instances. On a miss it loads the rule for the key, passes its four
 * values to SearchSoft and caches the result. SearchSoft returns the first matching entry's value
 * plus a suffix, and "NotFound" marks every failure.
 */
using System;
using System.Xml;
using System.IO;
using MainClass.FileSystem;
using System.Windows.Forms;

namespace StartApp
{
    public class SoftPath
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private readonly string XMLPath = Application.StartupPath + "\\SearchPathConfig.xml";


        /// <summary>
        /// 缓存搜索记录
        /// </summary>
        private static System.Collections.ArrayList SoftList = null;

        /// <summary>
        /// 通过注册表查找，实际执行方法
        /// </summary>
        /// <param name="SearchValueString">路径值</param>
        /// <param name="IdentityString">标识</param>
        /// <param name="GetValueString">路径节点</param>
        /// <param name="AddString">添加字符</param>
        /// <returns>返回查找到的值</returns>
        private string SearchSoft(string SearchValueString, string IdentityString, string GetValueString,string AddString)
        {
            // AddString is not checked because an empty suffix is valid; any of the other three
            // empty means no rule was found, so the registry is not read.
            if (SearchValueString == "" || IdentityString == "" || GetValueString == "")
            {
                //如果值为空，直接返回
                return "NotFound";
            }
            string[] subkey;
            string path = "NotFound";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            // This key and each entry below are opened read-only and closed once read; a missing
            // Uninstall key makes this line throw.
            using (Microsoft.Win32.RegistryKey uninstall = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
            {
                subkey = uninstall.GetSubKeyNames();
            }
            for (int i = 0; i < subkey.Length; i++)
            {
                // GetSubKeyNames gives bare names, so the full path is rebuilt to open each entry
                // relative to LocalMachine.
                subkey[i] = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + subkey[i];
                Microsoft.Win32.RegistryKey key2;
                using (key2 = key.OpenSubKey(subkey[i], false))
                {
                    // An entry matches when the value named by SearchValueString contains
                    // IdentityString as a substring, e.g. a value "Foo Reader 2" matches
                    // IdentityString "Foo".
                    if (key2.GetValue(SearchValueString) != null && key2.GetValue(SearchValueString).ToString() != "" && key2.GetValue(SearchValueString).ToString().IndexOf(IdentityString) != -1)
                    {
                        if (key2.GetValue(GetValueString) != null && key2.GetValue(GetValueString).ToString() != "")
                        {
                            // The suffix is appended with no separator, so AddString must carry
                            // its own: "C:\App\" + "bin\run.exe" gives "C:\App\bin\run.exe".
                            path = key2.GetValue(GetValueString).ToString()+AddString;
                            return path;
                        }
                        else
                        {
                            // The first matching entry ends the search even when it lacks the
                            // wanted value, so later entries are never tried.
                            return path;
                        }
                    }
                }
            }
            return "NotFound";
        }

        /// <summary>
        /// 执行搜索
        /// </summary>
        /// <param name="softkey">产品标识</param>
        /// <returns>返回搜索到的路径</returns>
        public string GetSoftPath(string softkey)
        {
            if (softkey == null || softkey == "")
            {
                return "NotFound";
            }
            #region 记录中搜索
            // A hit returns whatever was stored, including "NotFound", so a failed lookup is not
            // retried while the process runs.
            if (SoftList != null)
            {
                foreach (System.Collections.DictionaryEntry SoftRecord in SoftList)
                {
                    if (SoftRecord.Key.ToString() == softkey)
                    {
                        return SoftRecord.Value.ToString();
                    }
                }
            }
            #endregion
            #region 对配置环境的判断
            // This branch and the empty-key branch return before caching, so each later call
            // checks the file again and shows the error box again.
            if(!File.Exists(XMLPath))
            {
                //当前运行环境下没有配置文件
                MessageBox.Show("指定文件不存在！", "读取配置文件错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return "NotFound";
            }
            #endregion

            #region 从配置源中查找并执行
            string path = "NotFound";
            string SearchValueString_XMLValue = ""
                , IdentityString_XMLValue = ""
                , GetValueString_XMLValue = "";
            string AddString = "";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XMLPath);
            // Expects a root SearchData element with key children whose value attribute equals
            // softkey.
            XmlNodeList SoftNodeList = xmldoc.SelectNodes("SearchData/key");
            if (SoftNodeList != null && SoftNodeList.Count > 0)
            {
                // Every key node with that value is read, and later child elements overwrite
                // earlier ones, so the last occurrence of each setting wins; with no match all
                // values stay empty.
                foreach (XmlElement softnode in SoftNodeList)
                {
                    if (softnode.HasAttributes && softnode.HasAttribute("value") &&
                         softnode.Attributes["value"].Value == softkey && softnode.HasChildNodes)
                    {
                        //节点属性满足要求
                        foreach (XmlElement idnode in softnode.SelectNodes("*"))
                        {
                            if (idnode.LocalName == "SearchValueString" && idnode.HasAttributes &&
                                idnode.HasAttribute("value"))
                            {
                                SearchValueString_XMLValue = idnode.Attributes["value"].Value;
                            }
                            if (idnode.LocalName == "IdentityString" && idnode.HasAttributes &&
                                idnode.HasAttribute("value"))
                            {
                                IdentityString_XMLValue = idnode.Attributes["value"].Value;
                            }
                            if (idnode.LocalName == "GetValueString" && idnode.HasAttributes &&
                                idnode.HasAttribute("value"))
                            {
                                GetValueString_XMLValue = idnode.Attributes["value"].Value;
                            }
                            if (idnode.LocalName == "AddString" && idnode.HasAttributes &&
                                idnode.HasAttribute("value"))
                            {
                                AddString = idnode.Attributes["value"].Value;
                            }
                        }
                    }
                }
            }
            // Called even when no rule matched; the empty values make SearchSoft return "NotFound"
            // at once.
            path = SearchSoft(SearchValueString_XMLValue, IdentityString_XMLValue, GetValueString_XMLValue, AddString);

            if (SoftList == null)
            {
                SoftList = new System.Collections.ArrayList();
            }
            // The result is cached whether or not a path was found.
            System.Collections.DictionaryEntry Record = new System.Collections.DictionaryEntry();
            Record.Key = softkey;
            Record.Value = path;
            SoftList.Add(Record);
            #endregion

            return path;
        }
    }
}
