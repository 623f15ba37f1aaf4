/*
 * Holds the settings and result types for collecting train-ticket transfer listings from three
 * websites. Config is itself a list of Site entries. Its constructor stores the route and date,
 * builds each site's search address from them, and adds the sites in a fixed order. Result keeps
 * one listing's text and link. Its 车次 and 张数 values are parsed again from 信息 on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TeldeVia
{
    /// <summary>
    /// 网站对象
    /// </summary>
    public class Site
    {

        /// <summary>
        /// 获取名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取网址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 获取需要匹配的正则表达式
        /// </summary>
        public string RegexPattern { get; set; }

        /// <summary>
        /// 页面采用的编码格式
        /// </summary>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// 采集出来的网址是否按照模板拼出来的模板
        /// </summary>
        public string UrlTemp { get; set; }

        public string[] Keys { get; set; }

        public int Numbers { get; set; }
    }

    /// <summary>
    /// 搜索结果
    /// </summary>
    public class Result
    {
        public string 网站 { get; set; }
        public int 序号 { get; set; }

        public string 车次
        {
            get
            {
               // Takes the first run of one uppercase letter and two to four digits, so "G1234次"
               // gives "G1234". The pattern has no anchors, so "K12345" gives "K1234". Reading
               // this with 信息 unset throws, because Regex.Matches rejects a null input.
               MatchCollection ms= Regex.Matches(信息, "[A-Z]{1}[0-9]{2,4}");
               if (ms.Count==0)
               {
                   return string.Empty;
               }
               else
               {
                   return ms[0].Value;
               }
            }
        }

        public string 张数
        {
            get
            {
                // All the digits before 张 are taken, so "12张" gives "12张". The result keeps the 张
                // suffix.
                MatchCollection ms = Regex.Matches(信息, "[0-9]+张");
                // With no number followed by 张, the result is an empty string, not null.
                if (ms.Count==0)
                {
                   return string.Empty;
                }
                else
                {
                    return ms[0].Value;
                }
            }
        }

        /// <summary>
        /// This is the raw listing text that 车次 and 张数 parse.
        /// </summary>
        public string 信息 { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// 抢票配置信息
    /// </summary>
    public class Config : List<Site>
    {
        /// <summary>
        /// 起始城市 ，中文
        /// </summary>
        public string From { get; set; }
        /// <summary>
        /// 到达城市 中文
        /// </summary>
        public string To { get; set; }
        /// <summary>
        /// 起始城市， 英文
        /// </summary>
        public string Efrom { get; set; }
        /// <summary>
        /// 到达城市，英文
        /// </summary>
        public string Eto { get; set; }
        /// <summary>
        /// 时间日期
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="efrom"></param>
        /// <param name="eto"></param>
        /// <param name="date"></param>
        public Config(string from, string to, string efrom, string eto, DateTime date)
        {
            // These are set first because the addresses below read the properties, not the
            // parameters.
            From = from;
            To = to;
            Efrom = efrom;
            Eto = eto;
            Date = date;

            //赶集网
            Site ganji = new Site()
            {
                Name = "赶集网",
                Url = "http://sh.ganji.com/piao/zz_"+From+"-"+To+"/"+Date.ToString("yyyyMMdd")+"/",
                RegexPattern ="<a href=\\\"/piao/(.*?)\\\" target=\\\"_blank\\\">(.*?)</a>",
                Encoding = Encoding.UTF8,
                UrlTemp = "http://sh.ganji.com/piao/{0}"
            };
            // This site's address uses the Chinese city names and an eight-digit yyyyMMdd day.
            Add(ganji);

            //58同城
            Site tongcheng = new Site()
            {
                Name = "58同城",
                Url = "http://www.58.com/huochepiao/" + Efrom + "-" + Eto + "/?StartTime="+Date.ToString("yyyyMMdd")+"00",
                RegexPattern = "<a class=\"t\" target=\"_blank\" href=\"(.*?)\">([\\s\\S]*?)</a>",
                Encoding = Encoding.UTF8,
                UrlTemp = "{0}"
            };
            // This site uses the English names and appends "00" after the yyyyMMdd date. UrlTemp
            // "{0}" formats a captured link unchanged.
            Add(tongcheng);
            //酷讯网
            Site kuxun = new Site()
            {
                Name = "酷讯网",
                Url = "http://huoche.kuxun.cn/zhuanrang-"+Efrom+"-" + Eto + ".html?date="+Date.ToString("M-dd"),
                RegexPattern = "<span class=\"col_11 left\"><a target=\"_blank\" href=\"(.*?)\">(.*?)</a>",
                Encoding = Encoding.UTF8,
                UrlTemp = "{0}"
            };
            // The "M-dd" date format has no year and no leading zero on the month, so March 5
            // becomes "3-05".
            Add(kuxun);
        }
    }
}
