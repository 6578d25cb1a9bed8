/*
 * Resolves release resources under a base directory that defaults to the app domain base and can
 * be replaced at run time. ImageDirectory and ConfigDirectory are recomputed on every access, so a
 * new base takes effect at once. GetPicture loads images and icons from Images. Deserialize and
 * Serialize read and write one XML file per key in Config, and all key paths go through
 * ConfigPath's check.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace Alnonex.Framework.Entity
{
    /// <summary>
    /// 随版本发布的资源：图片在程序目录的 Images 下，配置 (XML) 在 Config 下。
    /// </summary>
    public static class VersionUtility
    {
        private static string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>程序目录；测试或宿主可改。</summary>
        public static string BaseDirectory
        {
            get { return baseDirectory; }
            set { baseDirectory = value; }
        }

        public static string ImageDirectory
        {
            get { return Path.Combine(baseDirectory, "Images"); }
        }

        public static string ConfigDirectory
        {
            get { return Path.Combine(baseDirectory, "Config"); }
        }

        /// <summary>
        /// 读取 Images 下的图片 (T 为 Image/Bitmap 或 Icon)；文件不存在时返回 null。
        /// 图片读入内存，不锁文件。
        /// </summary>
        public static T GetPicture<T>(string fileName) where T : class
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            string path = Path.Combine(ImageDirectory, fileName);
            // A missing file returns null before the type check, so an unsupported T only throws
            // once its file exists.
            if (!File.Exists(path)) return null;
            // All bytes are read first, so the file is closed before any decoding happens.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
            {
                if (typeof(T) == typeof(Icon))
                {
                    // ".ico" files load directly. Other formats are converted through a bitmap's
                    // icon handle, and the bitmap is then disposed.
                    if (path.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
                        return new Icon(ms) as T;
                    using (Bitmap bmp = new Bitmap(ms))
                        return Icon.FromHandle(bmp.GetHicon()) as T;
                }
                if (typeof(Image).IsAssignableFrom(typeof(T)))
                    return new Bitmap(Image.FromStream(ms)) as T;
            }
            throw new NotSupportedException(string.Format("不支持的图片类型 {0}。", typeof(T).FullName));
        }

        /// <summary>
        /// 读取 Config\key.xml；不存在时返回 default(T)。
        /// </summary>
        public static T Deserialize<T>(string key)
        {
            string path = ConfigPath(key);
            // A missing file gives default(T), which is null for class types, rather than an
            // exception.
            if (!File.Exists(path)) return default(T);
            using (FileStream fs = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
        }

        /// <summary>
        /// 写入 Config\key.xml。
        /// </summary>
        public static void Serialize<T>(string key, T value)
        {
            string path = ConfigPath(key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // File.Create overwrites an existing file, so each call replaces the whole
            // configuration for that key.
            using (FileStream fs = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(fs, value);
        }

        private static string ConfigPath(string key)
        {
            // This rejects keys containing path separators or other invalid file-name characters.
            // For example, "MainMenuStrip" maps to Config\MainMenuStrip.xml, while "a\b" throws.
            if (string.IsNullOrEmpty(key) || key.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new ArgumentException("无效的配置键。", "key");
            return Path.Combine(ConfigDirectory, key + ".xml");
        }
    }
}
