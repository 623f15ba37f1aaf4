/*
 * End-to-end tests that drive a real Form1 against the Python booking stub run by the BookingSite
 * fixture. The constructor rewrites the three saved files before every test, so each form starts
 * with the same user, plan and single passenger. Open records how many captcha codes the stub has
 * issued before the form starts. Code uses that mark to wait for a code issued after it. LoggedIn
 * builds on Open: it logs in and waits until the automatic first query has finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QiangPiaoTool;
using Xunit;

namespace Tests {
    /// <summary>
    /// The class fixture gives every test in this class one shared stub process and one shared data
    /// file.
    /// </summary>
    public class QiangPiaoToolTests : IClassFixture<BookingSite> {
        readonly BookingSite site;
        static readonly Person passenger = new Person { PersonName = "张三", IdentityCard = "110101199001011234", Phone = "13800000000" };

        public QiangPiaoToolTests ( BookingSite site ) {
            this.site = site;
            // xUnit makes a new instance for each test, so files deleted or changed by one test
            // are restored before the next.
            Save(new User { Name = "zhangsan", Password = "123456" }, new Plan { StartStation = "北京南", EndStation = "上海虹桥", TrainDate = "2026-12-20" });
        }

        static string Saved ( string name ) => Path.Combine(Application.StartupPath, name);

        static void Save ( User user, Plan plan ) {
            Serializer.Serialize(Saved("us.li"), user);
            Serializer.Serialize(Saved("pla.li"), plan);
            Serializer.Serialize(Saved("per.li"), new List<Person> { passenger });
        }

        FormRunner Open ( out int mark ) {
            // Taking the mark before the form starts keeps codes issued for earlier forms from
            // being picked up.
            mark = site.Issued;
            var f = new FormRunner();
            f.WaitLog("请填写登陆验证码");
            return f;
        }

        FormRunner LoggedIn () {
            var f = Open(out int mark);
            f.Type("txtLoginPassCode", site.Code("sjrand", mark));
            f.Click("btnLogin");
            // Waiting on the private isQuerying field as well as the log line ensures the first
            // query is over before the test acts.
            f.WaitLog("查询列车成功");
            var querying = typeof(Form1).GetField("isQuerying", BindingFlags.NonPublic | BindingFlags.Instance);
            BookingSite.Wait(() => !(bool)querying.GetValue(f.Form));
            return f;
        }

        [Fact]
        public void StartRestoresSavedUserPlanAndPassengersAndShowsTheLoginCode () {
            using (var f = Open(out _)) {
                // The text boxes must show the saved user name, password and both stations.
                Assert.Equal(new[] { "zhangsan", "123456", "北京南", "上海虹桥" },
                    new[] { "txtUid", "txtPwd", "txtStartStation", "txtEndStation" }.Select(n => f.Ui(() => f.Control<TextBox>(n).Text)));
                Assert.Equal(new DateTime(2026, 12, 20), f.Ui(() => f.Control<DateTimePicker>("dtpDate").Value.Date));
                Assert.Equal("张三", f.Ui(() => f.Control<DataGridView>("dgvPersonList").Rows[0].Cells[0].Value));
                Assert.NotNull(f.Ui(() => f.Control<PictureBox>("pbxLoginPassCode").Image));
            }
        }

        [Fact]
        public void LoginNeedsEveryFieldAndTheRightCodeThenQueriesByItself () {
            // Order matters here. Empty fields are refused before any login attempt is logged.
            // Then a wrong code is refused. Then a query while logged out is refused.
            using (var f = Open(out int mark)) {
                f.Click("btnLogin");
                f.WaitLog("登陆信息填写不完整");
                Assert.DoesNotContain("正在登陆", f.Log);

                f.Type("txtLoginPassCode", "0000");
                f.Click("btnLogin");
                f.WaitLog("请输入正确的验证码");
                f.Click("btnQuery");
                f.WaitLog("您还没登陆，请先登录");

                // The stub's stored password becomes one containing +, &, = and %. This checks
                // that such a password still logs in when typed and posted.
                site.EditData("\"abc123\"", "\"abc+1&2=%\"");
                f.Type("txtUid", "lisi");
                f.Type("txtPwd", "abc+1&2=%");
                // Code returns the latest login code issued since the form opened, so it still
                // fits if a failed attempt made the form fetch another.
                f.Type("txtLoginPassCode", site.Code("sjrand", mark));
                f.Click("btnLogin");
                f.WaitLog("登陆成功");
                f.WaitLog("查询列车成功");
            }
        }

        [Fact]
        public void ClickingTheLoginCodeImageFetchesANewCodeThatLogsIn () {
            using (var f = Open(out _)) {
                int mark = site.Issued;
                // OnClick is protected, so it is invoked by reflection on the UI thread to act
                // like a user click on the picture.
                var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                f.Ui(() => onClick.Invoke(f.Control<PictureBox>("pbxLoginPassCode"), new object[] { EventArgs.Empty }));
                // The mark taken just before the click means only the newly fetched code can
                // match.
                f.Type("txtLoginPassCode", site.Code("sjrand", mark));
                f.Click("btnLogin");
                f.WaitLog("登陆成功");
            }
        }

        [Fact]
        public void QueryFillsTheGridWithTheRouteTrainsAndNeedsARoute () {
            using (var f = LoggedIn()) {
                // The column names are Train property names that the grid binds to.
                Assert.Equal(2, f.Ui(() => f.Trains.Rows.Count));
                Assert.Equal(new[] { "G101", "北京南", "上海虹桥", "07:00", "12:38", "05:38", "6", "--", "25", "10", "--" },
                    new[] { "TrainCode", "StartStationName", "EndStationName", "StartTime", "EndTime", "LiShi", "YpBusiness", "YpSpecial", "YpOne", "YpNOSeat", "YpOther" }.Select(c => f.Cell(0, c)));
                Assert.Equal("无", f.Cell(1, "YpTwo"));

                // Clearing the start station leaves no route, so the query is refused before
                // anything is sent.
                f.Type("txtStartStation", "");
                f.Click("btnQuery");
                f.WaitLog("请填写乘车区间");
            }
        }

        [Fact]
        public void ClickingASeatCellWithSeatsPreBooksAndShowsTheOrderCode () {
            using (var f = LoggedIn()) {
                // On row 1 neither column is expected to open the confirm dialog. ClickTrainCell
                // waits a second and checks that none appeared, and no pre-booking may start.
                f.ClickTrainCell(1, 9, false);
                f.ClickTrainCell(1, 7, false);
                Assert.DoesNotContain("正在进行预处理", f.Log);

                int mark = site.Issued;
                f.ClickTrainCell(0, 9, true);
                f.WaitLog("预处理成功");
                f.WaitLog("请输入提交验证码");
                // The order code is only awaited here, which shows the stub issued a randp code
                // after the mark.
                site.Code("randp", mark);
                Assert.NotNull(f.Ui(() => f.Control<PictureBox>("pbxSumitPassCode").Image));
            }
        }

        [Fact]
        public void SubmitWithTheOrderCodeBooksASeatForThePassenger () {
            using (var f = LoggedIn()) {
                // Submitting before any pre-booking or code is refused.
                f.Click("btnSubmit");
                f.WaitLog("你还没有填写验证码");

                // Booking one seat should lower this count by exactly one once the grid is queried
                // again.
                int before = int.Parse(f.Cell(0, "YpTwo"));
                int mark = site.Issued;
                f.ClickTrainCell(0, 9, true);
                f.WaitLog("请输入提交验证码");
                f.Type("txtSubmitPassCode", site.Code("randp", mark));
                f.Click("btnSubmit");
                f.WaitLog("恭喜！订票成功,订单号:E");

                f.Click("btnQuery");
                // The count is 2 because the login's automatic query already logged this text
                // once.
                f.WaitLog("查询列车成功", 2);
                Assert.Equal(before - 1, int.Parse(f.Cell(0, "YpTwo")));
            }
        }

        [Fact]
        public void MonitorStopsAndPreBooksWhenTheWatchedClassGetsSeats () {
            // Both strings must match the stub's data file exactly; EditData asserts the first is
            // present. They differ only in the fourth seat count, 0 against 5.
            const string soldOut = "\"05:36\", \"seats\": [0, \"--\", 12, 0,", seats = "\"05:36\", \"seats\": [0, \"--\", 12, 5,";
            using (var f = LoggedIn()) {
                f.Type("txtTainCode", "G105");
                // Index 3 selects seat code O, per the mapping the seat index test checks.
                f.Ui(() => f.Control<ComboBox>("cbxSeatType").SelectedIndex = 3);
                var tick = typeof(Form1).GetMethod("tmMonitor_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Two ticks run back to back on the UI thread. The sleep gives any extra query
                // from the second tick time to reach the log before the query-start message is
                // counted.
                f.Ui(() => { tick.Invoke(f.Form, new object[] { null, EventArgs.Empty }); tick.Invoke(f.Form, new object[] { null, EventArgs.Empty }); });
                f.WaitLog("查询列车成功", 2);
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(2, f.Log.Split(new[] { "正在查询列车" }, StringSplitOptions.None).Length - 1);
                Assert.Equal(2, f.Ui(() => f.Trains.Rows.Count));

                // Starting the monitor runs a query that still finds the watched class sold out,
                // so no pre-booking may start.
                f.Click("btnMonitor");
                f.WaitLog("查询列车成功", 3);
                Assert.DoesNotContain("正在进行预处理", f.Log);

                // The finally block restores the shared data file even when an assertion fails, so
                // later tests see the original counts.
                site.EditData(soldOut, seats);
                try {
                    f.WaitLog("请输入提交验证码");
                    Assert.Contains("预处理成功", f.Log);
                    // After a hit the monitor should be off again, with its button text reset and
                    // groupBox2 enabled.
                    Assert.Equal("自动监控", f.Ui(() => f.Control<Button>("btnMonitor").Text));
                    Assert.True(f.Ui(() => f.Control<GroupBox>("groupBox2").Enabled));
                } finally {
                    site.EditData(seats, soldOut);
                }
            }
        }

        [Fact]
        public void AddedEditedAndDeletedPassengersAreWrittenToPerLiAndShownAfterARestart () {
            using (var f = Open(out _)) {
                var grid = f.Control<DataGridView>("dgvPersonList");
                // Mimics a user edit: selecting the cell, opening the editor, setting its text and
                // ending the edit commits the value to the bound list.
                Action<int, int, string> edit = ( row, cell, text ) => f.Ui(() => {
                    grid.CurrentCell = grid.Rows[row].Cells[cell];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = text;
                    grid.EndEdit();
                });
                edit(0, 2, "13900000000");
                // per.li already holds the change right after the edit, before the form closes.
                Assert.Equal("13900000000", ((List<Person>)Serializer.Deserialize(Saved("per.li"))).Single().Phone);

                f.Ui(() => f.Control<BindingNavigator>("bnPersonList").AddNewItem.PerformClick());
                edit(1, 0, "李四");
                edit(1, 1, "110101199202021234");
                edit(1, 2, "13700000000");
            }
            // The constructor does not run between these two forms, so this form loads the per.li
            // written by the first one.
            using (var f = Open(out _)) {
                var grid = f.Control<DataGridView>("dgvPersonList");
                Assert.Equal(new[] { "张三", "李四" }, f.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));

                // DeleteItem removes the current row, the first one in a freshly opened form,
                // which leaves only the added passenger.
                f.Ui(() => f.Control<BindingNavigator>("bnPersonList").DeleteItem.PerformClick());
                Assert.Equal("李四", ((List<Person>)Serializer.Deserialize(Saved("per.li"))).Single().PersonName);
            }
        }

        [Fact]
        public void CheckedRememberBoxesKeepUserAndPlanUncheckedOnesForgetThem () {
            // Passing null deletes both files, so the form starts with empty user and plan fields.
            Serializer.Serialize(Saved("us.li"), null);
            Serializer.Serialize(Saved("pla.li"), null);
            using (var f = Open(out int mark)) {
                f.Type("txtUid", "zhangsan");
                f.Type("txtPwd", "123456");
                f.Type("txtStartStation", "北京");
                f.Type("txtEndStation", "上海");
                f.Type("txtLoginPassCode", site.Code("sjrand", mark));
                f.Click("btnLogin");
                f.WaitLog("查询列车成功");
            }
            // Closing after a successful login wrote the typed user and plan, with the remember
            // boxes left as the form sets them.
            Assert.Equal("zhangsan", ((User)Serializer.Deserialize(Saved("us.li"))).Name);
            Assert.Equal("上海", ((Plan)Serializer.Deserialize(Saved("pla.li"))).EndStation);

            using (var f = Open(out _)) {
                Assert.Equal("北京", f.Ui(() => f.Control<TextBox>("txtStartStation").Text));
                // Unchecking both boxes before closing makes the close forget the user and plan,
                // so the next form starts blank.
                f.Ui(() => f.Control<CheckBox>("ckbUserSave").Checked = false);
                f.Ui(() => f.Control<CheckBox>("ckbPlanSave").Checked = false);
            }
            using (var f = Open(out _)) {
                Assert.Equal("", f.Ui(() => f.Control<TextBox>("txtUid").Text));
                Assert.Equal("", f.Ui(() => f.Control<TextBox>("txtStartStation").Text));
            }
        }

        [Fact]
        public void SeatIndexGivesItsSeatCodeAndAnyOtherIndexHardSeat () {
            // The form is never shown, and only methods that set plan or return text are called on
            // it.
            using (var form = new Form1()) {
                var plan = typeof(Form1).GetField("plan", BindingFlags.NonPublic | BindingFlags.Instance);
                // getSeatTypeByCombIndex writes plan.SeatType as a side effect, read here through
                // reflection. Indexes 0 to 9 each give their own code. Both 10 and -1 fall back to
                // code 1, the hard seat, as the next assertion's name confirms.
                Assert.Equal(new[] { "9", "P", "M", "O", "6", "4", "3", "2", "1", "-1", "1", "1" },
                    new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, -1 }.Select(i => { form.getSeatTypeByCombIndex(i); return ((Plan)plan.GetValue(form)).SeatType; }));
                Assert.Equal("硬座", form.getSeatTypeByCombIndex(10));
            }
        }

        [Fact]
        public void SiftYpCountUnwrapsAMarkedUpCountAndKeepsAPlainOne () {
            using (var form = new Form1()) {
                var sift = typeof(Form1).GetMethod("siftYpCount", BindingFlags.NonPublic | BindingFlags.Instance);
                // Markup around a count is removed; a plain count comes back unchanged.
                Assert.Equal("无", sift.Invoke(form, new object[] { "<font color='darkgray'>无</font>" }));
                Assert.Equal("12", sift.Invoke(form, new object[] { "12" }));
            }
        }

        [Fact]
        public void AStationMissingFromTheListGivesAnEmptyCodeAndTheQueryStillGoesOut () {
            using (var f = LoggedIn()) {
                // An unknown station makes the code lookup fail, yet the query is still sent and
                // reported as successful, and it returns no trains.
                f.Type("txtStartStation", "火星");
                f.Click("btnQuery");
                f.WaitLog("查询列车成功", 2);
                Assert.Contains("加载城市码失败", f.Log);
                Assert.Equal(0, f.Ui(() => f.Trains.Rows.Count));
            }
        }
    }
}
