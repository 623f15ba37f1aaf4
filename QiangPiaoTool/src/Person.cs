using System;

namespace QiangPiaoTool {
    /// <summary>
    /// 乘车人
    /// </summary>
    [Serializable]
    public class Person {
        /// <summary>
        /// 姓名
        /// </summary>
        public string PersonName { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdentityCard { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get; set; }
    }
}
