/*
 * Plays a wav embedded in this assembly by its manifest name. SoundPlayer.Play returns without
 * waiting, and any failure, such as an unknown name, is swallowed.
 */
using System.Media;
using System.Reflection;

namespace QiangPiaoTool {
    /// <summary>
    /// 播放嵌入的提示音
    /// </summary>
    public static class Sounds {
        /// <summary>
        /// 不阻塞地播放指定清单名的 wav 资源；任何错误都不抛给调用方
        /// </summary>
        public static void Play ( string resourceName ) {
            try {
                new SoundPlayer(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName)).Play();
            } catch {
            }
        }
    }
}
