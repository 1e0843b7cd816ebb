/*
 * Keeps a list of NdDownloadInfo entries in an XML file in the application's base directory, and
 * rewrites the whole list after each add or remove. Lookup and removal match entries on FileName
 * and act only on the first match. The constructor starts with an empty list, and a saved file is
 * read back through the base class's static Deserialize.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AlneZa
{
    public class NdOnlineReadConfig : NdConfigBase
    {
        /// <summary>
        /// XmlSerializer writes and restores this list through the public OnlineReadInfos property,
        /// because that property has both a getter and a setter.
        /// </summary>
        List<NdDownloadInfo> m_OnlineReadInfos = new List<NdDownloadInfo>();

        /// <summary>
        /// 配置文件完整路径(程序目录 + "ndconfig.xml")
        /// </summary>
        public static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ndconfig.xml");

        public NdOnlineReadConfig()
        {
 
        }

        public List<NdDownloadInfo> OnlineReadInfos
        {
            get { return m_OnlineReadInfos; }
            set
            {
                if (m_OnlineReadInfos != value)
                {
                    m_OnlineReadInfos = value;
                }
            }
        }

        public override void Save()
        {
            Serialize(ConfigPath);
        }

        public override void Delete()
        {
                NdConfigBase.Delete(ConfigPath);
        }

        public void add(NdDownloadInfo OnlineReadInfo)
        {
            // A null entry is ignored and nothing is saved.
            if (OnlineReadInfo != null)
            {
                OnlineReadInfos.Add(OnlineReadInfo);
                Save();
            }
        }

        /// <summary>
        /// fileName.Equals throws if fileName is null, but an entry whose FileName is null simply
        /// does not match.
        /// </summary>
        public NdDownloadInfo find(string fileName)
        {
            foreach (NdDownloadInfo info in m_OnlineReadInfos)
            {
                if (fileName.Equals(info.FileName))
                {
                    return info;
                }
            }
            return null;
        }

        public void remove(string fileName)
        {
            foreach (NdDownloadInfo info in m_OnlineReadInfos)
            {
                if (fileName.Equals(info.FileName))
                {
                    // Returning right after Remove matters, because changing the list during
                    // foreach would make the next iteration throw.
                    m_OnlineReadInfos.Remove(info);
                    Save();
                    return;
                }
            }
        }
    }
}
