namespace QiangPiaoTool {
    /// <summary>
    /// 车次信息，由查询结果解析而来，列车列表按属性名绑定
    /// </summary>
    public class Train {
        /// <summary>
        /// 车次
        /// </summary>
        public string TrainCode { get; set; }
        /// <summary>
        /// 历时
        /// </summary>
        public string LiShi { get; set; }
        /// <summary>
        /// 开点
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 列车编号
        /// </summary>
        public string TrainNo4 { get; set; }
        /// <summary>
        /// 发站代号
        /// </summary>
        public string StartStationCode { get; set; }
        /// <summary>
        /// 到站代号
        /// </summary>
        public string EndStationCode { get; set; }
        /// <summary>
        /// 到点
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 发站
        /// </summary>
        public string StartStationName { get; set; }
        /// <summary>
        /// 到站
        /// </summary>
        public string EndStationName { get; set; }
        /// <summary>
        /// 发站站序
        /// </summary>
        public string StartStationNo { get; set; }
        /// <summary>
        /// 到站站序
        /// </summary>
        public string EndStationNo { get; set; }
        /// <summary>
        /// 余票详情
        /// </summary>
        public string YpInfoDetail { get; set; }
        /// <summary>
        /// 预订校验串
        /// </summary>
        public string MmStr { get; set; }
        /// <summary>
        /// 售票位置代号
        /// </summary>
        public string LocationCode { get; set; }
        /// <summary>
        /// 商务座
        /// </summary>
        public string YpBusiness { get; set; }
        /// <summary>
        /// 特等座
        /// </summary>
        public string YpSpecial { get; set; }
        /// <summary>
        /// 一等座
        /// </summary>
        public string YpOne { get; set; }
        /// <summary>
        /// 二等座
        /// </summary>
        public string YpTwo { get; set; }
        /// <summary>
        /// 高级软卧
        /// </summary>
        public string YpAdvancedSleeper { get; set; }
        /// <summary>
        /// 软卧
        /// </summary>
        public string YpSoftSleeper { get; set; }
        /// <summary>
        /// 硬卧
        /// </summary>
        public string YpHardSleeper { get; set; }
        /// <summary>
        /// 软座
        /// </summary>
        public string YpSoftSeat { get; set; }
        /// <summary>
        /// 硬座
        /// </summary>
        public string YpHardSeat { get; set; }
        /// <summary>
        /// 无座
        /// </summary>
        public string YpNoSeat { get; set; }
        /// <summary>
        /// 其他
        /// </summary>
        public string YpOther { get; set; }
    }
}
