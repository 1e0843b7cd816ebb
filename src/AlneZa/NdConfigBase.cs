/*
 * Writes configuration objects to XML files with XmlSerializer and reads them back. Derived
 * classes implement Save and Delete; the class shown here does so by passing a fixed path to
 * Serialize and to the static Delete. Loading goes through the static Deserialize, which returns
 * an object the caller must cast. Errors are caught and reported only as a false or null result.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace AlneZa
{

    /// <summary>
    /// 程序配置信息基类
    /// </summary>
    public abstract class NdConfigBase
    {
        /// <summary>
        /// The internal constructor means only types in the same assembly can derive from this
        /// class.
        /// </summary>
        internal NdConfigBase()
        {
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// 删除配置文件
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// 删除配置文件
        /// </summary>
        /// <param name="fullPath">配置文件完整路径(目录名 + 文件名("ndconfig.xml"))</param>
        public static void Delete(string fullPath)
        {
            File.Delete(fullPath);
        }

        /// <summary>
        /// 将当前配置序列化到文件
        /// </summary>
        /// <param name="fullPath"></param>
        public bool Serialize(string fullPath)
        {
            bool rc = false;
            // GetType returns the runtime derived type, so the serializer writes that class's
            // public members and not just the base class's.
            var xmlSerializer = new XmlSerializer(this.GetType());

            try
            {
                // FileMode.Create replaces any existing file before anything is written.
                FileStream file = File.Open(fullPath, FileMode.Create);
                if (null != file)
                {
                    try
                    {
                        xmlSerializer.Serialize(file, this);
                        rc = true;
                    }
                    catch (Exception)
                    {

                    }
                    file.Close();
                }
            }
            catch (Exception)
            {
                // An exception from opening the file, such as a bad path or denied access, ends
                // the method with false.
                return false;
            }

            return rc;
        }

        /// <summary>
        /// 反列化配置文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="type"></param>
        public static object Deserialize(string path,System.Type type)
        {

            var xmlSerializer = new XmlSerializer(type);

            object obj = null;

            if (File.Exists(path))
            {
                // The file is opened only when it exists; a missing file gives null without
                // throwing.
                FileStream fs = File.Open(path, FileMode.Open);
                if (null != fs)
                {
                    try
                    {
                        // A malformed file or a mismatched type is caught and leaves obj null, so
                        // callers must check for null before casting.
                        obj = xmlSerializer.Deserialize(fs);
                    }
                    catch (Exception)
                    {

                    }
                    fs.Close();
                }
            }                
            return obj;
        }
        
    }
}
