/*
 * Runs a session with the rail booking site from one form. Every request goes through HttpHelper
 * with one shared cookie container, so the captcha images, the login, the train query and the
 * booking steps all belong to one server session. Network work runs on thread-pool threads and
 * reaches the controls only through Invoke. The calls depend on order: Login sets hasLogin;
 * autoSelect and loadTrainList fill trainList; a seat click or a monitor hit picks selectedTrain
 * and runs subOrderRequest, which yields leftTicketStr and strutsToken; only after that can
 * checkOrderInfo, getQueueCount, confirmSingleForQueueOrder and checkOrder work. The user, the
 * plan and the passengers are kept between runs in Serializer files beside the executable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace QiangPiaoTool {
    public partial class Form1 : Form {
        #region Filed

        /// <summary>
        /// One cookie container is shared by every request. This ties the captcha fetched in
        /// loadLoginPassCode, the post in Login and all later booking calls to the same set of
        /// cookies. A new container would start a separate cookie set.
        /// </summary>
        CookieContainer _cc = new CookieContainer();

        /// <summary>
        /// Rows of the last train query. loadTrainList replaces this reference with a new list each
        /// time, so code that needs the current rows must read the field again and not keep an
        /// older reference.
        /// </summary>
        public BindingList<Train> trainList = new BindingList<Train>();//车次集合
        /// <summary>
        /// Passengers used for booking. The list is filled from per.li on load and rebuilt from the
        /// grid by reLoadPersonList, and buildSubmitParas writes one passenger block per entry.
        /// </summary>
        List<Person> personList = new List<Person>();
        /// <summary>
        /// The train that every booking call reads from. A seat click first writes only its
        /// TrainCode. On confirmation it is replaced by the matching object from trainList, which
        /// is null when no row matches.
        /// </summary>
        Train selectedTrain = new Train();


        /// <summary>
        /// Form1_Load replaces both with the deserialized copies. plan also carries the SeatType
        /// code, which getSeatTypeByCombIndex sets as a side effect.
        /// </summary>
        User user = new User();
        Plan plan = new Plan();

        /// <summary>
        /// Captcha texts are copied from the text boxes on the UI thread before background work
        /// starts, so worker threads never read the controls. Every retry reuses the copied value.
        /// </summary>
        string loginRandCode = string.Empty;
        string submitRandCode = string.Empty;

        /// <summary>
        /// Only a successful login sets hasLogin, and this code never resets it. The two loop flags
        /// mirror the checkboxes and are read on every pass of the worker loops, so unchecking a
        /// box ends its loop after the current attempt.
        /// </summary>
        bool hasLogin = false;
        bool isLoopLogin = false;
        bool isLoopSubmit = false;
        /// <summary>
        /// Stays false until the passenger grid is bound and turns false again when the form closes,
        /// so RowsRemoved does not rebuild and save the passenger list while the grid is still being
        /// set up or is being torn down.
        /// </summary>
        bool hasLoad = false;
        /// <summary>
        /// autoSelect 的查询正在进行时为 true，这时定时器和按钮不再开始新的查询
        /// </summary>
        bool isQuerying = false;

        /// <summary>
        /// subOrderRequest scrapes these from the passenger page, and buildSubmitParas and
        /// getQueueCount send them back. They stay empty until a pre-processing call has succeeded.
        /// </summary>
        string leftTicketStr = string.Empty;
        string strutsToken = string.Empty;

        /// <summary>
        /// Supplies the random pauses between retries in the login and submit loops.
        /// </summary>
        Random rnd = new Random();

        #endregion

        #region Constructor

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form1 () {
            InitializeComponent();
            // Mono raises Load while it creates the handle, before Invoke knows the form's thread,
            // so Form1_Load's worker would run ShowMsg on its own thread. Creating the handle here
            // first makes every Invoke go to this thread.
            CreateHandle();
        }


        #endregion

        #region Event

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click ( object sender, EventArgs e ) {

            // A login needs the user, the password and the captcha. The route and at least one
            // passenger are required too, because a successful login runs the query straight away
            // through btnQuery_Click.
            if (string.IsNullOrEmpty(txtUid.Text) || string.IsNullOrEmpty(txtPwd.Text) || string.IsNullOrEmpty(txtLoginPassCode.Text)) {
                ShowMsg("登陆信息填写不完整");
                return;
            }

            if (string.IsNullOrEmpty(txtStartStation.Text) || string.IsNullOrEmpty(txtEndStation.Text)) {
                ShowMsg("请填写登陆区间");
                return;
            }

            if (personList == null || personList.Count == 0) {
                ShowMsg("请填写乘车人信息");
                return;
            }

            // Trimmed values go into user, and Form1_FormClosed saves that object when the
            // remember box is checked.
            user.Name = txtUid.Text.Trim();
            user.Password = txtPwd.Text.Trim();
            loginRandCode = txtLoginPassCode.Text.Trim();


            // The loop always runs at least once. After a failure it waits a random 1 to 5 seconds
            // and tries again only while the repeat box is checked. After a success the query is
            // sent back to the UI thread, because autoSelect reads form controls.
            ThreadPool.QueueUserWorkItem(_ => {
                do {
                    if (Login()) {
                        hasLogin = true;
                        this.Invoke(new Action(() => {
                            btnQuery_Click(null, null);
                        }));
                    } else {
                        Thread.Sleep(rnd.Next(1000, 5000));
                    }
                } while (isLoopLogin && !hasLogin);
            });
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load ( object sender, EventArgs e ) {

            // Loading runs on a pool thread so the file reads, the sound and the captcha download
            // do not block the window. Only the control updates go back through Invoke.
            ThreadPool.QueueUserWorkItem(_ => {


                ShowMsg("正在初始化，请稍后……");
                object user_ = Serializer.Deserialize(Application.StartupPath + @"\us.li");
                object personList_ = Serializer.Deserialize(Application.StartupPath + @"\per.li");
                object plan_ = Serializer.Deserialize(Application.StartupPath + @"\pla.li");

                // When Deserialize returns null, the null-coalescing falls back to new empty
                // objects, so later code can always read their properties.
                user = (User)(user_ ?? new User());
                personList = (List<Person>)(personList_ ?? new List<Person>());
                plan = (Plan)(plan_ ?? new Plan());

                Sounds.Play("QiangPiaoTool.sta.wav");

                this.Invoke(new Action(() => {
                    txtUid.Text = user.Name;
                    txtPwd.Text = user.Password;

                    txtStartStation.Text = plan.StartStation;
                    txtEndStation.Text = plan.EndStation;
                    // An empty saved date leaves the picker at its default value and nothing is
                    // parsed.
                    if (!string.IsNullOrEmpty(plan.TrainDate))
                        dtpDate.Value = Convert.ToDateTime(plan.TrainDate);

                    // The grid shows the designer columns, matched by DataPropertyName. The
                    // binding source sits between the list and both the grid and the navigator, so
                    // adding and deleting through the navigator change the same rows.
                    dgvPersonList.AutoGenerateColumns = false;
                    // Mono's grid fails on its new-row line when it is bound, so passengers are
                    // added through the navigator's 新添 button.
                    dgvPersonList.AllowUserToAddRows = false;
                    bsPersonList.DataSource = personList;
                    bnPersonList.BindingSource = bsPersonList;
                    dgvPersonList.DataSource = bsPersonList;
                    // This is set only after binding, so RowsRemoved events raised while the grid
                    // is bound do not overwrite per.li with a partly built list.
                    hasLoad = true;
                }));

                // The captcha is fetched after the controls are filled. It comes through the same
                // cookie container that Login will use.
                loadLoginPassCode();
            });
        }

        /// <summary>
        /// 验证码框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValiCode_KeyDown ( object sender, KeyEventArgs e ) {
            // Pressing Enter in the login captcha box fetches a new image; it does not log in.
            if (e.KeyCode.Equals(Keys.Return)) {
                loadLoginPassCode();
            }
        }

        /// <summary>
        /// 查询按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click ( object sender, EventArgs e ) {
            // The monitor timer and the post-login callback share this handler. autoSelect does
            // the checks and queues the work.
            autoSelect();
        }

        /// <summary>
        /// 提交按钮触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click ( object sender, EventArgs e ) {

            // These checks run on the UI thread. A submit needs a login, a typed captcha and a
            // chosen train.
            if (!hasLogin) {
                ShowMsg("您还没登陆，请先登录");
                return;
            }

            if (string.IsNullOrEmpty(txtSubmitPassCode.Text)) {
                ShowMsg("你还没有填写验证码");
                return;
            }

            if (selectedTrain == null || string.IsNullOrEmpty(selectedTrain.TrainCode)) {
                ShowMsg("你还没有选择车次");
                return;
            }

            submitRandCode = txtSubmitPassCode.Text.Trim();


            // Each stage first runs once. If the final confirm fails and the repeat box is
            // checked, the outer loop retries only the stages that have not yet returned true,
            // waiting 1 to 5 seconds between tries. Without the repeat box there is a single pass.
            ThreadPool.QueueUserWorkItem(_ => {
                var hasWaitOrderInfo = checkOrderInfo();
                var hasWaitCount = getQueueCount();
                var hasSubmit = confirmSingleForQueueOrder();
                while (isLoopSubmit && !hasSubmit) {
                    while (isLoopSubmit && !hasWaitOrderInfo) {
                        hasWaitOrderInfo = checkOrderInfo();
                        Thread.Sleep(rnd.Next(1000, 5000));
                    }

                    while (isLoopSubmit && !hasWaitCount) {
                        hasWaitCount = getQueueCount();
                        Thread.Sleep(rnd.Next(1000, 5000));
                    }

                    while (isLoopSubmit && !hasSubmit) {
                        hasSubmit = confirmSingleForQueueOrder();
                        Thread.Sleep(rnd.Next(1000, 5000));
                    }
                }

                // Once the order is queued, checkOrder is polled every 3 to 7 seconds until it
                // sees an order id, or until the repeat box, if it was checked, is unchecked. Then
                // the completion sound plays.
                if (hasSubmit) {
                    var wasLoopSubmit = isLoopSubmit;
                    var hasResult = checkOrder();
                    while (!hasResult && (isLoopSubmit || !wasLoopSubmit)) {
                        hasResult = checkOrder();
                        Thread.Sleep(rnd.Next(3000, 7000));
                    }
                    Sounds.Play("QiangPiaoTool.comp.wav");
                }
            });
        }

        /// <summary>
        /// 登陆验证码图片点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxLoginPassCode_Click ( object sender, EventArgs e ) {
            // Clicking the image asks for a new login captcha. This runs on the UI thread, so the
            // window waits for the download.
            loadLoginPassCode();
        }

        /// <summary>
        /// 验证码图片点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxSumitPassCode_Click ( object sender, EventArgs e ) {
            // Clicking the image asks for a new order captcha. This also runs on the UI thread.
            loadSumitPassCode();
        }

        /// <summary>
        /// 验证码输入框快捷键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSubmitPassCode_KeyDown ( object sender, KeyEventArgs e ) {
            // Pressing Enter in the order captcha box fetches a new image; it does not submit.
            if (e.KeyCode.Equals(Keys.Return)) {
                loadSumitPassCode();
            }
        }

        /// <summary>
        /// 列车列表单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTrainList_CellClick ( object sender, DataGridViewCellEventArgs e ) {

            // Columns 0 to 5 hold the train code, the stations, the times and the duration, so
            // only clicks on seat columns from index 6 onward start a booking. Header clicks have
            // RowIndex -1.
            if (e.RowIndex != -1 && e.ColumnIndex > 5) {
                string txt = dgvTrainList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // A cell showing "--", "无" or an asterisk counts as having no seats to book.
                if (txt.Contains("--") || txt.Contains("无") || txt.Contains("*")) {
                    return;
                }

                if (personList.Count == 0) {
                    ShowMsg("你还没填乘车人信息");
                    return;
                }

                // The column index minus six gives the seat index for getSeatTypeByCombIndex,
                // which also writes plan.SeatType. For example, the hard-seat column at index 14
                // gives 8. This happens before the dialog, so a cancelled dialog still leaves the
                // new seat type and train code in place.
                string st = getSeatTypeByCombIndex(e.ColumnIndex - 6);
                selectedTrain.TrainCode = dgvTrainList.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                string s = "您将要购买" + plan.TrainDate + plan.StartStation + "开往" + plan.EndStation + "的" + selectedTrain.TrainCode + "次" + st + "车票";
                DialogResult msgbtn = MessageBox.Show(s, "确认订单信息", MessageBoxButtons.OKCancel);
                // Comparing the enum name with "OK" gives the same result as comparing with
                // DialogResult.OK.
                if (msgbtn.ToString() == "OK") {
                    // The full Train, with all its scraped fields, replaces the bare one so
                    // subOrderRequest has every value it posts. The request runs on a pool thread,
                    // and the order captcha is fetched only if pre-processing succeeded.
                    selectedTrain = this.trainList.Where(i => i.TrainCode == selectedTrain.TrainCode).FirstOrDefault();
                    ThreadPool.QueueUserWorkItem(_ => {
                        bool hasSuc = subOrderRequest();
                        if (hasSuc) {
                            loadSumitPassCode();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 登陆重复复选框统改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbLoginLoop_CheckedChanged ( object sender, EventArgs e ) {
            // The state is copied to a field so the worker loops read a plain bool and not the
            // control.
            isLoopLogin = ckbLoginLoop.Checked;
        }

        /// <summary>
        /// 提交重复复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSubmitLoop_CheckedChanged ( object sender, EventArgs e ) {
            isLoopSubmit = ckbSubmitLoop.Checked;
        }

        /// <summary>
        /// 乘客列表编辑完毕后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPersonList_CellEndEdit ( object sender, DataGridViewCellEventArgs e ) {
            // The rebuild waits until the edited row has a name, an ID number and a phone. Any
            // exception is swallowed, so an edit never raises an error dialog.
            try {
                var dr = dgvPersonList.Rows[e.RowIndex];
                if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null) {
                    reLoadPersonList();
                }
            } catch {
            }
        }

        /// <summary>
        /// 删除行后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPersonList_RowsRemoved ( object sender, DataGridViewRowsRemovedEventArgs e ) {
            // Deleting a row rewrites the passenger list and its file, but only after loading has
            // finished and before the form closes.
            if (hasLoad) {
                reLoadPersonList();
            }
        }

        /// <summary>
        /// 自动监控定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmMonitor_Tick ( object sender, EventArgs e ) {
            // This runs every 5000 ms while monitoring is on. Each tick queues a full new query,
            // except while the previous query is still running, when autoSelect skips the tick.
            autoSelect();
        }

        /// <summary>
        /// 取消监控事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelMonitor_Click ( object sender, EventArgs e ) {
            groupBox2.Enabled = true;
            tmMonitor.Enabled = false;
            btnMonitor.Visible = false;
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed ( object sender, FormClosedEventArgs e ) {
            // Disposing the grid removes its rows, which must not save an empty passenger list.
            hasLoad = false;
            // Only the user and the plan are saved on close; the passenger list is saved each time
            // it changes. When a remember box is unchecked, null is passed in place of the object.
            User u = null;
            if (ckbUserSave.Checked) {
                u = user;
            }

            Serializer.Serialize(Application.StartupPath + @"\us.li", u);

            Plan p = null;
            if (ckbPlanSave.Checked) {
                p = plan;
            }
            Serializer.Serialize(Application.StartupPath + @"\pla.li", p);
        }

        /// <summary>
        /// 自动监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitor_Click ( object sender, EventArgs e ) {
            // Toggling keeps the group box, the timer and the caption in step as long as they
            // start in step. autoSelect also calls this handler to stop monitoring when seats
            // appear.
            groupBox2.Enabled = !groupBox2.Enabled;
            tmMonitor.Enabled = !tmMonitor.Enabled;
            if (btnMonitor.Text.Trim() == "自动监控") {
                btnMonitor.Text = "取消监控";
            } else {
                btnMonitor.Text = "自动监控";
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        private bool Login () {
            // Returns true only when the login reply contains the greeting text. A busy page, a
            // wrong-captcha page, any other reply or any exception logs a message and returns
            // false.
            bool res = false;
            try {
                ShowMsg("正在登陆……");
                // 登录第一步：获取 LoginRand
                string url = "https://dynamic.12306.cn/otsweb/loginAction.do?method=init";
                string refer = "https://dynamic.12306.cn/otsweb/loginAction.do?method=loginAysnSuggest";
                string html = HttpHelper.GetString("GET", url, refer, null, _cc);
                // The page is split on double quotes, and the fourth piece is used as loginRand.
                // For the text a"b"c"d"e, index 3 is d. A page with fewer than three quotes throws
                // and lands in the catch.
                var loginRand = html.Split('"')[3];

                // 登录第二步：Post Login 得到返回cookie
                string loginRefer = "https://dynamic.12306.cn/otsweb/loginAction.do?method=init";
                string loginUrl = "https://dynamic.12306.cn/otsweb/loginAction.do?method=login";
                StringBuilder loginParas = new StringBuilder();
                loginParas.AppendFormat("loginRand={0}", loginRand);
                loginParas.Append("&refundLogin=N");
                loginParas.Append("&refundFlag=Y");
                loginParas.AppendFormat("&loginUser.user_name={0}", HttpUtility.UrlEncode(user.Name));
                loginParas.Append("&nameErrorFocus=");
                loginParas.AppendFormat("&user.password={0}", HttpUtility.UrlEncode(user.Password));
                loginParas.Append("&passwordErrorFocus=");
                loginParas.AppendFormat("&randCode={0}", loginRandCode);
                loginParas.Append("&randErrorFocus=");
                string postRes = HttpHelper.GetString("POST", loginRefer, loginUrl, loginParas.ToString(), _cc);
                // The reply is classified by substring in this order. A page that contains both
                // the busy text and the greeting therefore counts as busy.
                if (postRes.Contains("当前访问用户过多")) {
                    ShowMsg("当前访问用户过多");
                } else if (postRes.Contains("请输入正确的验证码")) {
                    ShowMsg("请输入正确的验证码");
                } else if (postRes.Contains("您好")) {
                    res = true;
                    ShowMsg("登陆成功");
                } else {
                    ShowMsg("登陆失败:" + postRes);
                }
            } catch ( Exception ex ) {
                ShowMsg("登陆失败:" + ex.Message);
                
            }

            return res;
        }


        /// <summary>
        /// 加载列车车次列表
        /// </summary>
        private bool loadTrainList () {
            // Returns true when the page is fetched and every bookable row parses. Any failure,
            // including one malformed row, leaves the grid empty and returns false.
            try {
                ShowMsg("正在查询列车……");

                // The grid is emptied on the UI thread before the request, so a failed query does
                // not leave old rows on screen.
                this.Invoke(new Action(() => {
                    dgvTrainList.AutoGenerateColumns = false;
                    dgvTrainList.DataSource = new BindingList<Train>();
                    trainList.Clear();
                }));

                StringBuilder queryParas = new StringBuilder();
                queryParas.Append("https://dynamic.12306.cn/otsweb/order/querySingleAction.do?");
                queryParas.Append("method=queryLeftTicket");
                queryParas.AppendFormat("&orderRequest.train_date={0}", plan.TrainDate);
                // getStationCode turns station names into codes. It returns an empty string when a
                // name is not found, and the query is sent anyway.
                queryParas.AppendFormat("&orderRequest.from_station_telecode={0}", getStationCode(plan.StartStation));
                queryParas.AppendFormat("&orderRequest.to_station_telecode={0}", getStationCode(plan.EndStation));
                queryParas.Append("&orderRequest.train_no=");
                queryParas.Append("&trainPassType=QB");
                // The train-class list contains # characters. They are encoded so the address does
                // not read them as a fragment marker.
                queryParas.AppendFormat("&trainClass={0}", HttpUtility.UrlEncode("QB#D#Z#T#K#QT#"));
                queryParas.Append("&includeStudent=00");
                queryParas.Append("&seatTypeAndNum=");
                queryParas.AppendFormat("&orderRequest.start_time_str={0}", HttpUtility.UrlEncode("00:00--24:00"));

                string refer = "https://dynamic.12306.cn/otsweb/order/querySingleAction.do?method=init";
                string url = queryParas.ToString();
                var html = HttpHelper.GetString("GET", refer, url, null, _cc);
                // Non-breaking-space entities are removed first, so the seat counts come out clean
                // when split on commas.
                html = html.Replace("&nbsp;", "");
                // Each piece before a 订 character holds one train row. The last piece is only the
                // end of the page, which is why the loop stops one short. Pieces without onclick
                // are skipped.
                string[] trains = html.Split('订');
                trainList = new BindingList<Train>();
                for (int i = 0; i < trains.Length - 1; i++) {
                    if (!trains[i].Contains("onclick")) {
                        continue;
                    }

                    string se = trains[i];
                    // The booking data is the argument of getSelected. The start index skips the
                    // 13 characters of getSelected(' and the end is the marker ')>预. Split on #,
                    // the argument must give at least 14 fields, which are mapped in order to the
                    // Train properties below.
                    int subStart = se.IndexOf("getSelected('") + 13;
                    int subEnd = se.IndexOf("')>预");
                    string subStr = se.Substring(subStart, subEnd - subStart);
                    string[] mess = subStr.Split('#');

                    Train t = new Train();
                    t.TrainCode = mess[0].Trim();
                    t.LiShi = mess[1].Trim();
                    t.StartTime = mess[2].Trim();
                    t.TrainNo4 = mess[3].Trim();
                    t.StartStationCode = mess[4].Trim();
                    t.EndStationCode = mess[5].Trim();
                    t.EndTime = mess[6].Trim();
                    t.StartStationName = mess[7].Trim();
                    t.EndStationName = mess[8].Trim();
                    t.StartStationNo = mess[9].Trim();
                    t.EndStationNo = mess[10].Trim();
                    t.YpInfoDetail = mess[11].Trim();
                    t.MmStr = mess[12].Trim();
                    t.LocationCode = mess[13].Trim();
                    // The seat counts sit between the end time plus duration and the onclick text.
                    // The offset of 12 skips that pair and one separator when both times have five
                    // characters, for example 10:30,02:15 followed by a comma.
                    int ypStart = se.IndexOf(t.EndTime + "," + t.LiShi) + 12;
                    int ypEnd = se.IndexOf("onclick");
                    string ypStr = se.Substring(ypStart, ypEnd - ypStart);
                    List<string> yp = ypStr.Split(',').ToList();

                    // The last comma piece is the text before onclick, not a count, so it is
                    // dropped. At least 11 counts must remain for the assignments below.
                    yp.RemoveAt(yp.Count - 1);
                    // siftYpCount reduces counts wrapped in markup to their inner text.
                    yp = yp.Select(e => siftYpCount(e)).ToList();

                    t.YpBusiness = yp[0];
                    t.YpSpecial = yp[1];
                    t.YpOne = yp[2];
                    t.YpTwo = yp[3];
                    t.YpAdvancedSleeper = yp[4];
                    t.YpSoftSleeper = yp[5];
                    t.YpHardSleeper = yp[6];
                    t.YpSoftSeat = yp[7];
                    t.YpHardSeat = yp[8];
                    t.YpNoSeat = yp[9];
                    t.YpOther = yp[10];

                    trainList.Add(t);
                }

                // The new list is bound on the UI thread, so the grid shows this query's rows.
                this.Invoke(new Action(() => {
                    dgvTrainList.AutoGenerateColumns = false;
                    dgvTrainList.DataSource = trainList;
                }));
                ShowMsg("查询列车成功");
                return true;
            } catch ( Exception ex ) {
                ShowMsg("查询列车失败：" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 加载登陆验证码
        /// </summary>
        /// <returns></returns>
        private bool loadLoginPassCode () {

            // Downloads the login captcha with the shared cookies and shows it. The image is set
            // through Invoke, so this works from both the load thread and the click handlers.
            try {
                ShowMsg("正在加载登陆验证码");
                string refer = "https://dynamic.12306.cn/otsweb/loginAction.do?method=init";
                string url = "https://dynamic.12306.cn/otsweb/passCodeAction.do?rand=sjrand";
                Stream imgStream = HttpHelper.GetStream("GET", refer, url, null, _cc);
                this.Invoke(new Action(() => {
                    pbxLoginPassCode.Image = Image.FromStream(imgStream);
                    ShowMsg("请填写登陆验证码");
                }));
                return true;
            } catch ( Exception ex ) {
                ShowMsg("加载验证码失败" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Holds the contents of station_name.js. The file is read on the first lookup and kept for
        /// the life of the form.
        /// </summary>
        string stationAllText = string.Empty;
        /// <summary>
        /// 获取站点代号
        /// </summary>
        /// <param name="stationText"></param>
        /// <returns></returns>
        private string getStationCode(string stationText) {
            string code;
            try {
                if (string.IsNullOrEmpty(stationAllText))
                    stationAllText = File.ReadAllText(Application.StartupPath + "\\station_name.js");

                // The file is treated as a list separated by '|' in which each code follows its
                // name: in a|X|Y|b, looking up X returns Y. The first exact match wins. A missing
                // name makes First throw, which is caught, and an empty string is returned.
                var arr = stationAllText.Split('|');
                var ts = arr.Select(( i, j ) => new { Value = i, Index = j }).Where(e => e.Value == stationText.Trim()).First();
                var index = ts.Index;
                code = arr[index + 1];
                ShowMsg("得到" + stationText + "的城市码:" + code);
            } catch ( Exception ex ) {
                ShowMsg("加载城市码失败:" + ex.Message);
                code = "";
            }
            return code;
        }

        /// <summary>
        /// 预处理订单
        /// </summary>
        private bool subOrderRequest () {
            // Posts the selected train's scraped fields, then opens the passenger page and scrapes
            // left_ticket and the form token from it. Returns true only when left_ticket is
            // present. A null selectedTrain throws inside the try and returns false.
            try {
                ShowMsg("正在进行预处理");
                string url = "https://dynamic.12306.cn/otsweb/order/querySingleAction.do?method=init";
                string refer = "https://dynamic.12306.cn/otsweb/order/querySingleAction.do?method=submutOrderRequest";
                StringBuilder postParas = new StringBuilder();
                postParas.AppendFormat("station_train_code={0}", selectedTrain.TrainCode);
                postParas.AppendFormat("&train_date={0}", plan.TrainDate);
                postParas.Append("&seattype_num=");
                postParas.AppendFormat("&from_station_telecode={0}", selectedTrain.StartStationCode);
                postParas.AppendFormat("&to_station_telecode={0}", selectedTrain.EndStationCode);
                postParas.Append("&include_student=00");
                postParas.AppendFormat("&from_station_telecode_name={0}", selectedTrain.StartStationName);
                postParas.AppendFormat("&to_station_telecode_name={0}", selectedTrain.EndStationName);
                postParas.AppendFormat("&round_train_date={0}", plan.TrainDate);
                postParas.Append("&round_start_time_str=00:00--24:00");
                postParas.Append("&single_round_type=1");
                postParas.Append("&train_pass_type=QB");
                postParas.Append("&train_class_arr=QB#D#Z#T#K#QT#");
                postParas.Append("&start_time_str=00:00--24:00");
                postParas.AppendFormat("&lishi={0}", selectedTrain.LiShi);
                postParas.AppendFormat("&train_start_time={0}", selectedTrain.StartTime);
                postParas.AppendFormat("&trainno4={0}", selectedTrain.TrainNo4);
                postParas.AppendFormat("&arrive_time={0}", selectedTrain.EndTime);
                postParas.AppendFormat("&from_station_name={0}", selectedTrain.StartStationName);
                postParas.AppendFormat("&to_station_name={0}", selectedTrain.EndStationName);
                postParas.AppendFormat("&from_station_no={0}", selectedTrain.StartStationNo);
                postParas.AppendFormat("&to_station_no={0}", selectedTrain.EndStationNo);
                postParas.AppendFormat("&ypInfoDetail={0}", selectedTrain.YpInfoDetail);
                postParas.AppendFormat("&mmStr={0}", selectedTrain.MmStr);
                postParas.AppendFormat("&locationCode={0}", selectedTrain.LocationCode);

                string html = HttpHelper.GetString("POST", url, refer, postParas.ToString(), _cc);
                string refUrl = "https://dynamic.12306.cn/otsweb/order/querySingleAction.do?method=init";
                string getUrl = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                html = HttpHelper.GetString("GET", refUrl, getUrl, null, _cc);


                // Both values are read the same way: take the text from the marker onward, split
                // it on double quotes and keep index 2. For left_ticket" value="ABC" the pieces
                // are left_ticket, value= and ABC, so index 2 is ABC.
                if (html.Contains("left_ticket")) {
                    leftTicketStr = html.Substring(html.IndexOf("left_ticket")).Split('"')[2];
                    strutsToken = html.Substring(html.IndexOf("org.apache.struts.taglib.html.TOKEN")).Split('"')[2];
                    ShowMsg("预处理成功");
                    return true;
                } else if (html.Contains("var message =")) {
                    // A server message is cut out between its declaration and var messageShow. The
                    // 13 is the length of var message =, so only the text after it is shown.
                    int stSta = html.IndexOf("var message =") + 13;
                    int enSta = html.IndexOf("var messageShow");
                    string meg = html.Substring(stSta, enSta - stSta);
                    ShowMsg("预处理失败。" + meg);
                    return false;
                } else {
                    ShowMsg("预处理失败。" + html);
                    return false;
                }
            } catch ( Exception ex ) {
                ShowMsg("可能由于网络原因，预处理失败：" + ex.Message + ",请重试");
                return false;
            }
        }

        /// <summary>
        /// 加载提交验证码
        /// </summary>
        /// <returns></returns>
        private bool loadSumitPassCode () {
            // Fetches the order captcha with the shared cookies. It is requested after
            // subOrderRequest has opened the passenger page, and again whenever the user clicks
            // the image or presses Enter.
            try {
                ShowMsg("正在加载提交验证码");

                string refer = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                string url = "https://dynamic.12306.cn/otsweb/passCodeAction.do?rand=randp";
                var imgStream = HttpHelper.GetStream("GET", refer, url, null, _cc);
                this.Invoke(new Action(() => {
                    pbxSumitPassCode.Image = Image.FromStream(imgStream);
                }));
                ShowMsg("请输入提交验证码");
                return true;
            } catch ( Exception ex ) {
                ShowMsg("加载提交验证码失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 构造提交参数
        /// </summary>
        /// <returns></returns>
        private string buildSubmitParas () {
            // Builds the form body that checkOrderInfo and confirmSingleForQueueOrder share. It
            // draws on the selected train, the plan, the two scraped values and the passenger
            // list, so all of these must be set before either call.
            StringBuilder submitParas = new StringBuilder();
            submitParas.Append("checkbox0=0");
            submitParas.Append("&checkbox9=Y");
            submitParas.Append("&checkbox9=Y");
            submitParas.Append("&checkbox9=Y");
            submitParas.Append("&checkbox9=Y");
            submitParas.Append("&checkbox9=Y");
            submitParas.AppendFormat("&leftTicketStr={0}", leftTicketStr);
            submitParas.Append("&orderRequest.bed_level_order_num=000000000000000000000000000000");
            submitParas.Append("&orderRequest.cancel_flag=1");
            submitParas.AppendFormat("&orderRequest.end_time={0}", selectedTrain.EndTime);
            submitParas.AppendFormat("&orderRequest.from_station_name={0}", selectedTrain.StartStationName);
            submitParas.AppendFormat("&orderRequest.from_station_telecode={0}", selectedTrain.StartStationCode);
            submitParas.Append("&orderRequest.id_mode=Y");
            submitParas.Append("&orderRequest.reserve_flag=A");
            submitParas.Append("&orderRequest.seat_detail_type_code=");
            submitParas.Append("&orderRequest.seat_type_code=");
            submitParas.AppendFormat("&orderRequest.start_time={0}", selectedTrain.StartTime);
            submitParas.AppendFormat("&orderRequest.station_train_code={0}", selectedTrain.TrainCode);
            submitParas.Append("&orderRequest.ticket_type_order_num=");
            submitParas.AppendFormat("&orderRequest.to_station_name={0}", selectedTrain.EndStationName);
            submitParas.AppendFormat("&orderRequest.to_station_telecode={0}", selectedTrain.EndStationCode);
            submitParas.AppendFormat("&orderRequest.train_date={0}", plan.TrainDate);
            submitParas.AppendFormat("&orderRequest.train_no={0}", selectedTrain.TrainNo4);

            submitParas.AppendFormat("&org.apache.struts.taglib.html.TOKEN={0}", strutsToken);

            // Passengers are numbered from 1, and each gets the same plan.SeatType.
            // passengerTickets joins the seat, name, ID number and phone into one comma list: seat
            // 1 with name N, card C and phone P gives 1,0,1,N,1,C,P,Y.
            for (int i = 0; i < personList.Count; i++) {
                var p = personList[i];
                submitParas.AppendFormat("&passenger_{0}_cardno={1}", i + 1, p.IdentityCard);
                submitParas.AppendFormat("&passenger_{0}_cardtype=1", i + 1);
                submitParas.AppendFormat("&passenger_{0}_mobileno={1}", i + 1, p.Phone);
                submitParas.AppendFormat("&passenger_{0}_name={1}", i + 1, p.PersonName);
                submitParas.AppendFormat("&passenger_{0}_seat={1}", i + 1, plan.SeatType);
                submitParas.AppendFormat("&passenger_{0}_seat_detail=0", i + 1);
                submitParas.AppendFormat("&passenger_{0}_ticket=1", i + 1);
                submitParas.AppendFormat("&oldPassengers={0},{1},{2}", p.PersonName, 1, p.IdentityCard);
                submitParas.AppendFormat("&passengerTickets={3},0,1,{0},1,{1},{2},{4}", p.PersonName, p.IdentityCard, p.Phone, plan.SeatType, "Y");
            }

            // oldPassengers is padded to five entries, so with two passengers three empty entries
            // follow. With five or more passengers this loop runs zero times.
            for (int i = 0; i < (5 - personList.Count); i++) {
                submitParas.Append("&oldPassengers=");
            }

            // The captcha copied on the UI thread in btnSubmit_Click ends the body, so every retry
            // sends the same text.
            submitParas.AppendFormat("&randCode={0}", submitRandCode);
            submitParas.Append("&textfield=中文或拼音首字母");
            return submitParas.ToString();
        }

        /// <summary>
        /// 检查订单信息
        /// </summary>
        private bool checkOrderInfo () {
            // Posts the submit body with tFlag=dc and puts the captcha in the address as well.
            // Returns true whenever the reply parses as JSON, whatever it says, and logs the raw
            // reply for the user to read.
            try {
                ShowMsg("开始检查订单");
                string refer = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                string url = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=checkOrderInfo&rand=" + submitRandCode;
                string submit = buildSubmitParas();
                submit += "&tFlag=dc";
                string res = HttpHelper.GetString("POST", refer, url, submit, _cc);
                JObject jo = JObject.Parse(res);
                var errMsg = (string)jo["errMsg"];
                ShowMsg(res);
                return true;
            } catch ( Exception ex ) {
                ShowMsg("检查订单失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取排队长度
        /// </summary>
        private bool getQueueCount () {
            // Asks for the queue length for this train and seat. True means only that the request
            // completed; the reply is shown but not interpreted.
            try {
                ShowMsg("正在获取当前队列长度信息");
                string refer = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                StringBuilder url = new StringBuilder();
                url.AppendFormat("https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=getQueueCount");
                url.AppendFormat("&train_date={0}", plan.TrainDate);
                url.AppendFormat("&train_no={0}", selectedTrain.TrainNo4);
                url.AppendFormat("&station={0}", selectedTrain.TrainCode);
                url.AppendFormat("&seat={0}", plan.SeatType);
                url.AppendFormat("&from={0}", selectedTrain.StartStationCode);
                url.AppendFormat("&to={0}", selectedTrain.EndStationCode);
                url.AppendFormat("&ticket={0}", leftTicketStr);
                string res = HttpHelper.GetString("GET", refer, url.ToString(), null, _cc);
                ShowMsg("获取队列长度信息：" + res);
                return true;
            } catch ( Exception ex ) {
                ShowMsg("获取队列长度失败" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 提交订单
        /// </summary>
        private bool confirmSingleForQueueOrder () {
            // Posts the full submit body. The order counts as queued only when the JSON errMsg is
            // exactly Y, and any other value is shown as the reason.
            try {
                ShowMsg("已经进入最后一步，正在提交订单");
                string refer = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                string url = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=confirmSingleForQueue";
                string submit = buildSubmitParas();
                string res = HttpHelper.GetString("POST", refer, url, submit, _cc);
                JObject jo = JObject.Parse(res);
                var errMsg = (string)jo["errMsg"];
                if (errMsg == "Y") {
                    ShowMsg("提交订单成功");
                    return true;
                } else {
                    ShowMsg("提交订单失败：" + errMsg);
                    return false;
                }
            } catch ( Exception ex ) {
                ShowMsg("提交订单失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 检查订票结果
        /// </summary>
        private bool checkOrder () {
            // Asks for the order's wait time. Returns true only once the reply carries orderId;
            // otherwise it logs waitTime and waitCount. A reply that is not JSON throws and
            // returns false, so the caller keeps polling.
            try {
                ShowMsg("正在检测订票结果");
                string refer = "https://dynamic.12306.cn/otsweb/order/confirmPassengerAction.do?method=init";
                string url = "https://dynamic.12306.cn/otsweb/order/myOrderAction.do?method=queryOrderWaitTime&tourFlag=dc";
                string res = HttpHelper.GetString("GET", refer, url, null, _cc);
                JObject jo = JObject.Parse(res);
                var orderId = jo["orderId"];
                if (orderId == null) {
                    ShowMsg("waitTime:" + (string)jo["waitTime"] + "waitCount:" + (string)jo["waitCount"]);
                } else {
                    ShowMsg("恭喜！订票成功,订单号:" + (string)jo["orderId"] + ",请立马登陆12306网站完成付款");
                }

                return orderId != null;
            } catch ( Exception ex ) {
                ShowMsg("检测订票结果失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowMsg ( string msg ) {
            // Always goes through Invoke, so pool threads can call it. A worker thread waits here
            // until the UI thread has appended the line.
            this.Invoke(new Action(() => {
                // The log is cleared in one step once it passes 10000 characters; old lines are
                // not trimmed one by one.
                if (rtbMsg.TextLength > 10000) {
                    rtbMsg.Clear();
                }
                rtbMsg.AppendText("[" + DateTime.Now.ToString() + "]\n" + "   " + msg + "\n");
                rtbMsg.ScrollToCaret();
            }));
        }

        /// <summary>
        /// 获取字符中间的字符串
        /// </summary>
        public static string GetMiddleValue ( string str, string s, string e ) {
            Regex rg = new Regex("(?<=(" + s + "))[.\\s\\S]*?(?=(" + e + "))");
            return rg.Match(str).Value;
        }

        /// <summary>
        /// 筛选余票数量
        /// </summary>
        private string siftYpCount ( string i ) {

            // Strips one wrapping tag. <font color='red'>12</font> splits on > and < into an empty
            // string, font color='red', 12, /font and an empty string, and index 2 gives 12. Plain
            // values pass through unchanged.
            if (i.Contains(">")) {
                return i.Split('>', '<')[2];
            } else {
                return i;
            }
        }

        /// <summary>
        /// 重新加载乘车人列表
        /// </summary>
        public void reLoadPersonList () {
            // Builds a new list from the grid rows whose three cells all hold values, which skips
            // a row added by 新添 until it is filled in, and writes it to per.li at once. A failure
            // is shown in the log.
            try {
                personList = new List<Person>();
                foreach (DataGridViewRow dr in dgvPersonList.Rows) {
                    if (dr.Cells[0].Value != null && dr.Cells[1].Value != null && dr.Cells[2].Value != null) {
                        Person p = new Person();
                        p.PersonName = dr.Cells[0].Value.ToString();
                        p.IdentityCard = dr.Cells[1].Value.ToString();
                        p.Phone = dr.Cells[2].Value.ToString();
                        personList.Add(p);
                    }
                }
                Serializer.Serialize(Application.StartupPath + @"\per.li", personList);
            } catch ( Exception ex ) {
                ShowMsg("保存乘车人信息失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 开始监控
        /// </summary>
        public void enterMonitor ( string msg ) {
            DialogResult msgbtn = MessageBox.Show(msg, "确认", MessageBoxButtons.OKCancel);
            if (msgbtn.ToString() == "OK") {
                tmMonitor.Enabled = true;
                groupBox2.Enabled = false;
                btnMonitor.Visible = true;
                ShowMsg("已经启动自动监控，有票时将自动通知你，到时直接输入验证码点击提交");
            }
        }

        /// <summary>
        /// 获取座位类型
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string getSeatTypeByCombIndex ( int index ) {
            // Maps a seat index to a code, stores the code in plan.SeatType and returns the
            // display name. The combo box order and the grid's seat columns use the same indexes.
            // Any other index falls back to the hard-seat code, including -1 when nothing is
            // selected and 10 from the other column.
            switch (index) {
                case 0:
                    plan.SeatType = "9";
                    return "商务座";
                case 1:
                    plan.SeatType = "P";
                    return "特等座";
                case 2:
                    plan.SeatType = "M";
                    return "一等座";
                case 3:
                    plan.SeatType = "O";
                    return "二等座";
                case 4:
                    plan.SeatType = "6";
                    return "高级软卧";
                case 5:
                    plan.SeatType = "4";
                    return "软卧";
                case 6:
                    plan.SeatType = "3";
                    return "硬卧";
                case 7:
                    plan.SeatType = "2";
                    return "软座";
                case 8:
                    plan.SeatType = "1";
                    return "硬座";
                case 9:
                    plan.SeatType = "-1";
                    return "无座";
                default:
                    plan.SeatType = "1";
                    return "硬座";
            }
        }

        /// <summary>
        /// 自动选择
        /// </summary>
        public void autoSelect () {

            // Must run on the UI thread, because it reads the form controls into plan before
            // queuing work. The thread-pool part then uses only plan and the fields.
            if (string.IsNullOrEmpty(txtStartStation.Text) || string.IsNullOrEmpty(txtEndStation.Text.Trim())) {
                ShowMsg("请填写乘车区间");
                return;
            }

            if (!hasLogin) {
                ShowMsg("您还没登陆，请先登录");
                return;
            }

            // While the previous query still runs no second one starts, so only one worker
            // replaces and fills trainList at a time.
            if (isQuerying) {
                return;
            }

            plan.StartStation = txtStartStation.Text.Trim();
            plan.EndStation = txtEndStation.Text.Trim();
            plan.TrainDate = dtpDate.Value.ToString("yyyy-MM-dd");
            // Called for its side effect: it sets plan.SeatType from the combo box.
            getSeatTypeByCombIndex(cbxSeatType.SelectedIndex);
            plan.TrainCode = txtTainCode.Text.Trim();

            isQuerying = true;
            ThreadPool.QueueUserWorkItem(e => {
                bool hasYp = false;
                bool b = loadTrainList();
                if (b) {
                    // Seats are watched only when a train code has been typed. Without one, the
                    // call is just a query that fills the grid.
                    if (!string.IsNullOrEmpty(plan.TrainCode) && !string.IsNullOrEmpty(plan.SeatType)) {
                        // Each seat code checks its own column for the typed train. A count means
                        // seats are available only when it contains none of 无, * or -, and the
                        // dash check also rules out the -- placeholder.
                        switch (plan.SeatType) {
                            case "9":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpBusiness.Contains("无") && !i.YpBusiness.Contains("*") && !i.YpBusiness.Contains("-")).Count() > 0;
                                break;
                            case "P":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpSpecial.Contains("无") && !i.YpSpecial.Contains("*") && !i.YpSpecial.Contains("-")).Count() > 0;
                                break;
                            case "M":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpOne.Contains("无") && !i.YpOne.Contains("*") && !i.YpOne.Contains("-")).Count() > 0;
                                break;
                            case "O":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpTwo.Contains("无") && !i.YpTwo.Contains("*") && !i.YpTwo.Contains("-")).Count() > 0;
                                break;
                            case "6":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpAdvancedSleeper.Contains("无") && !i.YpAdvancedSleeper.Contains("*") && !i.YpAdvancedSleeper.Contains("-")).Count() > 0;
                                break;
                            case "4":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpSoftSleeper.Contains("无") && !i.YpSoftSleeper.Contains("*") && !i.YpSoftSleeper.Contains("-")).Count() > 0;
                                break;
                            case "3":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpHardSleeper.Contains("无") && !i.YpHardSleeper.Contains("*") && !i.YpHardSleeper.Contains("-")).Count() > 0;
                                break;
                            case "2":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpSoftSeat.Contains("无") && !i.YpSoftSeat.Contains("*") && !i.YpSoftSeat.Contains("-")).Count() > 0;
                                break;
                            case "1":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpHardSeat.Contains("无") && !i.YpHardSeat.Contains("*") && !i.YpHardSeat.Contains("-")).Count() > 0;
                                break;
                            case "-1":
                                hasYp = this.trainList.Where(i => i.TrainCode == plan.TrainCode && !i.YpNoSeat.Contains("无") && !i.YpNoSeat.Contains("*") && !i.YpNoSeat.Contains("-")).Count() > 0;
                                break;
                        }

                        if (hasYp) {
                            Sounds.Play("QiangPiaoTool.ypl.wav");
                            this.Invoke(new Action(() => {
                                // Monitoring is switched off through the button handler, so the
                                // timer, the group box and the caption change together and no more
                                // ticks start queries.
                                if (tmMonitor.Enabled) {
                                    btnMonitor_Click(null, null);
                                }
                                this.WindowState = FormWindowState.Normal;
                                this.TopMost = true;
                                Random r = new Random((int)DateTime.Now.Ticks);
                                Point rest = this.Location;
                                // The window jumps 8 times by r.Next(8) minus 4, that is -4 to 3
                                // pixels on each axis, and returns each time. With two 15 ms
                                // sleeps per round, the UI thread is held for about 240 ms.
                                for (int i = 0; i < 8; i++) {
                                    this.Location = new Point(rest.X + r.Next(8) - 4, rest.Y + r.Next(8) - 4);
                                    Thread.Sleep(15);
                                    this.Location = rest;
                                    Thread.Sleep(15);
                                }
                            }));
                            // The watched train is taken from the fresh list and pre-processed at
                            // once. The user then only has to type the order captcha and press
                            // submit.
                            selectedTrain = this.trainList.Where(i => i.TrainCode == plan.TrainCode).FirstOrDefault();
                            b = subOrderRequest();
                            if (b) {
                                loadSumitPassCode();
                            }
                        }
                    }
                }
                isQuerying = false;
            });
        }

        #endregion
    }
}
