/*
 * Keeps each key's value together with its expiry time as one JSON file in a folder, with the file
 * name built from the key by FileHelper.CheckFileName. Expiry is checked lazily: Read deletes a
 * file it finds expired or null, so Contains, Get and GetCount can all remove stale files as a
 * side effect. Keys that map to the same file name share one entry.
 */
using System;
using System.IO;
using System.Linq;
using CydeTo.Helper;
using Newtonsoft.Json;

namespace CydeTo.Caching
{
    /// <summary>
    /// A cache of T values kept as one JSON file per key in a folder; each entry ends at its expiry time.
    /// </summary>
    public class FileCache<T>
    {
        private class Entry
        {
            public DateTimeOffset Expires { get; set; }

            public T Value { get; set; }
        }

        private readonly string _directory;

        public FileCache(string directory)
        {
            _directory = directory;
        }

        string PathOf(string key)
        {
            return Path.Combine(_directory, FileHelper.CheckFileName(key) + ".json");
        }

        Entry Read(string path)
        {
            try
            {
                // A file that cannot be read or is not valid JSON is treated as missing and left
                // on disk.
                var entry = JsonConvert.DeserializeObject<Entry>(File.ReadAllText(path));
                // DateTimeOffset compares instants, so the offset stored with an expiry does not
                // change the result.
                if (entry != null && entry.Expires > DateTimeOffset.UtcNow)
                    return entry;
                // An IOException from this delete is caught below, and the entry is still reported
                // as missing.
                File.Delete(path);
            }
            catch (IOException)
            {
            }
            catch (JsonException)
            {
            }
            return null;
        }

        public bool Contains(string key)
        {
            var path = PathOf(key);
            return File.Exists(path) && Read(path) != null;
        }

        public void Add(string key, T value, DateTimeOffset expires)
        {
            // The folder is created only on the first Add, which is why the other methods check
            // for it or for the file first. Add overwrites any earlier file for the key; an expiry
            // already in the past is written, then deleted by the next read.
            Directory.CreateDirectory(_directory);
            File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(new Entry { Expires = expires, Value = value }));
        }

        /// <summary>
        /// The value under key, or default(T) when it is missing or expired.
        /// </summary>
        public T Get(string key)
        {
            var path = PathOf(key);
            if (!File.Exists(path))
                return default(T);
            var entry = Read(path);
            return entry == null ? default(T) : entry.Value;
        }

        public void Remove(string key)
        {
            var path = PathOf(key);
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// The number of entries that have not expired.
        /// </summary>
        public int GetCount()
        {
            if (!Directory.Exists(_directory))
                return 0;
            // Every file is fully read, and expired ones are deleted while counting.
            return Directory.GetFiles(_directory, "*.json").Count(f => Read(f) != null);
        }

        public void CleanCache()
        {
            if (!Directory.Exists(_directory))
                return;
            // Every .json file is removed whether it has expired or not, and the folder itself
            // stays.
            foreach (var file in Directory.GetFiles(_directory, "*.json"))
                File.Delete(file);
        }
    }
}
