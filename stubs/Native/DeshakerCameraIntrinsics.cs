// Stand-in for the native stabilizer's camera intrinsic service (CCameraIntrinsicService) and for
// the unit functions the service's undo and value editors use. The stand-in knows no camera
// database: its catalogue holds the custom entry (the user's own optics) and one generic
// wide-angle lens, whose optics are those of CameraIntrinsicInfo.GenericWide.
using System;
using System.Collections.Generic;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using NativeEngine;

namespace melveLia.Medulla.SDK.Mercalli
{
    internal static unsafe partial class CDeshakerNative
    {
        private static readonly Guid sGenericWideID = new Guid("e2db267d-2873-4473-9519-1343839fd2a0");

        /// <summary>The catalogue: id → (name, optics); the custom entry has no optics of its own.</summary>
        private sealed class CameraIntrinsicCatalogue
        {
            public readonly List<Guid> IDs = new List<Guid>();
            public readonly Dictionary<Guid, string> Names = new Dictionary<Guid, string>();
            public readonly Dictionary<Guid, CameraIntrinsicInfo> Infos = new Dictionary<Guid, CameraIntrinsicInfo>();

            public void Add(Guid id, string name, CameraIntrinsicInfo info)
            {
                IDs.Add(id);
                Names[id] = name;
                if (info != null)
                {
                    info.ID = id;
                    info.Text = name;
                    Infos[id] = info;
                }
            }
        }

        internal static CCameraIntrinsicService* CCameraIntrinsicService_Create()
        {
            var catalogue = new CameraIntrinsicCatalogue();
            catalogue.Add(MercalliParam.CamOptic_Custom, "<Custom>", null);
            catalogue.Add(sGenericWideID, "Generic Wide Angle", CameraIntrinsicInfo.GenericWide());
            return NativeObjects.Create<CCameraIntrinsicService>(catalogue);
        }

        internal static void CCameraIntrinsicService_Release(CCameraIntrinsicService* s)
        {
            NativeObjects.Free(s);
        }

        internal static Guid[] CCameraIntrinsicService_GetIDs(CCameraIntrinsicService* s)
        {
            return NativeObjects.Require<CameraIntrinsicCatalogue>(s).IDs.ToArray();
        }

        /// <summary>The entry's name; null for an id the catalogue does not hold.</summary>
        internal static string CCameraIntrinsicService_GetName(CCameraIntrinsicService* s, Guid id)
        {
            return NativeObjects.Require<CameraIntrinsicCatalogue>(s).Names.TryGetValue(id, out string name) ? name : null;
        }

        /// <summary>A copy of the entry's optics; null for the custom entry and unknown ids.</summary>
        internal static CameraIntrinsicInfo CCameraIntrinsicService_GetInfo(CCameraIntrinsicService* s, Guid id)
        {
            return NativeObjects.Require<CameraIntrinsicCatalogue>(s).Infos.TryGetValue(id, out CameraIntrinsicInfo info) ? info.Clone() : null;
        }

        /// <summary>The unit the deshaker works on.</summary>
        internal static object CDeshaker_GetUnit(CDeshakerV4* d)
        {
            return Engine(d);
        }

        /// <summary>A copy of the unit's settings.</summary>
        internal static Dictionary<string, object> CDeshaker_GetUnitValues(object unit)
        {
            return new Dictionary<string, object>(((DeshakerEngine)unit).Values);
        }

        /// <summary>Replaces all settings of the unit.</summary>
        internal static void CDeshaker_SetUnitValues(object unit, Dictionary<string, object> values)
        {
            var engine = (DeshakerEngine)unit;
            engine.Values.Clear();
            engine.SmoothRadius = 15;
            foreach (KeyValuePair<string, object> pair in values)
                engine.SetValue(pair.Key, pair.Value);
            engine.Touch();
        }

        /// <summary>The time (seconds) at which the unit's value editors read and write their values.</summary>
        internal static void CDeshaker_SetEditTime(CDeshakerV4* d, double time)
        {
            DeshakerEngine e = Engine(d);
            e.EditTime = time;
        }
    }
}
