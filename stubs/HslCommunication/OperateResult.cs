/*
 * A stand-in for HslCommunication's result types and JSON extension, written from the program's
 * callers: OperateResult {IsSuccess, Message}, OperateResult<T> {Content} and
 * HslExtension.ToJsonString (Newtonsoft.Json). It also declares the namespaces that the program
 * only names in `using` lines (BasicFramework, Enthernet, Profinet.Omron), each holding one
 * internal marker type, because a namespace of a referenced assembly exists only through a type.
 */
using Newtonsoft.Json;

namespace HslCommunication
{
    /// <summary>
    /// 操作结果：成功与否及失败信息。
    /// </summary>
    public class OperateResult
    {
        /// <summary>成功的结果。</summary>
        public OperateResult() { IsSuccess = true; }

        /// <summary>失败的结果，带失败信息。</summary>
        public OperateResult(string message) { Message = message; }

        /// <summary>是否成功。</summary>
        public bool IsSuccess { get; set; }

        /// <summary>失败时的说明。</summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 带内容的操作结果。
    /// </summary>
    public class OperateResult<T> : OperateResult
    {
        /// <summary>成功的结果，带内容。</summary>
        public OperateResult(T content) { Content = content; }

        /// <summary>失败的结果，带失败信息。</summary>
        public OperateResult(string message) : base(message) { }

        /// <summary>结果内容。</summary>
        public T Content { get; set; }
    }

    /// <summary>
    /// 扩展方法。
    /// </summary>
    public static class HslExtension
    {
        /// <summary>对象转 JSON 字符串（JsonConvert.SerializeObject）。</summary>
        public static string ToJsonString(this object obj, Formatting formatting = Formatting.Indented)
        {
            return JsonConvert.SerializeObject(obj, formatting);
        }
    }
}

namespace HslCommunication.BasicFramework { internal static class NamespaceMarker { } }
namespace HslCommunication.Enthernet { internal static class NamespaceMarker { } }
namespace HslCommunication.Profinet.Omron { internal static class NamespaceMarker { } }
