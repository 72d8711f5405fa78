using System;
using System.Windows.Forms;
using Xunit;

namespace MasterControlPanel_v2._0.Tests
{
    public class DstTests {
        /// <summary>
        /// Clicks "Edit Custom Dates" and runs edit on the dialog while it is shown.
        /// </summary>
        static void EditCustomDates(frmMasterControlPanel form, Action<frmDST> edit) {
            form.tabControl.SelectedTab = form.tabDST;
            Ui.WhenShown(f => f is frmDST, f => edit((frmDST)f));
            form.cmdDST.PerformClick();
        }

        static string Day(frmDST dialog, int year, int column) {
            return dialog.dgvDates.Rows[year].Cells[column].Value.ToString();
        }

        [Fact]
        public void CustomDatesEditedInTheDialogReachTheClock() {
            frmMasterControlPanel form = Ui.Start();
            try {
                EditAndSend(form);
                form = Ui.Restart(form);
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)));
                CheckAndCancel(form);
            } finally {
                Ui.Stop(form);
            }
        }

        static void EditAndSend(frmMasterControlPanel form) {
            Ui.Choose(form, "COM6");
            bool refused = false;
            EditCustomDates(form, dialog => {
                Assert.Equal(48, dialog.dgvDates.Rows.Count);
                Assert.Equal((DateTime.UtcNow.Year + 40).ToString(), dialog.dgvDates.Rows[40].Cells[0].Value.ToString());
                dialog.dgvDates.Rows[0].Cells[1].Value = "20";
                // November has no 31st.
                dialog.dgvDates.Rows[40].Cells[2].Value = "31";
                Ui.WhenShown(f => !(f is frmDST) && !(f is frmMasterControlPanel), box => {
                    refused = true;
                    box.Close();
                });
                dialog.cmdOK.PerformClick();
                Assert.True(refused);
                Assert.True(dialog.Visible);
                dialog.dgvDates.Rows[40].Cells[2].Value = "25";
                dialog.cmdOK.PerformClick();
            });
            form.cmdSend.PerformClick();
        }

        static void CheckAndCancel(frmMasterControlPanel form) {
            EditCustomDates(form, dialog => {
                Assert.Equal("20", Day(dialog, 0, 1));
                Assert.Equal("25", Day(dialog, 40, 2));
                dialog.dgvDates.Rows[1].Cells[1].Value = "21";
                dialog.cmdCancel.PerformClick();
            });
            EditCustomDates(form, dialog => {
                Assert.NotEqual("21", Day(dialog, 1, 1));
                dialog.cmdCancel.PerformClick();
            });
        }
    }
}
