/*
 * Parses line-based protocol text into an optional command and ordered name/value pairs, then
 * answers lookups by name. DecodeProtocolText must run first, and each call replaces the previous
 * result. Names and Values are parallel lists, so index i of one matches index i of the other.
 */
using System;
using System.Collections.Generic;

namespace _1W340
{
    public class AssemblyInDataParser
    {
        private string m_header;
        private string m_command;
        private List<string> m_names;
        private List<string> m_values;

        #region 属性
        public string Header
        {
            get { return m_header; }
        }

        public string Command
        {
            get { return m_command; }
        }

        public List<string> Names
        {
            get { return m_names; }
        }

        public List<string> Values
        {
            get { return m_values; }
        }
        #endregion

        /// <summary>
        /// The lists are created once and only cleared by later decodes, so references taken from
        /// Names or Values show the newest content.
        /// </summary>
        public AssemblyInDataParser()
        {
            m_names = new List<string>();
            m_values = new List<string>();
        }

        /// <summary>
        /// Returns false when no line break is present, fewer than two non-empty lines exist, or a
        /// line holds more than one colon; a false result can leave partial pairs and a command
        /// read before the failing line.
        /// </summary>
        public bool DecodeProtocolText(string protocolText)
        {
            m_header = "";
            m_command = null;
            m_names.Clear();
            m_values.Clear();

            //数据格式合法性判断，条件按先后顺序判断
            int indx = protocolText.IndexOf(ProtocolKeys.ReturnWrap);
            if (indx < 0) return false;

            //提取数据
            string[] strLines = protocolText.Split(new string[] { ProtocolKeys.ReturnWrap }, StringSplitOptions.RemoveEmptyEntries);
            if (strLines.Length < 2) return false;
            for (int i = 0; i < strLines.Length; ++i)   //Property & Values
            {
                string line = strLines[i];
                string[] aProperty = line.Split(new string[] { ProtocolKeys.ColonSign }, StringSplitOptions.None);
                // A line without a colon gives one part and is skipped without error; neither the
                // name nor the value is trimmed.
                if (aProperty.Length > 1)
                {
                    if (aProperty.Length > 2) return false;   //格式不合法

                    // The command key is matched case-insensitively; if several command lines
                    // appear, the last one wins.
                    if (aProperty[0].Equals(ProtocolKeys.Command, StringComparison.CurrentCultureIgnoreCase))
                    {
                        m_command = aProperty[1];
                    }
                    else
                    {
                        // Names are stored lowercased so the ref overload of GetValue can find
                        // them with an exact IndexOf; values keep their case.
                        m_names.Add(aProperty[0].ToLower());
                        m_values.Add(aProperty[1]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns every value whose name matches case-insensitively, in line order. For lines
        /// "A:1" and "a:2", GetValue("a") gives ["1", "2"]; it returns an empty list when nothing
        /// matches.
        /// </summary>
        public List<String> GetValue(string protocolKey)
        {
            List<string> vList = new List<string>();
            for (int i = 0; i < m_names.Count; ++i)
            { 
                if (protocolKey.Equals(m_names[i], StringComparison.CurrentCultureIgnoreCase)) vList.Add(m_values[i]);
            }
            return vList;
        }

        /// <summary>
        /// Lowercases the key and takes the first match only, so the same input gives "1"; on no
        /// match, value is left unchanged and the method returns false.
        /// </summary>
        public bool GetValue(string protocolKey, ref string value)
        {
            int index = m_names.IndexOf(protocolKey.ToLower());
            if (index > -1)
            {
                value = m_values[index];
                return true;
            }

            return false;
        }
    }
}
