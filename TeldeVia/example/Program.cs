/*
 * Command-line example for TeldeVia. It builds a Config from two city names, their English forms
 * and a date, then prints each site's name and search URL. When a sixth argument names a saved
 * page, every site's pattern is run over that same page. Group 1 of a match fills the site's
 * UrlTemp, and group 2 becomes the result text.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace TeldeVia.Example
{
    /// <summary>
    /// 示例：列出各网站的搜索地址，并从保存的列表页中读出结果
    /// </summary>
    class Program
    {
        /// <summary>
        /// 参数：起始城市 到达城市 起始城市英文 到达城市英文 日期 [保存的列表页文件]
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("用法: TeldeVia.Example.exe from to efrom eto yyyy-MM-dd [page.html]");
                return 1;
            }

            Config config = new Config(args[0], args[1], args[2], args[3], DateTime.Parse(args[4]));
            foreach (Site site in config)
            {
                Console.WriteLine(site.Name + "\t" + site.Url);
            }

            if (args.Length > 5)
            {
                // The counter is not reset per site, so results are numbered across all sites in
                // one sequence.
                int index = 0;
                foreach (Site site in config)
                {
                    // The same file is read again for each site, decoded with that site's
                    // encoding.
                    string page = File.ReadAllText(args[5], site.Encoding);
                    foreach (Match m in Regex.Matches(page, site.RegexPattern))
                    {
                        Result r = new Result()
                        {
                            序号 = ++index,
                            网站 = site.Name,
                            Url = string.Format(site.UrlTemp, m.Groups[1].Value),
                            信息 = m.Groups[2].Value
                        };
                        Console.WriteLine(r.序号 + "\t" + r.网站 + "\t" + r.车次 + "\t" + r.张数 + "\t" + r.Url + "\t" + r.信息);
                    }
                }
            }
            return 0;
        }
    }
}
