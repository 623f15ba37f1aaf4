using System;

namespace QiangPiaoTool {
    /// <summary>
    /// 登陆用户
    /// </summary>
    [Serializable]
    public class User {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
