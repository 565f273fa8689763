/*
 * Example: part 001's library end to end against its database (myconn in App.config): adds a
 * censor, a client and a driver, inserts an inspection record for them and lists today's records.
 * Adding a name that is already there gives -1 and leaves the row that has it.
 */
using System;
using DORRALIO.Code;
using DORRALIO.Model;

namespace Example
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("censor: " + new CensorRepository().Insert(new CensorModel { Name = "张三" }).Result);
            Console.WriteLine("client: " + new ClientRepository().Insert(new ClientModel { Name = "远洋物流" }).Result);
            Console.WriteLine("driver: " + new DriverRepository().Insert(new DriverModel { Code = 7, Name = "王五" }).Result);

            var tare = new ConfigRepository().Get().FeetWeight20;
            var driver = new DriverRepository().Get(7).Result;
            var record = new RecordRepository().Insert(new RecordModel { CaseNumber = "MSCU1234567", Driver = driver.Name, Censor = "张三", Client = "远洋物流",
                                                                         Operator = "admin", GrossWeight = 12300, TareWeight = tare, NetWeight = 12300 - tare,
                                                                         NormType = "20英尺", State = "合格", Device = "01" }).Result;
            Console.WriteLine("record: " + record.Number);

            foreach (var r in new RecordRepository().GetList(null, null, DateTime.Today, DateTime.Today.AddDays(1), null, null).Result)
                Console.WriteLine($"{r.Number} {r.Time:HH:mm:ss} {r.CaseNumber} {r.NormType} {r.NetWeight}kg {r.State} {r.Driver}/{r.Censor}/{r.Client}");
        }
    }
}
