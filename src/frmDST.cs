/*
 * Edits 48 years of daylight-saving change dates in a dialog. The caller fills it with
 * LoadDSTDates, shows it, and then reads the public fields. Only an OK that passes every row
 * writes those fields and sets updateDST, so a false updateDST means nothing changed. Each grid
 * row pairs one year, counted up from the start-year box, with its spring and fall day, while the
 * month and hour boxes apply to every row.
 */
using System;
using System.Windows.Forms;
namespace MasterControlPanel_v2._0
{
    public partial class frmDST : Form {
        public bool updateDST = false;
        public int springMonth;
        public int fallMonth;
        public int springTime;
        public int fallTime;
        // The start year less 2000, as the main form's dstBaseYear holds it.
        public int startYear;
        public DateTime[] springDatesToLoad = new DateTime[48];
        public DateTime[] fallDatesToLoad = new DateTime[48];

        public frmDST() {
            InitializeComponent();
        }

        /// <summary>
        /// Both arrays need at least 48 entries, and both hours must lie in 0 to 23, the hour
        /// boxes' range, or setting Value throws.
        /// </summary>
        public void LoadDSTDates(DateTime[] springDates, DateTime[] fallDates, byte springHour, byte fallHour) {
            Array.Copy(springDates, springDatesToLoad, 48);
            Array.Copy(fallDates, fallDatesToLoad, 48);
            // Every entry holds the same base year and the two months.
            startYear = springDates[0].Year - 2000;
            springMonth = springDates[0].Month;
            fallMonth = fallDates[0].Month;
            springTime = springHour;
            fallTime = fallHour;

            // Before a clock has sent its dates they are all empty, and the year shows as 2000.
            nudStartYear.Value = Math.Max(nudStartYear.Minimum, 2000 + startYear);
            nudSpringMonth.Value = springMonth;
            nudFallMonth.Value = fallMonth;
            nudSpringHour.Value = springHour;
            nudFallHour.Value = fallHour;
            dgvDates.Rows.Clear();
            for (int i = 0; i < 48; i++) {
                // Row i shows the start year plus i, so with 2021 in the box the fourth row reads
                // 2024.
                dgvDates.Rows.Add((int)nudStartYear.Value + i, springDatesToLoad[i].Day, fallDatesToLoad[i].Day);
            }
        }

        /// <summary>
        /// Only the year column moves: the days stay in their rows and are checked against the new
        /// years on OK. Setting the box in LoadDSTDates also lands here, before the rows are
        /// rebuilt.
        /// </summary>
        private void nudStartYear_ValueChanged(object sender, EventArgs e) {
            for (int i = 0; i < dgvDates.Rows.Count; i++) {
                dgvDates.Rows[i].Cells[0].Value = (int)nudStartYear.Value + i;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            // Every date is built into local arrays first, so a refused row leaves the public
            // fields and updateDST as they were.
            DateTime[] spring = new DateTime[48];
            DateTime[] fall = new DateTime[48];
            int year = (int)nudStartYear.Value;
            for (int i = 0; i < 48; i++) {
                // A day that its month does not have is refused, and the dialog stays open.
                if (!ReadDate(i, 1, year + i, (int)nudSpringMonth.Value, (int)nudSpringHour.Value, out spring[i])
                    || !ReadDate(i, 2, year + i, (int)nudFallMonth.Value, (int)nudFallHour.Value, out fall[i])) {
                    MessageBox.Show(this, "Year " + (year + i) + " has no such day in that month.", Text);
                    return;
                }
            }
            startYear = year - 2000;
            springMonth = (int)nudSpringMonth.Value;
            fallMonth = (int)nudFallMonth.Value;
            springTime = (int)nudSpringHour.Value;
            fallTime = (int)nudFallHour.Value;
            springDatesToLoad = spring;
            fallDatesToLoad = fall;
            updateDST = true;
            Close();
        }

        /// <summary>
        /// Column 1 is spring and column 2 is fall. An empty or non-numeric cell fails, as does a
        /// day past the month's end: day 29 of month 2 passes for 2024 but fails for 2023.
        /// </summary>
        private bool ReadDate(int row, int column, int year, int month, int hour, out DateTime date) {
            int day;
            date = default(DateTime);
            object value = dgvDates.Rows[row].Cells[column].Value;
            if (value == null || !int.TryParse(value.ToString(), out day)) return false;
            if (day < 1 || day > DateTime.DaysInMonth(year, month)) return false;
            date = new DateTime(year, month, day, hour, 0, 0);
            return true;
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
