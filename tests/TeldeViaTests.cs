/*
 * Unit tests for TeldeVia's Config and Result. They cover the order, names and search URLs of the
 * three sites, and each site's pattern and UrlTemp applied to a small handmade page. They also
 * cover how Result picks a train code and a ticket count out of free text.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TeldeVia;
using Xunit;

namespace Tests
{
    public class TeldeViaTests
    {
        [Fact]
        public void ConfigListsTheThreeSitesWithTheRouteAndDate()
        {
            Config config = new Config("北京", "上海", "beijing", "shanghai", new DateTime(2026, 1, 5));

            Assert.Equal(new[] { "赶集网", "58同城", "酷讯网" }, config.Select(s => s.Name));
            // The first URL uses the Chinese city names and the date as yyyyMMdd. The second uses
            // the English names and yyyyMMdd followed by 00. The third uses the English names and
            // M-dd, so 5 January gives 1-05.
            Assert.Equal("http://sh.ganji.com/piao/zz_北京-上海/20260105/", config[0].Url);
            Assert.Equal("http://www.58.com/huochepiao/beijing-shanghai/?StartTime=2026010500", config[1].Url);
            Assert.Equal("http://huoche.kuxun.cn/zhuanrang-beijing-shanghai.html?date=1-05", config[2].Url);
        }

        [Fact]
        public void EachSitePatternAndUrlTempReadLinksAndTexts()
        {
            string page = "<li><a href=\"/piao/77.htm\" target=\"_blank\">G102 2张</a></li>\n"
                + "<a class=\"t\" target=\"_blank\" href=\"http://bj.58.com/p/9.shtml\">T109\n1张</a>\n"
                + "<span class=\"col_11 left\"><a target=\"_blank\" href=\"http://k.cn/5.html\">D321 3张</a>\n";
            Config config = new Config("北京", "上海", "beijing", "shanghai", DateTime.Today);

            // Single requires each site's pattern to match exactly one link on the page.
            var found = config.Select(s => Regex.Matches(page, s.RegexPattern).Cast<Match>()
                .Select(m => string.Format(s.UrlTemp, m.Groups[1].Value) + " " + m.Groups[2].Value).Single()).ToArray();

            // The second expected text keeps its newline, so that site's text group must match
            // across lines.
            Assert.Equal(new[] { "http://sh.ganji.com/piao/77.htm G102 2张", "http://bj.58.com/p/9.shtml T109\n1张", "http://k.cn/5.html D321 3张" }, found);
        }

        [Fact]
        public void ResultReadsTrainCodeAndTicketCount()
        {
            // Z21 is expected although the text also holds k3 and a later T5.
            Result r = new Result() { 信息 = "转让k3 北京-上海 Z21次 硬卧 2张, 另有T5" };

            Assert.Equal("Z21", r.车次);
            Assert.Equal("2张", r.张数);
        }

        [Fact]
        public void ResultWithoutTrainCodeOrCountIsEmpty()
        {
            // The count is written as a word rather than a digit, so neither a code nor a count is
            // found.
            Result r = new Result() { 信息 = "求购 北京到上海 卧铺 两张" };

            Assert.Equal(string.Empty, r.车次);
            Assert.Equal(string.Empty, r.张数);
        }
    }
}
