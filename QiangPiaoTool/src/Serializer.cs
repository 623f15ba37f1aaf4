/*
 * Stores objects in files with BinaryFormatter and reads them back. Serialize with null deletes
 * the file. Deserialize turns every read failure, a missing file included, into null. Callers
 * therefore see a cleared value and an absent one the same way.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QiangPiaoTool {
    /// <summary>
    /// 把对象保存到二进制文件，或从文件读回
    /// </summary>
    public static class Serializer {
        /// <summary>
        /// 保存对象；对象为 null 时删除文件，下次读出的就是 null
        /// </summary>
        public static void Serialize ( string path, object obj ) {
            if (obj == null) {
                File.Delete(path);
                return;
            }
            using (FileStream fs = File.Create(path)) {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 读出对象；文件不存在或无法读出时返回 null
        /// </summary>
        public static object Deserialize ( string path ) {
            try {
                using (FileStream fs = File.OpenRead(path)) {
                    return new BinaryFormatter().Deserialize(fs);
                }
            } catch {
                return null;
            }
        }
    }
}
