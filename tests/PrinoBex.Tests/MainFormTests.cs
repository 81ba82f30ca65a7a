/*
 * These tests drive the notification list form through the shared AgentFixture. Each test loads
 * the fake service with notifications through _f.Service.Set, runs form actions inside _f.Run, and
 * reads the list back through _f.Rows as "server:id" strings. The fixture is shared by the whole
 * class, so each test sets the service's notifications and refreshes the grid itself before it
 * asserts. Deletions are checked through _f.Service.Deleted, and the tray count through
 * TrayIconManager.Instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrinoBex.Properties;
using ScriptManagerServer;
using Xunit;

namespace PrinoBex.Tests
{
    public class MainFormTests : IClassFixture<AgentFixture>
    {
        private readonly AgentFixture _f;

        public MainFormTests(AgentFixture fixture)
        {
            _f = fixture;
        }

        /// <summary>
        /// Builds a Warning whose CreationDate is minutesAgo before now, so a smaller number is
        /// newer. The descriptions carry the id: N(7, ...) has the full description "full 7".
        /// </summary>
        private static NotificationInfo N(int id, string server, int minutesAgo)
        {
            return new NotificationInfo
                       {
                           Id = id,
                           ServerName = server,
                           CreationDate = DateTime.Now.AddMinutes(-minutesAgo),
                           Level = NotificationLevel.Warning,
                           ShortDescription = "short " + id,
                           FullDescription = "full " + id
                       };
        }

        [Fact]
        public void ListIsGroupedByServerCommonFirstAndNewestFirst()
        {
            // Expected order, traced: id 3 has an empty server, so it comes first under the common
            // group name. SRV-A follows with 2 (5 minutes ago) before 4 (40). SRV-B follows with 5
            // (1 minute ago) before 1 (30).
            _f.Service.Set(N(1, "SRV-B", 30), N(2, "SRV-A", 5), N(3, "", 50), N(4, "SRV-A", 40), N(5, "SRV-B", 1));

            string common = strings.CommonNotificationsGroupName;
            Assert.Equal(new[] {common + ":3", "SRV-A:2", "SRV-A:4", "SRV-B:5", "SRV-B:1"},
                         _f.Run(() => { _f.Form.RefreshNotificationsGrid(); return _f.Rows(); }));
        }

        [Fact]
        public void TrayIconShowsTheCount()
        {
            _f.Service.Set(N(1, "SRV-A", 1), N(2, "SRV-A", 2), N(3, "", 3));

            // Three notifications fall into two groups (SRV-A and common), yet the expected count
            // is 3, so the tray counts notifications, not groups.
            Assert.Equal(3, _f.Run(() => { _f.Form.RefreshNotificationsGrid(); return TrayIconManager.Instance.Count; }));
        }

        [Fact]
        public void NotificationFiredByTheServerIsListed()
        {
            _f.Service.Set(N(1, "SRV-A", 10));
            _f.Run(() => _f.Form.RefreshNotificationsGrid());

            // Fire is called outside _f.Run, the way the server would push a notification. The
            // test then polls until the new row (0 minutes ago) sits above the older one (10
            // minutes ago).
            _f.Service.Fire(N(2, "SRV-A", 0));

            Assert.True(_f.WaitFor(() => _f.Rows().SequenceEqual(new[] {"SRV-A:2", "SRV-A:1"})));
        }

        [Fact]
        public void OpenShowsTheSelectedNotification()
        {
            _f.Service.Set(N(7, "SRV-A", 1));

            string shown = _f.Run(() =>
                {
                    _f.Form.RefreshNotificationsGrid();
                    // The caption must be the server name and the single TextBox must hold the
                    // full description, as in "SRV-A|full 7". Closing the view means later calls
                    // to Single on OpenForms do not find it.
                    _f.List.Items[0].Selected = true;
                    _f.Menu("menuOpen").PerformClick();

                    Form view = Application.OpenForms.OfType<ViewNotificationForm>().Single();
                    string text = view.Text + "|" + view.Controls.OfType<TextBox>().Single().Text;
                    view.Close();
                    return text;
                });

            Assert.Equal("SRV-A|full 7", shown);
        }

        [Fact]
        public void DeleteRemovesTheSelectedNotification()
        {
            _f.Service.Set(N(1, "SRV-A", 1), N(2, "SRV-A", 2));

            var rows = _f.Run(() =>
                {
                    _f.Form.RefreshNotificationsGrid();
                    // Row 1 is id 2, because it was created 2 minutes ago and so is older than id
                    // 1. The delete therefore reports 2, and only "SRV-A:1" remains.
                    _f.List.Items[1].Selected = true;
                    _f.Menu("menuDelete").PerformClick();
                    return _f.Rows();
                });

            Assert.Equal(new[] {2}, _f.Service.Deleted);
            Assert.Equal(new[] {"SRV-A:1"}, rows);
        }

        [Fact]
        public void RemoveAllAsksAndDeletesAll()
        {
            _f.Service.Set(N(1, "SRV-A", 1), N(2, "", 2));
            _f.Run(() => _f.Form.RefreshNotificationsGrid());

            string asked = null;
            var rows = _f.Run(() =>
                {
                    // The confirmation box is modal, and PerformClick does not return until it
                    // closes. A timer on the same thread checks every 100 ms for a modal form,
                    // records its caption and answers Yes.
                    Timer answer = new Timer {Interval = 100};
                    answer.Tick += (sender, args) =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                            if (box != null)
                            {
                                answer.Stop();
                                asked = box.Text;
                                box.DialogResult = DialogResult.Yes;
                            }
                        };
                    answer.Start();

                    _f.Menu("menuRemoveAll").PerformClick();
                    return _f.Rows();
                });

            Assert.Equal(strings.WarningWord, asked);
            // Remove all reaches the service as a single delete with id 0.
            Assert.Equal(new[] {0}, _f.Service.Deleted);
            Assert.Empty(rows);
        }
    }
}
