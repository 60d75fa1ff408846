using System;
using System.Data;
using System.IO;
using System.Linq;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Scanner;
using Xunit;

namespace McMix.Tests
{
    public class RecogTests
    {
        [Fact]
        public void BatchImportedAgainReplacesItsRows()
        {
            PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "recog-" + Guid.NewGuid().ToString("N"));
            DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
            PublicVars.CurExam = "KT1";
            DbConnect.ResetConnecttion();
            PublicVars.CurPaperInfo = new SubPaper { Nbr = "TOAN" };
            DbConnect.ExecSql("Insert Into baithi(mamon,mautin,locham) Values('TOAN',1,'1'),('TOAN',2,'1'),('LY',3,'1'),('TOAN',4,'2')");
            Assert.Equal(4, Progress.PrepareLocham("1"));
            Assert.Equal(new[] { "3 LY", "4 TOAN" }, DbConnect.Select("Select mautin, mamon From baithi Order By mautin").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            Assert.Equal(4, Progress.PrepareLocham("3"));
        }
    }
}
