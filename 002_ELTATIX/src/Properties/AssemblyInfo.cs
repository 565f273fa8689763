using System.Runtime.CompilerServices;

// log4net 读取程序配置文件中的 log4net 节（loginfo / logerror 两个记录器）
[assembly: log4net.Config.XmlConfigurator(Watch = false)]
[assembly: InternalsVisibleTo("ELTATIX.Tests")]
