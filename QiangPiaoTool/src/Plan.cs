using System;

namespace QiangPiaoTool {
    /// <summary>
    /// 乘车计划
    /// </summary>
    [Serializable]
    public class Plan {
        /// <summary>
        /// 发站
        /// </summary>
        public string StartStation { get; set; }
        /// <summary>
        /// 到站
        /// </summary>
        public string EndStation { get; set; }
        /// <summary>
        /// 乘车日期，yyyy-MM-dd
        /// </summary>
        public string TrainDate { get; set; }
        /// <summary>
        /// 席别代号
        /// </summary>
        public string SeatType { get; set; }
        /// <summary>
        /// 车次
        /// </summary>
        public string TrainCode { get; set; }
    }
}
