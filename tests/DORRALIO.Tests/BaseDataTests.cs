/*
 * Tests the DORRALIO repositories for censors, devices, drivers, operators, print fields and
 * settings against the test database, blocking on each returned task with Result or Wait. xUnit
 * builds a new instance for each test, so the constructor truncates the six tables every time and
 * row ids start again from 1, which the fixed ids used below depend on. Each test inserts, reads
 * back, edits and deletes through one repository and checks the affected-row counts, and -1 is
 * expected whenever a name or code is already taken.
 */
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Spreadsheet;
using DORRALIO.Code;
using DORRALIO.Dto;
using DORRALIO.Model;
using Xunit;

namespace DORRALIO.Tests
{
    /// <summary>
    /// 基础数据：检验员、客户、设备、司机、操作员、打印字段与配置
    /// </summary>
    public class BaseDataTests
    {
        public BaseDataTests() => TestDb.Reset("censor", "client", "device", "driver", "operator", "printset");

        [Fact]
        public void Censors_AddListGetEditDelete()
        {
            var repo = new CensorRepository();
            // Insert and Update report one affected row; after Delete, Get of the old id is
            // expected to give null rather than throw.
            Assert.Equal(1, repo.Insert(new CensorModel { Name = "张三" }).Result);
            var censor = repo.GetList().Result.Single();
            censor.Name = "李四";
            Assert.Equal(1, repo.Update(censor).Result);
            Assert.Equal("李四", repo.Get(censor.Id).Result.Name);
            Assert.Equal(1, repo.Delete(censor.Id).Result);
            Assert.Null(repo.Get(censor.Id).Result);
        }

        [Fact]
        public void Devices_AddListEditDelete()
        {
            var repo = new DeviceRepository();
            Assert.Equal(1, repo.Insert(new DeviceModel { Name = "1#", Ip = "127.0.0.1", Port = 502, Code = "01" }).Result);
            var device = repo.GetList().Result.Single();
            // Boxing the three values into object arrays lets one Equal compare them element by
            // element, so Port must come back as the int 502.
            Assert.Equal(new object[] { "127.0.0.1", 502, "01" }, new object[] { device.Ip, device.Port, device.Code });
            device.Port = 503;
            Assert.Equal(1, repo.Update(device).Result);
            Assert.Equal(503, repo.GetList().Result.Single().Port);
            Assert.Equal(1, repo.Delete(device.Id).Result);
            Assert.Empty(repo.GetList().Result);
        }

        [Fact]
        public void Drivers_AddEditDelete_GetLooksUpByCode()
        {
            var repo = new DriverRepository();
            Assert.Equal(1, repo.Insert(new DriverModel { Code = 17, Name = "王五" }).Result);
            var driver = repo.GetList().Result.Single();
            // Get on drivers takes the driver code: Get(17) finds the row, while Get with the
            // row's Id, which is not 17, finds nothing.
            Assert.Equal("王五", repo.Get(17).Result.Name);
            Assert.Null(repo.Get(driver.Id).Result);
            driver.Code = 18;
            Assert.Equal(1, repo.Update(driver).Result);
            // Update keeps the row and rewrites its code, so looking up the new code 18 returns
            // the same Id.
            Assert.Equal(driver.Id, repo.Get(18).Result.Id);
            Assert.Equal(1, repo.Delete(driver.Id).Result);
            Assert.Empty(repo.GetList().Result);
        }

        [Fact]
        public void Operators_AddEditDelete_LoginByNameAndPassword()
        {
            var repo = new OperatorRepository();
            Assert.Equal(1, repo.Insert(new OperatorModel { Name = "op", Pwd = "Abc", TrueName = "赵六", Role = 1 }).Result);
            var op = repo.Get("op", "Abc").Result;
            Assert.Equal("赵六", op.TrueName);
            // Login compares the password case-sensitively: Abc matched, abc does not.
            Assert.Null(repo.Get("op", "abc").Result);
            op.Pwd = "xyz";
            Assert.Equal(1, repo.Update(op).Result);
            Assert.Equal(op.Id, repo.Get("op", "xyz").Result.Id);
            // Get by Id hands back the stored password as written, here xyz.
            Assert.Equal("xyz", repo.Get(op.Id).Result.Pwd);
            Assert.Equal(1, repo.Delete(op.Id).Result);
            Assert.Empty(repo.GetList().Result);
        }

        [Fact]
        public void PrintFields_ListGetUpdate_AndSwitchInUse()
        {
            // After the truncate these rows get ids 1 and 2, so Get(2) is the NetWeight field with
            // inuse 0 and Get(3) below is expected to be null.
            TestDb.Execute("INSERT INTO printset (fieldname,displayname,cellcoord,inuse) VALUES ('CaseNumber','箱号','B3',1),('NetWeight','净重','D5',0)", null);
            var repo = new PrintSetRepository();
            // GetList here is synchronous and is expected to list the fields in id order.
            Assert.Equal(new[] { "CaseNumber", "NetWeight" }, repo.GetList().Select(p => p.FieldName));
            var field = repo.Get(2).Result;
            Assert.False(field.InUse);
            // A cell coordinate may list several cells separated by a comma; both the Update and
            // the SetState change must survive the reload.
            field.CellCoord = "D5,F5";
            Assert.Equal(1, repo.Update(field).Result);
            Assert.Equal(1, repo.SetState(2, true).Result);
            field = repo.Get(2).Result;
            Assert.Equal("D5,F5", field.CellCoord);
            Assert.True(field.InUse);
            Assert.Null(repo.Get(3).Result);
        }

        [Fact]
        public void Settings_UpdatesReadBack_EnumsAndFloats()
        {
            var repo = new ConfigRepository();
            var set = new ConfigDto { DriverSetCaseNumber = true, FeetWeight20 = 2200, FeetWeight40 = 3900, PaperKind = PaperKind.A5,
                                      Orientation = PageOrientation.Landscape, Top = 1.25f, Bottom = 2.5f, Left = 0.5f, Right = 0.6f };
            // The expected counts match the fields read back below: two feet weights, six print
            // settings (paper kind, orientation, four margins) and one case-number switch.
            Assert.Equal(2, repo.UpdateFeetSetAsync(set).Result);
            Assert.Equal(6, repo.UpdatePrintSetAsync(set).Result);
            Assert.Equal(1, repo.UpdateCaseNumberSetAsync(set).Result);
            var read = repo.GetAsync().Result;
            Assert.Equal(new object[] { true, 2200, 3900, PaperKind.A5, PageOrientation.Landscape, 1.25f, 2.5f, 0.5f, 0.6f },
                         new object[] { read.DriverSetCaseNumber, read.FeetWeight20, read.FeetWeight40, read.PaperKind, read.Orientation, read.Top, read.Bottom, read.Left, read.Right });

            // 写回 ConfigDto 的默认值（即建库时的配置）
            var defaults = new ConfigDto();
            // The constructor does not truncate the settings, so without this write-back the
            // changed values would carry into later tests; Wait is enough because the counts are
            // not checked here.
            repo.UpdateFeetSetAsync(defaults).Wait();
            repo.UpdatePrintSetAsync(defaults).Wait();
            repo.UpdateCaseNumberSetAsync(defaults).Wait();
            read = repo.Get();
            Assert.Equal(new object[] { false, 2300, 3800, PaperKind.A4, PageOrientation.Portrait, 1.8f, 1.8f, 0.7f, 0.7f },
                         new object[] { read.DriverSetCaseNumber, read.FeetWeight20, read.FeetWeight40, read.PaperKind, read.Orientation, read.Top, read.Bottom, read.Left, read.Right });
        }

        [Fact]
        public void TakenNames_AreRefusedWithMinusOne()
        {
            var censors = new CensorRepository();
            censors.Insert(new CensorModel { Name = "张三" }).Wait();
            censors.Insert(new CensorModel { Name = "李四" }).Wait();
            // Censor names must be unique: inserting 张三 again, and renaming row 2 (李四 after the
            // truncate) to 张三, both give -1.
            Assert.Equal(-1, censors.Insert(new CensorModel { Name = "张三" }).Result);
            Assert.Equal(-1, censors.Update(new CensorModel { Id = 2, Name = "张三" }).Result);

            // 司机：名称或工号任一重复即拒绝
            var drivers = new DriverRepository();
            drivers.Insert(new DriverModel { Code = 1, Name = "王五" }).Wait();
            drivers.Insert(new DriverModel { Code = 2, Name = "钱七" }).Wait();
            Assert.Equal(-1, drivers.Insert(new DriverModel { Code = 3, Name = "王五" }).Result);
            Assert.Equal(-1, drivers.Insert(new DriverModel { Code = 1, Name = "孙八" }).Result);
            // Row 2 keeps its own name, yet moving it to code 1, which 王五 holds, is refused.
            Assert.Equal(-1, drivers.Update(new DriverModel { Id = 2, Code = 1, Name = "钱七" }).Result);
        }
    }
}
