using Newtonsoft.Json;

namespace Common
{
    public class JsonSerializeClass
    {
        public static string JsonSerialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static class DeepCopy
        {
            /// <summary>A new object read back from the JSON of the source.</summary>
            public static T Clone<T>(T source)
            {
                return JsonConvert.DeserializeObject<T>(JsonSerialize(source));
            }
        }
    }
}
