/*
 * Sends the tool's HTTP requests and returns each response fully buffered. GetStream builds the
 * request, rewrites both target and referer to the configured Host when one is set, and posts data
 * as a UTF-8 form body. It then copies the response into memory, and GetString decodes that buffer
 * as UTF-8. Cookies live in the caller's container, so one container carries a session across
 * calls.
 */
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace QiangPiaoTool {
    /// <summary>
    /// HTTP 请求，所有请求共用调用方的 CookieContainer
    /// </summary>
    public static class HttpHelper {
        /// <summary>
        /// 配置项 Host：不为空时替换请求地址和来源地址的协议、主机和端口，路径和参数不变
        /// </summary>
        static readonly string host = ConfigurationManager.AppSettings["Host"];

        /// <summary>
        /// 发送请求，按 UTF-8 读出返回的文本
        /// </summary>
        public static string GetString ( string method, string refer, string url, string data, CookieContainer cc ) {
            using (StreamReader reader = new StreamReader(GetStream(method, refer, url, data, cc), Encoding.UTF8)) {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 发送请求，data 不为 null 时作为表单正文提交，返回完整的响应内容
        /// </summary>
        public static Stream GetStream ( string method, string refer, string url, string data, CookieContainer cc ) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(mapHost(url));
            request.Method = method;
            request.CookieContainer = cc;
            request.Referer = mapHost(refer);
            if (data != null) {
                byte[] body = Encoding.UTF8.GetBytes(data);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (Stream rs = request.GetRequestStream()) {
                    rs.Write(body, 0, body.Length);
                }
            }
            // Buffering lets the response close here while the caller still reads the content from
            // position zero.
            MemoryStream ms = new MemoryStream();
            using (WebResponse response = request.GetResponse()) {
                response.GetResponseStream().CopyTo(ms);
            }
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// 按配置项 Host 改写地址
        /// </summary>
        static string mapHost ( string url ) {
            if (string.IsNullOrEmpty(host)) {
                return url;
            }
            return host.TrimEnd('/') + url.Substring(url.IndexOf('/', url.IndexOf("//") + 2));
        }
    }
}
