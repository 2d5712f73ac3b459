// Stand-in for the native stabilizer's unit streaming: a unit (NativeEngine.DeshakerEngine: its
// settings, its effect values and its analysis) saved to bytes and loaded back, as the project file and the export
// identity need it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using NativeEngine;

namespace melveLia.Medulla.SDK.Mercalli
{
    internal static unsafe partial class CDeshakerNative
    {
        /// <summary>The unit's settings and analysis as bytes (CDeshaker_LoadUnit reads them back).</summary>
        internal static byte[] CDeshaker_SaveUnit(object unit)
        {
            var engine = (DeshakerEngine)unit;
            using (var stream = new MemoryStream())
            using (var w = new BinaryWriter(stream))
            {
                w.Write(engine.OperationEnabled);
                w.Write(engine.VideoSharpIntensity);
                w.Write(engine.SuperLoupe);
                w.Write(engine.ZAxisRotationOffset);
                w.Write(engine.AnalysisStart);
                w.Write(engine.FrameRate);
                w.Write(engine.AnalyzedFieldCount);
                for (int i = 0; i < engine.AnalyzedFieldCount; i++)
                {
                    engine.Shift(i, out float dx, out float dy);
                    w.Write(dx);
                    w.Write(dy);
                }
                // Sorted by name, so equal settings give equal bytes.
                var names = new List<string>(engine.Values.Keys);
                names.Sort(StringComparer.Ordinal);
                w.Write(names.Count);
                foreach (string name in names)
                {
                    w.Write(name);
                    WriteValue(w, engine.Values[name]);
                }
                engine.Effects.Write(w);
                w.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>A new unit holding what CDeshaker_SaveUnit wrote.</summary>
        internal static object CDeshaker_LoadUnit(byte[] data)
        {
            var engine = (DeshakerEngine)CDeshaker_NewUnit();
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                engine.OperationEnabled = r.ReadBoolean();
                engine.VideoSharpIntensity = r.ReadSingle();
                engine.SuperLoupe = r.ReadBoolean();
                engine.ZAxisRotationOffset = r.ReadSingle();
                double start = r.ReadDouble();
                double rate = r.ReadDouble();
                int count = r.ReadInt32();
                float[] xs = new float[count], ys = new float[count];
                for (int i = 0; i < count; i++)
                {
                    xs[i] = r.ReadSingle();
                    ys[i] = r.ReadSingle();
                }
                engine.RestoreAnalysis(xs, ys);
                engine.AnalysisStart = start;
                engine.FrameRate = rate;
                int values = r.ReadInt32();
                for (int i = 0; i < values; i++)
                {
                    string name = r.ReadString();
                    engine.SetValue(name, ReadValue(r));
                }
                engine.Effects.CopyFrom(ValueStore.Read(r));
            }
            return engine;
        }

        /// <summary>Frames analysed in the unit, the time of the first (seconds) and their rate (frames a second).</summary>
        internal static int CDeshaker_GetUnitAnalysis(object unit, out double start, out double frameRate)
        {
            var engine = (DeshakerEngine)unit;
            start = engine.AnalysisStart;
            frameRate = engine.FrameRate;
            return engine.AnalyzedFieldCount;
        }

        private static void WriteValue(BinaryWriter w, object value)
        {
            switch (value)
            {
                case null: w.Write('n'); break;
                case bool b: w.Write('b'); w.Write(b); break;
                case float f: w.Write('f'); w.Write(f); break;
                case Guid g: w.Write('g'); w.Write(g.ToByteArray()); break;
                case Enum e: w.Write('e'); w.Write(e.GetType().FullName); w.Write(Convert.ToInt32(e)); break;
                case CameraIntrinsicInfo c:
                    w.Write('c');
                    using (var text = new StringWriter())
                    {
                        new XmlSerializer(typeof(CameraIntrinsicInfo)).Serialize(text, c);
                        w.Write(text.ToString());
                    }
                    break;
                default: throw new NotSupportedException("unit setting of type " + value.GetType());
            }
        }

        private static object ReadValue(BinaryReader r)
        {
            switch (r.ReadChar())
            {
                case 'n': return null;
                case 'b': return r.ReadBoolean();
                case 'f': return r.ReadSingle();
                case 'g': return new Guid(r.ReadBytes(16));
                case 'e':
                    Type type = typeof(DeshakerEngine).Assembly.GetType(r.ReadString(), true);
                    return Enum.ToObject(type, r.ReadInt32());
                case 'c':
                    var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (var reader = XmlReader.Create(new StringReader(r.ReadString()), settings))
                        return (CameraIntrinsicInfo)new XmlSerializer(typeof(CameraIntrinsicInfo)).Deserialize(reader);
                default: throw new InvalidDataException("unit data");
            }
        }
    }
}
