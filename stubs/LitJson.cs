// LitJson 的替身（replacement）：注册表里没有 LitJson，这里只给出脚本调用的成员，
// 实际的 JSON 读写交给 Newtonsoft.Json。
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonData
    {
        readonly JToken token;

        internal JsonData(JToken token) { this.token = token; }

        public int Count => token.Children().Count();
        public JsonData this[int index] => new JsonData(token[index]);
        public string ToJson() => token.ToString(Formatting.None);
    }

    public static class JsonMapper
    {
        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj);
        public static JsonData ToObject(string json) => new JsonData(JToken.Parse(json));
        public static T ToObject<T>(string json) => JsonConvert.DeserializeObject<T>(json);
    }
}
