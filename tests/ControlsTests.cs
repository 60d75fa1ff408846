/*
 * Unit tests that drive the custom controls, the code-table text formatter and the table export
 * and import helpers directly. Each test builds its own inputs and checks visible state rather
 * than relying on a shared fixture. The code-table test changes a static setting and restores it
 * in a finally block. The export tests write into one temp folder and read the files back.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using DraraRio.Data;
using ElteLor.Windows.Forms;
using Xunit;

namespace McMix.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void GroupBoxValueIsTheTagOfTheCheckedRadio()
        {
            MirenoGroupBox g = new MirenoGroupBox();
            // Only r0 starts checked, so Value first reports its tag "0". Assigning the number 1
            // must then check the radio tagged "1", and Value is read back as that tag string.
            MirenoRadioButton r0 = new MirenoRadioButton { Tag = "0", Checked = true }, r1 = new MirenoRadioButton { Tag = "1" };
            g.Controls.AddRange(new Control[] { r0, r1 });
            Assert.Equal("0", g.Value);
            g.Value = 1;
            Assert.True(r1.Checked);
            Assert.Equal("1", g.Value);
        }

        [Fact]
        public void NumberBoxTakesASingleTypedDigit()
        {
            MirenoNumericUpDown n = new MirenoNumericUpDown { Maximum = 100 };
            n.Value = 5;
            // The private UpdateEditText is invoked by reflection so the edit text shows 5 before
            // any typing. Controls[1] is the inner edit box of a NumericUpDown, and typing "2"
            // must replace the value with 2 rather than append to make 52.
            n.GetType().GetMethod("UpdateEditText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(n, null);
            n.Controls[1].Text = "2";
            Assert.Equal(2, n.Value);
        }

        [Fact]
        public void GridFiltersItsTableAndDeletesSelectedRows()
        {
            DataTable t = new DataTable();
            t.Columns.Add("mautin", typeof(int));
            t.Columns.Add("locham");
            // Rows 1 to 5 get B, A, B, A, B, so the filter on 'A' leaves rows 2 and 4.
            // AcceptChanges makes the rows Unchanged, so a delete leaves them in the table marked
            // Deleted instead of removing an Added row outright.
            for (int i = 1; i <= 5; i++) t.Rows.Add(i, i % 2 == 0 ? "A" : "B");
            t.AcceptChanges();
            // The grid is never placed on a form, so it gets its own BindingContext to bind to the
            // table and create rows.
            MirenoDataGridView grid = new MirenoDataGridView { AllowUserToAddRows = false, BindingContext = new BindingContext() };
            grid.DataSource = t;
            grid.Filter("locham='A'");
            Assert.Equal(2, grid.RowCount);
            grid.UnFilter();
            Assert.Equal(5, grid.RowCount);
            string told = "";
            // The handler appends the first cell of every row reported as deleted, so the result
            // shows both which rows were reported and how many.
            grid.OnMirenoGridDeleteRow += e => told += e.Row.Cells[0].Value;
            grid.ClearSelection();
            // Row index 2 holds mautin 3. After the delete the grid shows 4 rows, while the table
            // still holds that row at index 2 with state Deleted.
            grid.Rows[2].Selected = true;
            grid.DeleteSelected();
            Assert.Equal("3", told);
            Assert.Equal(4, grid.RowCount);
            Assert.Equal(DataRowState.Deleted, t.Rows[2].RowState);
        }

        [Fact]
        public void AbcCodeTableTurnsUnicodeIntoTcvn3()
        {
            // CodeTable is static, so the old value is saved and put back in finally to keep other
            // tests unaffected. Under "Unicode" the text must come back unchanged.
            string old = SelvaRa.Common.PublicVars.CodeTable;
            try
            {
                SelvaRa.Common.PublicVars.CodeTable = "ABC";
                Assert.Equal("\u00a7Ò thi Kú I", SelvaRa.PubFuncs.FormatText("Đề thi Kỳ I"));
                SelvaRa.Common.PublicVars.CodeTable = "Unicode";
                Assert.Equal("Đề thi", SelvaRa.PubFuncs.FormatText("Đề thi"));
            }
            finally { SelvaRa.Common.PublicVars.CodeTable = old; }
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void ExcelExportReadsBack(string ext)
        {
            DataTable t = new DataTable("data");
            t.Columns.Add("mamon");
            t.Columns.Add("made");
            t.Columns.Add("diem", typeof(double));
            t.Rows.Add("TOAN", "101", 7.5);
            t.Rows.Add("LY", "102", 9);
            // Both formats share one temp folder, and each file is deleted once read. The made
            // column is compared through ToString, so the check passes whether it reads back as
            // text or as a number. The diem column must come back as a double.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mcmix_ext")).FullName, "kq" + ext);
            ExternalData.Export(t, file);
            DataTable back = ExternalData.ReadData(file, "data", "YES");
            File.Delete(file);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("LY", back.Rows[1]["mamon"]);
            Assert.Equal("102", back.Rows[1]["made"].ToString());
            Assert.Equal(7.5, (double)back.Rows[0]["diem"]);
        }

        [Fact]
        public void ListExportWritesTheAskedFormat()
        {
            DataTable t = new DataTable("data");
            t.Columns.Add("mamon");
            t.Columns.Add("diem", typeof(double));
            t.Rows.Add("TOAN", 7.5);
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mcmix_ext")).FullName;
            // The XLSX export is read back from a sheet named "Values", not from the table name
            // "data". The Xml export keeps only column 1 under the given header. ReadXml without a
            // schema infers string columns, so the value reads back as "7.5".
            new ElteLor.Data.MirenoToExcel().ExportDetails(t, ElteLor.Data.MirenoToExcel.ExportFormat.XLSX, Path.Combine(dir, "ds.xlsx"));
            Assert.Equal("TOAN", ExternalData.ReadData(Path.Combine(dir, "ds.xlsx"), "Values", "YES").Rows[0]["mamon"]);
            new ElteLor.Data.MirenoToExcel().ExportDetails(t, new[] { 1 }, new[] { "Điểm" }, ElteLor.Data.MirenoToExcel.ExportFormat.Xml, Path.Combine(dir, "ds.xml"));
            DataSet back = new DataSet();
            back.ReadXml(Path.Combine(dir, "ds.xml"));
            Assert.Equal("7.5", back.Tables[0].Rows[0]["Điểm"]);
        }
    }
}
