// Stand-in for Unity's Resources (see README.md): prefabs, sounds and materials read from Host.ResourcesPath.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
        /// <summary>
        /// Only these three kinds of file load here; Unity's Resources.Load also finds textures and
        /// other assets, which give null in this stub.
        /// </summary>
        static readonly string[] endings = { ".prefab", ".wav", ".mat" };

        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            foreach (var end in endings)
            {
                string file = Path.Combine(Host.ResourcesPath, path + end);
                if (!File.Exists(file)) continue;
                string key = path + end;
                if (!cache.TryGetValue(key, out var asset) || !asset)
                {
                    string name = Path.GetFileName(path);
                    asset = end == ".prefab" ? Prefab.Read(file)
                          : end == ".wav" ? new AudioClip { name = name }
                          : new Material { name = name };
                    cache[key] = asset;
                }
                if (type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }
    }
}
