using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Calrilio.Membership.Services.Cache
{
    /// <summary>
    /// The app's offline cache: each key is one JSON file in a folder under the local application
    /// data folder. Reading a key never stored throws KeyNotFoundException.
    /// </summary>
    public class ObjectCache
    {
        private static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Calrilio.Membership", "cache");

        public async Task InsertObject<T>(string key, T value)
        {
            Directory.CreateDirectory(Folder);
            using (var writer = new StreamWriter(PathOf(key)))
            {
                await writer.WriteAsync(JsonConvert.SerializeObject(value));
            }
        }

        public async Task<T> GetObject<T>(string key)
        {
            var path = PathOf(key);
            if (!File.Exists(path))
            {
                throw new KeyNotFoundException($"Nothing is cached under {key}.");
            }
            using (var reader = new StreamReader(path))
            {
                return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
            }
        }

        private static string PathOf(string key)
        {
            return Path.Combine(Folder, key + ".json");
        }
    }
}
