// Part of the netDxf stand-in: reads the lines and arcs of an ASCII DXF file's ENTITIES section,
// the entities the profile editor imports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using netDxf.Entities;

namespace netDxf
{
    public partial class DxfDocument
    {
        public IEnumerable<Line> Lines => _entities.OfType<Line>();

        public IEnumerable<Arc> Arcs => _entities.OfType<Arc>();

        public static DxfDocument Load(string file)
        {
            using (var stream = File.OpenRead(file))
                return Load(stream);
        }

        /// <summary>
        /// This reads only ASCII files and keeps only the LINE and ARC entities of the ENTITIES
        /// section, with their points, radius and angles but not their layer, colour or line type.
        /// netDxf's Load also reads binary files and every section.
        /// </summary>
        public static DxfDocument Load(Stream stream)
        {
            var doc = new DxfDocument();
            var pairs = ReadPairs(new StreamReader(stream)).ToList();
            bool inEntities = false;
            for (int i = 0; i < pairs.Count; i++)
            {
                var pair = pairs[i];
                if (pair.Key == 2 && i > 0 && pairs[i - 1].Value == "SECTION")
                    inEntities = pair.Value == "ENTITIES";
                if (!inEntities || pair.Key != 0 || pair.Value != "LINE" && pair.Value != "ARC")
                    continue;
                var groups = new Dictionary<int, double>();
                for (int j = i + 1; j < pairs.Count && pairs[j].Key != 0; j++)
                {
                    double value;
                    if (double.TryParse(pairs[j].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                        groups[pairs[j].Key] = value;
                }
                Func<int, double> g = code => groups.TryGetValue(code, out var v) ? v : 0;
                if (pair.Value == "LINE")
                    doc.AddEntity(new Line(new Vector3(g(10), g(20), g(30)), new Vector3(g(11), g(21), g(31))));
                else
                    doc.AddEntity(new Arc { Center = new Vector3(g(10), g(20), g(30)), Radius = g(40), StartAngle = g(50), EndAngle = g(51) });
            }
            return doc;
        }

        private static IEnumerable<KeyValuePair<int, string>> ReadPairs(TextReader reader)
        {
            string code;
            while ((code = reader.ReadLine()) != null)
            {
                string value = reader.ReadLine();
                int key;
                if (value == null || !int.TryParse(code.Trim(), out key))
                    throw new InvalidDataException("Not an ASCII DXF file.");
                yield return new KeyValuePair<int, string>(key, value.Trim());
            }
        }
    }
}
