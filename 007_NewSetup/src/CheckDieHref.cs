/*
 * Crawls a website from the address typed into the form and lists links that fail to open. A
 * background thread fetches the start page, pulls its anchor links and sends a GET request to each
 * one. Links that open become the next level to crawl, and links that fail are written to the
 * error list as three-line records. Each link travels as a "url,text" string: the part before the
 * first comma is fetched, and the rest holds the anchor's text or its img markup. Controls are
 * updated through the UI context captured in the constructor, and Cancel aborts the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace NewSetup {
    public partial class CheckDieHref : Form {
        /// <summary>
        /// Every link found so far in the current scan, used to drop repeats across levels; null
        /// until the first page's links arrive.
        /// </summary>
        public List<string> allArr = null;
        public List<string> chkArr = null;//用来临时存储数据，以便循环的时候可以删除
        private System.Threading.SynchronizationContext ui;//扫描线程经此在界面线程上更新控件
        public CheckDieHref() {
            InitializeComponent();
            // With this off, the scan thread can read txtaddress and comhttp directly, which it
            // does without going through ui.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Captured on the thread that builds the form, so later Send calls from the scan
            // thread run their delegates on that thread.
            ui = System.Threading.SynchronizationContext.Current;

            // Selecting the first scheme here means comhttp.Text is never empty when it is put in
            // front of the address.
            comhttp.SelectedIndex = 0;


        }

        /// <summary>
        /// Each click replaces DoWork with a new thread, so Cancel can reach only the most recently
        /// started scan.
        /// </summary>
        private void btnscan_Click(object sender, EventArgs e)
        {
            // Resetting allArr to null lets checkURL treat the first fetched page's links as the
            // starting set of seen links.
            allArr = null;
            chkArr = null;
            labscancount.Text = "扫描页面总数：";
            lbErr.Text = "打不开页面总数：";
            lbStart.Text = "--";
            lbStart.Text = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
            lbEnd.Text = "--";
            lstresult.Items.Clear();
            DoWork = new System.Threading.Thread(new System.Threading.ThreadStart(DoWorkThread));
            DoWork.Start();

        }
        /// <summary>
        /// 开始扫描事件
        /// </summary>
        private void DoWorkThread()
        {
            // Send blocks until the UI thread has run the delegate, so the list is empty before
            // any new lines are added.
            ui.Send(state => lstscanlist.Items.Clear(), null);
            string url = txtaddress.Text.Trim();
            // The scheme comes from comhttp, so an address typed with its own scheme is rejected
            // and the thread ends without setting lbEnd.
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                MessageBox.Show("不需要手动输入http或https协议头");
                return;
            }
            List<string> listUrl = new List<string>();//定义一个空字符串列表
            // This entry has no comma, so Split(',')[0] yields the whole URL, and it is passed to
            // GetPage as the parent of the first-level links.
            listUrl.Add(comhttp.Text + url);
            // checkURL returns only after every level has been crawled, because each level calls
            // the next one before returning.
            checkURL(listUrl);
            ui.Send(state => lbEnd.Text = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), null);
            MessageBox.Show("扫描结束！");
        }


        /// <summary>
        /// 递归搜索
        /// </summary>
        /// <param name="url"></param>
        private void checkURL(List<string> url)
        {
            // Collects the links from this level that opened; they become the list for the next
            // level.
            List<string> arrNew = new List<string>();
            foreach (string myUrl in url)
            {
                //从url中获取所有Href列表
                List<string> arr = getUrlList(myUrl.Split(',')[0].ToString());
                // chkArr and arr are the same list object, so a Remove through chkArr also shrinks
                // arr.
                chkArr = arr;
                if (allArr == null)
                {
                    // For the first page, allArr is that same list object, so later AddRange calls
                    // grow it.
                    allArr = arr;
                }
                else
                {
                    //检查重复的url
                    foreach (string a in allArr)//循环已经检测的的
                    {
                        // getUrlList has already removed duplicates from arr, so each seen link
                        // matches at most once here. Example: allArr {A,B} and arr {B,C} leave arr
                        // as {C} and make allArr {A,B,C}.
                        for (int i = 0; i < arr.Count; i++)//循环从当前url里扫描的
                        {
                            if (a.Equals(arr[i]))
                            {
                                chkArr.Remove(arr[i]);//去除已经扫描的
                            }
                        }

                    }
                    allArr.AddRange(arr);
                    chkArr = arr;
                }
                bool flag = false;
                for (int i = 0; i < chkArr.Count; i++)
                {
                    // The lambda captures i, but Send runs it synchronously, so it reads the
                    // current entry before i changes.
                    ui.Send(state =>
                    {
                        lstscanlist.Items.Add("\r\n正在扫描目录：" + chkArr[i].ToString().Split(',')[0]);
                        //控制滚动条位置（自动滚动行）
                        lstscanlist.TopIndex = lstscanlist.Items.Count - 1;
                        // The count is the number of lines in lstscanlist, which is the number of
                        // links announced since this scan cleared the list.
                        labscancount.Text = "扫描页面总数：" + lstscanlist.Items.Count.ToString();
                    }, null);
                    // myUrl is recorded as the parent in any error record, and the whole
                    // "url,text" entry goes in as the link to test.
                    flag = GetPage(myUrl, chkArr[i]);//传递显示用的,父级页面，位置  -传递检测用的，真实路径
                    if (flag == true)
                    {
                        arrNew.Add(chkArr[i]);//只传递能打开的（url，位置）
                    }


                }
                chkArr = null;
            }
            // Recursion stops once a level yields no new link that opens; each level fetches every
            // page again to read its links.
            if (arrNew.Count > 0)
            {
                checkURL(arrNew);//递归调用自身，继续扫描下一级链接
            }
        }

        /// <summary>
        /// 读取指定位址的网页，同时取得网页中的所有Link
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        private List<string> getUrlList(string uri)
        {
            StreamReader SR = null;
            string HtmlStr;
            try
            {
                // uri is only the URL part of an entry.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);

                using (var httpResponse = httpWebRequest.GetResponse())
                {
                    Stream PageStream = httpResponse.GetResponseStream();
                    using (SR = new StreamReader(PageStream))
                        HtmlStr = SR.ReadToEnd();//获取网站Html源码
                }
            }
            catch (Exception Ex)
            {
                // Exceptions whose message contains this text are passed over. Any other error is
                // shown and the scan thread aborts itself, so the return below is reached only for
                // the filtered message.
                if (!Ex.Message.Contains("正在中止线程"))
                {
                    MessageBox.Show(Ex.Message);
                    DoWork.Abort();
                }

                return null;
            }

            List<string> Result = GetHref(uri, HtmlStr);
            // For each position, the inner loop removes later equal entries from the end
            // backwards, keeping the first one: [x,y,x,x] becomes [x,y]. Equality covers the whole
            // "url,text" string, so one URL with two different anchor texts stays twice.
            for (int i = 0; i < Result.Count; i++)
            {
                for (int j = Result.Count - 1; j > i; j--)
                {
                    if (Result[i] == Result[j])
                        Result.RemoveAt(j);
                }
            }
            return Result;
        }
        /// <summary>
        /// 过滤html中已经注释的内容，取得其中的超链接
        /// </summary>
        /// <param name="fotherurl">父级url</param>
        /// <param name="html"></param>
        /// <returns></returns>
        public List<string> GetHref(string fotherurl, string html)
        {
            //过滤已经被注释的Href
            string aspForStart = "<!--";
            string aspForEnd = "-->";
            string resultReplace = html.Replace(aspForStart, "");
            // Counts the occurrences of "<!--". Example: two occurrences make the text 8
            // characters shorter, so 8 / 4 = 2 passes.
            int count = (html.Length - resultReplace.Length) / aspForStart.Length;
            for (int i = 0; i < count; i++)
            {
                if (html.Contains(aspForStart) && html.Contains(aspForEnd))
                {
                    // Each pass cuts from the first "<!--" through the first "-->"; the +3 skips
                    // the length of "-->".
                    html = html.Substring(0, html.IndexOf(aspForStart)) + html.Substring(html.IndexOf(aspForEnd) + 3);
                }
            }


            //获取超链接并转换为绝对链接
            Regex myReg = new Regex(@"(?is)<a[^>]+?href=(['""]?)(?<url>[^'""\s>]+)\1[^>]*>(?<text>(?:(?!</?a\b).)*)</a>");
            // Replacing a whole anchor with $1 leaves only its inner content.
            Regex a = new Regex(@"<a\s*[^>]*>([\s\S]+?)</a>", RegexOptions.IgnoreCase);//获取A标签
            Regex htmlStyle = new Regex(@"<[^>]*>", RegexOptions.IgnoreCase);//清除html标签

            List<string> Result = new List<string>();
            // Matches anchors that have an href and a closing </a>; match.Value is the whole
            // anchor.
            MatchCollection mc = Regex.Matches(html, @"(?is)<a[^>]+?href=(['""]?)(?<url>[^'""\s>]+)\1[^>]*>(?<text>(?:(?!</?a\b).)*)</a>", RegexOptions.IgnoreCase);
            try
            {
                foreach (Match match in mc)
                {

                    var aresult = match.Value;
                    var aStr = a.Replace(aresult, "$1");
                    string text = "";
                    // Inner content that contains img is kept as raw markup, so lstresult_Click
                    // can later find an image source in it.
                    if (aStr.ToLower().Contains("img"))
                    {
                        text = aStr;
                    }
                    else
                    {
                        text = htmlStyle.Replace(aStr, ""); //清除HTML标记
                    }

                    #region 对href进行替换
                    // Only double-quoted hrefs are unpacked here; single-quoted or unquoted
                    // matches, and links containing javascript:, add nothing.
                    if (aresult.IndexOf("href=\"") > 0 && !aresult.Contains("javascript:"))
                    {
                        aresult = aresult.Substring(aresult.IndexOf("href=\"") + 6);
                        aresult = aresult.Substring(0, aresult.IndexOf("\""));
                        if (aresult.Contains("ftp://"))
                        {
                            aresult = aresult.Replace("ftp://", "");
                            Result.Add("http://" + aresult + "," + text); //添加进链接列表
                        }
                        else if (aresult.Contains("http://") || aresult.Contains("https://"))
                        {
                            // Absolute links are kept only if they contain the typed address as a
                            // substring, which keeps the crawl on that site.
                            if (aresult.Contains(txtaddress.Text.Trim()))
                            {
                                Result.Add(aresult + "," + text); //添加进链接列表
                            }


                        }
                        else
                        {
                            //下面的判断相对路径是否有/
                            string ss = Regex.Match(aresult, @"(?<=//)[a-zA-Z\.0-9]+(?=\/)").Value.ToString(); //匹配域名
                            // When no "//host/" pattern is found, the href is treated as relative
                            // and joined to the address: "a/b.html" becomes comhttp + address +
                            // "/a/b.html".
                            if (ss == "")//相对路径
                            {
                                Result.Add(comhttp.Text + txtaddress.Text.Trim() + "/" + aresult + "," + text); //添加进链接列表
                            }
                            else
                            {
                                Result.Add(comhttp.Text + aresult.Substring(2) + "," + text); //添加进链接列表
                            }


                        }

                    }
                    #endregion 对href进行替换
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("正在中止线程"))
                {
                    MessageBox.Show(ex.Message);
                    DoWork.Abort();
                }
            }
            return Result;
        }
        /// <summary>
        /// 判断网页是否可以打开
        /// </summary>
        /// <param name="fother">父级网页</param>
        /// <param name="url">要检测的网页</param>
        /// <returns></returns>
        public bool GetPage(string fother, string url)
        {
            // A page counts as openable when GetResponse returns without throwing; HttpWebRequest
            // throws a WebException for error status codes, so those pages land in the catch.
            bool flag = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.Split(',')[0].ToString());
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                request.Method = "GET";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                    Console.WriteLine("\r\nResponse Status Code is OK and StatusDescription is: {0}", response.StatusDescription);
                // Closing the response frees its connection; responses left open keep connections
                // to the host busy, and later requests to that host wait for them.
                response.Close();
                flag = true;
            }
            catch (Exception ex)
            {
                //报错，写入错误列表
                if (!ex.Message.Contains("正在中止线程"))
                {
                    // Each failure adds exactly three lines. Split(',')[1] holds the anchor text
                    // up to its first comma. lbErr divides the line count by 3, so 9 lines show 3
                    // pages.
                    ui.Send(state =>
                    {
                        lstresult.Items.Add("父级目录：" + fother.Split(',')[0].ToString());
                        lstresult.Items.Add("位置：父级页面：" + fother.Split(',')[0].ToString() + "里面的：" + url.Split(',')[1].ToString());
                        lstresult.Items.Add(url.Split(',')[0].ToString() + "[检测结果]" + ex.Message);
                        lbErr.Text = "打不开页面总数：" + (lstresult.Items.Count / 3).ToString();
                    }, null);
                }

            }
            return flag;
        }

        /// <summary>
        /// 停止扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // If no scan has started, DoWork is null; the exception is swallowed and lbEnd is left
            // as it was.
            try
            {
                DoWork.Abort();
                lbEnd.Text = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
            }
            catch
            {
                //异常不处理
            }

        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

            if (fbpath.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = fbpath.SelectedPath;
            }


        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEX_Click(object sender, EventArgs e)
        {
            if (txtPath.Text == "")
            {
                MessageBox.Show("请选择一个导出地址！");
            }
            else if (lstresult.Items.Count > 0)
            {

                string path = txtPath.Text.Trim();
                // Appends to a fixed file name in the chosen folder, so repeated exports add to
                // the same file.
                using (FileStream sw = new FileStream(path + "\\错误页面列表.txt", FileMode.Append))
                {
                    string exerery = null;
                    for (int i = 0; i < lstresult.Items.Count; i++)
                    {
                        // Builds one string with every error line, each followed by CRLF, before
                        // writing it in a single call.
                        exerery += lstresult.Items[i] + "\r\n";
                    }
                    // Encoding.Default is the system's default code page on .NET Framework.
                    byte[] buf = System.Text.Encoding.Default.GetBytes(exerery);
                    sw.Write(buf, 0, buf.Length);
                    sw.Flush();
                    sw.Close();
                }
                MessageBox.Show("导出成功。。");
            }
            else
            {
                MessageBox.Show("错误列表没有数据，不能导出！");
            }

        }
        /// <summary>
        /// 点击错误记录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstresult_Click(object sender, EventArgs e)
        {
            if (lstresult.SelectedItem == null)
            {
                return;
            }
            var text = lstresult.SelectedItem.ToString();
            // Only the location lines contain the marker. On other lines, IndexOf returns -1, so
            // Substring(3) just drops the first three characters.
            text = text.Substring(text.IndexOf("里面的：") + 4);
            var image = GetHtmlImageUrlList(text);
            if (text.Contains("img") && image.Length > 0)
            {

                // The image is downloaded synchronously on the UI thread, and relative sources
                // follow the same joining rules as GetHref.
                if (image[0].Contains("http://") || image[0].Contains("https://"))
                {
                    picimg.Image = new Bitmap(WebRequest.Create(image[0]).GetResponse().GetResponseStream());
                }
                else
                {
                    //下面的判断相对路径是否有/
                    string ss = Regex.Match(image[0], @"(?<=//)[a-zA-Z\.0-9]+(?=\/)").Value.ToString(); //匹配域名
                    if (ss == "")//相对路径
                    {
                        picimg.Image = new Bitmap(WebRequest.Create(comhttp.Text + txtaddress.Text + "/" + image[0]).GetResponse().GetResponseStream());
                    }
                    else
                    {
                        picimg.Image = new Bitmap(WebRequest.Create(comhttp.Text + image[0].Substring(2)).GetResponse().GetResponseStream());
                    }

                }


            }
            else
            {
                picimg.Image = null;
                // Painting through CreateGraphics is not kept, so the coral fill disappears the
                // next time the box repaints.
                Graphics g = picimg.CreateGraphics();
                g.Clear(Color.Coral);

            }

        }

        /// <summary> 
        /// 获取网页中的所有图片 
        /// </summary> 
        /// <param name="sHtmlText">HTML代码</param> 
        /// <returns>图片地址数组</returns> 
        public string[] GetHtmlImageUrlList(string sHtmlText)
        {
            // 定义正则表达式用来匹配 img 标签 
            Regex regImg = new Regex(@"<img\b[^<>]*?\bsrc[\s\t\r\n]*=[\s\t\r\n]*[""']?[\s\t\r\n]*(?<imgUrl>[^\s\t\r\n""'<>]*)[^<>]*?/?[\s\t\r\n]*>", RegexOptions.IgnoreCase);



            // 搜索匹配的字符串 
            MatchCollection matches = regImg.Matches(sHtmlText);
            // The array is sized to the number of matches and filled in order with their src
            // values, so HTML with no img tag gives an empty array.
            int i = 0;
            string[] sUrlList = new string[matches.Count];

            // 取得匹配项列表 
            foreach (Match match in matches)
                sUrlList[i++] = match.Groups["imgUrl"].Value;
            return sUrlList;
        }
    }
}
