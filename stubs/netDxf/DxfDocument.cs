// Stand-in for netDxf's DxfDocument: collects entities and saves them as an ASCII or binary DXF file
// (the header, the tables of the line types, text and dimension styles that the entities use, the blocks
// of the dimensions, and the entities of the model space).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace netDxf
{
    public partial class DxfDocument
    {
        private readonly List<EntityObject> _entities = new List<EntityObject>();
        private readonly Dictionary<string, LineType> _lineTypes = new Dictionary<string, LineType>();
        private readonly Dictionary<string, TextStyle> _textStyles = new Dictionary<string, TextStyle>();
        private readonly Dictionary<string, DimensionStyle> _dimStyles = new Dictionary<string, DimensionStyle>();
        private readonly List<AlignedDimension> _dimBlocks = new List<AlignedDimension>();

        public HeaderVariables DrawingVariables { get; } = new HeaderVariables();

        public void AddEntity(EntityObject entity)
        {
            _entities.Add(entity);
        }

        /// <summary>
        /// Writes the drawing to the file; false when it could not be written
        /// </summary>
        public bool Save(string file, bool isBinary = false)
        {
            try
            {
                using (var stream = File.Create(file))
                    Save(stream, isBinary);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void Save(Stream stream, bool isBinary = false)
        {
            _lineTypes.Clear();
            _textStyles.Clear();
            _dimStyles.Clear();
            _dimBlocks.Clear();
            Use(LineType.Continuous);
            Use(DimensionStyle.Default);
            foreach (var entity in _entities)
                entity.Collect(this);

            var w = new DxfWriter(stream, isBinary, DrawingVariables.AcadVer);
            w.Write(999, "DXF");
            w.Section("HEADER");
            w.Write(9, "$ACADVER");
            // Only AutoCad2007 gets its own version code and any other version is written as
            // AC1015, whereas netDxf writes each version's own code.
            w.Write(1, DrawingVariables.AcadVer == DxfVersion.AutoCad2007 ? "AC1021" : "AC1015");
            w.Write(9, "$HANDSEED");
            // A fixed handle seed and fixed millimetre units (4) are written, with no other header
            // variable, whereas netDxf writes the next free handle and the document's own header
            // values.
            w.Write(5, "FFFFF");
            w.Write(9, "$INSUNITS");
            w.Write(70, (short)4);
            w.EndSection();

            w.Section("TABLES");
            var modelSpace = "";
            var blocks = new[] { "*Model_Space", "*Paper_Space" }.Concat(_dimBlocks.Select(d => d.BlockName)).ToList();
            var blockRecords = new Dictionary<string, string>();
            w.Table("LTYPE", _lineTypes.Values, "AcDbLinetypeTableRecord", lt =>
            {
                w.Write(2, lt.Name);
                w.Write(70, (short)0);
                w.Write(3, lt.Description ?? "");
                w.Write(72, (short)65);
                w.Write(73, (short)lt.Segments.Length);
                w.Write(40, lt.Segments.Sum(s => System.Math.Abs(s)));
                foreach (var s in lt.Segments)
                {
                    w.Write(49, s);
                    w.Write(74, (short)0);
                }
            });
            // Only layer 0 is written and every entity is put on it, whereas netDxf writes each
            // layer the document holds.
            w.Table("LAYER", new[] { "0" }, "AcDbLayerTableRecord", name =>
            {
                w.Write(2, name);
                w.Write(70, (short)0);
                w.Write(62, (short)7);
                w.Write(6, LineType.Continuous.Name);
            });
            var styleHandles = new Dictionary<string, string>();
            w.Table("STYLE", _textStyles.Values, "AcDbTextStyleTableRecord", ts =>
            {
                styleHandles[ts.Name] = w.LastHandle;
                w.Write(2, ts.Name);
                w.Write(70, (short)(ts.IsVertical ? 4 : 0));
                w.Write(40, ts.Height);
                w.Write(41, 1.0);
                w.Write(50, 0.0);
                w.Write(71, (short)0);
                w.Write(42, ts.Height > 0 ? ts.Height : 2.5);
                w.Write(3, ts.FontFile);
                w.Write(4, "");
            });
            w.Table("APPID", new[] { "ACAD" }, "AcDbRegAppTableRecord", name =>
            {
                w.Write(2, name);
                w.Write(70, (short)0);
            });
            w.Table("DIMSTYLE", _dimStyles.Values, "AcDbDimStyleTableRecord", ds =>
            {
                w.Write(2, ds.Name);
                w.Write(70, (short)0);
                w.Write(3, ds.DIMPOST ?? "");
                w.Write(140, ds.DIMTXT);
                w.Write(78, (short)(ds.SuppressLinearTrailingZeros ? 8 : 0));
                w.Write(340, styleHandles[ds.DIMTXSTY.Name]);
            });
            w.Table("BLOCK_RECORD", blocks, "AcDbBlockTableRecord", name =>
            {
                blockRecords[name] = w.LastHandle;
                w.Write(2, name);
            });
            w.EndSection();
            modelSpace = blockRecords["*Model_Space"];

            w.Section("BLOCKS");
            foreach (var name in blocks)
            {
                var owner = blockRecords[name];
                var dim = _dimBlocks.FirstOrDefault(d => d.BlockName == name);
                w.EntityStart("BLOCK", owner);
                w.Write(100, "AcDbBlockBegin");
                w.Write(2, name);
                w.Write(70, (short)(dim != null ? 1 : 0));
                w.WritePoint(10, new Vector3());
                w.Write(3, name);
                w.Write(1, "");
                if (dim != null)
                {
                    foreach (var e in dim.Block())
                        e.Write(w, owner);
                }
                w.EntityStart("ENDBLK", owner);
                w.Write(100, "AcDbBlockEnd");
            }
            w.EndSection();

            w.Section("ENTITIES");
            foreach (var entity in _entities)
                entity.Write(w, modelSpace);
            w.EndSection();

            // The OBJECTS section holds one empty dictionary here, whereas netDxf writes the named
            // object dictionary with entries such as layouts and groups.
            w.Section("OBJECTS");
            w.Write(0, "DICTIONARY");
            w.Write(5, w.NextHandle());
            w.Write(330, "0");
            w.Write(100, "AcDbDictionary");
            w.Write(281, (short)1);
            w.EndSection();
            w.Write(0, "EOF");
            w.Flush();
        }

        internal void Use(LineType lineType)
        {
            if (lineType != null && lineType.Name != "ByLayer" && !_lineTypes.ContainsKey(lineType.Name))
                _lineTypes[lineType.Name] = lineType;
        }

        internal void Use(DimensionStyle style)
        {
            if (!_dimStyles.ContainsKey(style.Name))
                _dimStyles[style.Name] = style;
            if (!_textStyles.ContainsKey(style.DIMTXSTY.Name))
                _textStyles[style.DIMTXSTY.Name] = style.DIMTXSTY;
        }

        internal string AddDimensionBlock(AlignedDimension dimension)
        {
            _dimBlocks.Add(dimension);
            return "*D" + _dimBlocks.Count;
        }
    }
}
