/*
 * Tests DORRALIO's RecordRepository against the record table: the constructor truncates it and
 * inserts two records, the 20-foot MSCU one first and the 40-foot CSNU one second, so CSNU is the
 * newest and heads every newest-first result. The tests cover daily numbering on insert, each
 * GetList filter, hex-stored case numbers, chart data, the newest-N query, and update and delete.
 */
using System;
using System.Linq;
using DORRALIO.Code;
using DORRALIO.Model;
using Xunit;

namespace DORRALIO.Tests
{
    /// <summary>
    /// 检验记录：编号、筛选、十六进制箱号、图表数据、最新 N 条、修改与删除
    /// </summary>
    public class RecordTests
    {
        private readonly RecordRepository repo = new RecordRepository();

        public RecordTests()
        {
            TestDb.Reset("record");
            repo.Insert(new RecordModel { CaseNumber = "MSCU1234567", Driver = "王五", GrossWeight = 12300, TareWeight = 2300, NetWeight = 10000,
                                          Censor = "张三", Client = "远洋物流", Operator = "op", NormType = "20英尺", State = "合格", Lamp = 1, Device = "01" }).Wait();
            repo.Insert(new RecordModel { CaseNumber = "CSNU7654321", Driver = "钱七", GrossWeight = 23800, TareWeight = 3800, NetWeight = 20000,
                                          Censor = "李四", Client = "港口集团", Operator = "op", NormType = "40英尺", State = "不合格", Lamp = 2, Device = "02" }).Wait();
        }

        [Fact]
        public void Insert_NumbersTheDaysRecords()
        {
            var third = repo.Insert(new RecordModel { CaseNumber = "TGHU0000001", Device = "01" }).Result;
            // A number is today's yyyyMMdd plus a five-digit sequence; this is the third record of
            // the day, so it ends in 00003, and GetList lists newest first.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "00003", third.Number);
            Assert.Equal(new[] { "00003", "00002", "00001" }, repo.GetList(null, null, null, null, null, null).Result.Select(r => r.Number.Substring(8)));

            // 删掉第一条后，新记录不重用现有的编号
            repo.Delete(repo.GetList(null, null, null, null, null, null).Result.Last().Id).Wait();
            // With 00001 deleted two rows remain, yet the next number is 00004, not 00003: the
            // sequence follows the highest number of the day, not the row count.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "00004", repo.Insert(new RecordModel { CaseNumber = "TGHU0000002", Device = "01" }).Result.Number);
        }

        [Fact]
        public void GetList_AppliesEachFilter()
        {
            // Each filter defaults to null, so every call below sets only the filters it checks.
            string[] Cases(string keyWord = null, string device = null, DateTime? start = null, DateTime? end = null, string normType = null, string state = null)
                => repo.GetList(keyWord, device, start, end, normType, state).Result.Select(r => r.CaseNumber).ToArray();

            Assert.Equal(new[] { "CSNU7654321", "MSCU1234567" }, Cases());
            // The keyword 远洋 matches the client name of the MSCU record, not its case number.
            Assert.Equal(new[] { "MSCU1234567" }, Cases(keyWord: "远洋"));
            Assert.Equal(new[] { "CSNU7654321" }, Cases(device: "02"));
            Assert.Equal(new[] { "MSCU1234567" }, Cases(normType: "20英尺"));
            Assert.Equal(new[] { "CSNU7654321" }, Cases(state: "不合格"));
            // 全部 for norm type and state means no filter, so both records come back.
            Assert.Equal(2, Cases(normType: "全部", state: "全部").Length);
            Assert.Equal(2, Cases(start: DateTime.Now.AddHours(-1), end: DateTime.Now.AddHours(1)).Length);
            Assert.Empty(Cases(start: DateTime.Now.AddDays(-2), end: DateTime.Now.AddDays(-1)));
            // 只给一端时间时不筛选
            Assert.Equal(2, Cases(start: DateTime.Now.AddDays(1)).Length);
        }

        [Fact]
        public void TypeOneRows_ReadTheHexCaseNumberBackAsText()
        {
            // The raw row has type 1 and stores its case number as space-separated hex byte text;
            // GetTop and GetList are both expected to return the plain text asserted below, and
            // NOW() makes this row the newest so it leads both results.
            TestDb.Execute("INSERT INTO record (number,time,casenumber,type,device) VALUES ('x',NOW(),@hex,1,'01')", new { hex = "54 47 48 55 37 36 35 34 33 32 31" });
            Assert.Equal("TGHU7654321", repo.GetTop(1).Result.Single().CaseNumber);
            Assert.Equal("TGHU7654321", repo.GetList(null, "01", null, null, null, null).Result.First().CaseNumber);
        }

        [Fact]
        public void ChartSource_AndTopN()
        {
            // Only the CSNU record belongs to device 02 in the hour around now; Lamp comes back as
            // a short, hence the (short)2.
            var chart = repo.GetChartSource(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), "02").Result.Single();
            Assert.Equal(new object[] { 20000, "不合格", (short)2 }, new object[] { chart.NetWeight, chart.State, chart.Lamp });
            Assert.Equal(2, repo.GetChartSource(null, null, null).Result.Count);

            Assert.Equal(new[] { "CSNU7654321" }, repo.GetTop(1).Result.Select(r => r.CaseNumber));
            Assert.Equal(2, repo.GetTop(5).Result.Count);
        }

        [Fact]
        public void UpdateAndDelete()
        {
            var record = repo.GetTop(1).Result.Single();
            record.Censor = "张三";
            record.Client = "远洋物流";
            record.NetWeight = 19900;
            record.TareWeight = 3900;
            record.NormType = "20英尺";
            record.Operator = "op2";
            // GrossWeight is set to 1, but the reload still shows 23800: Update writes the other
            // changed fields and leaves gross weight as stored.
            record.GrossWeight = 1;
            Assert.Equal(1, repo.Update(record).Result);
            var read = repo.GetTop(1).Result.Single();
            Assert.Equal(new object[] { "张三", "远洋物流", 19900, 3900, "20英尺", "op2", 23800 },
                         new object[] { read.Censor, read.Client, read.NetWeight, read.TareWeight, read.NormType, read.Operator, read.GrossWeight });

            Assert.Equal(1, repo.Delete(record.Id).Result);
            // Deleting the newest record leaves only MSCU.
            Assert.Equal(new[] { "MSCU1234567" }, repo.GetTop(5).Result.Select(r => r.CaseNumber));
        }
    }
}
