/*
 * Stores one stabilization unit per clip identifier for a project and owns those units: whenever a
 * stored unit is replaced or cleared, the old one goes to Medulla.DisposeObject. Every write
 * funnels into SetMercalliUnitFor(Guid, object), whether it comes from GetUnit with create, from
 * SetUnit or from the clip overload, so that ownership rule lives in one place. Reads only consult
 * the dictionary. Disposal from Dispose or from the finalizer goes through ObjectDispose to
 * DisposeUnmanaged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;


namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Media project extension.
    /// </summary>
    public partial class MercalliProjectExt : IMercalliProjectExt, IProjectExtensionUnits, IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MercalliProjectExt()
        {
            // Keys are clip GIDs. A cleared entry keeps its key with a null value, so a present
            // key does not guarantee a unit.
            this.Units = new Dictionary<Guid, object>();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~MercalliProjectExt()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// IDisposable.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until Dispose(true) and SuppressFinalize have
            // finished, so it cannot be collected in the middle of the call.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IDisposable protected.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                // dispose managed
                this.ObjectDispose();
            }
            else
            {
                // dispose unmanaged
                this.ObjectDispose();
            }
        }

        /// <summary>
        /// IMercalliProjectExt.
        /// </summary>
        public virtual object GetUnit(
            Guid id,
            [MarshalAs(UnmanagedType.U1)] bool create)
        {
            object obj = null;
            // An existing key wins even when create is true, so a key that was cleared to null
            // returns null here without a new unit being created.
            if (Units.ContainsKey(id) == true)
            {
                obj = Units[id];
            }
            else if (create == true)
            {
                // create unit
                obj = MercalliMediaServiceComponent.NewUnit();
                if (obj != null)
                {
                    SetMercalliUnitFor(id, obj);
                }
            }
            return obj;
        }

        /// <summary>
        /// IMercalliProjectExt.
        /// </summary>
        public virtual bool ContainsUnit(Guid id)
        {
            bool contains = Units.ContainsKey(id);
            GC.KeepAlive(this);
            return contains;
        }

        /// <summary>
        /// IMercalliProjectExt.
        /// </summary>
        public virtual void SetUnit(
            Guid id,
            object unit)
        {
            if (unit == null)
            {
                // Null is refused here; clearing an entry goes through SetMercalliUnitFor with
                // null instead.
                throw new NullReferenceException("unit");
            }

            // check if a com wrapper is used
            ComObject comUnit = unit as ComObject;
            // A ComObject is stored as the object returned by GetWrapperObject, so later lookups
            // return that object rather than the wrapper that was passed in.
            if (comUnit != null)
            {
                // call the proxy client
                SetMercalliUnitFor(id, comUnit.GetWrapperObject());
                GC.KeepAlive(this);
                return;
            }

            // call directly
            SetMercalliUnitFor(id, unit);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IProjectExtensionUnits.
        /// </summary>
        public void ObjectDispose()
        {
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// Return unit of mercalli device.
        /// </summary>
        /// <param name="clip">Clip object.</param>
        /// <returns>Mercalli unit or null if not found.</returns>
        public object GetMercalliUnitFor(MediaClip clip)
        {
            // call virtual GetMercalliUnitFor(ID)
            Guid id = clip.GID;
            object obj = GetMercalliUnitFor(id);
            GC.KeepAlive(this);
            return obj;
        }

        /// <summary>
        /// Return unit of mercalli device.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <returns>Mercalli unit or null if not found.</returns>
        public virtual object GetMercalliUnitFor(Guid id)
        {
            if (Units.ContainsKey(id) == true)
            {
                object obj = Units[id];
                GC.KeepAlive(this);
                return obj;
            }

            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Set unit on mercalli device.
        /// </summary>
        /// <param name="clip">Clip object.</param>
        /// <param name="mUnit">New mercalli unit.</param>
        public void SetMercalliUnitFor(
            MediaClip clip,
            object mUnit)
        {
            // call virtual SetMercalliUnitFor(ID, unit)
            Guid id = clip.GID;
            SetMercalliUnitFor(id, mUnit);
        }

        /// <summary>
        /// Set unit on mercalli device.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="mUnit">New mercalli unit.</param>
        public virtual void SetMercalliUnitFor(
            Guid id,
            object mUnit)
        {
            // get the current unit
            object currentMUnit = null;
            // The current value is read first so that a replaced unit can be released. Passing the
            // unit already held is a no-op, so that unit is never disposed while it is still
            // stored.
            if (Units.ContainsKey(id) == true)
            {
                currentMUnit = Units[id];
            }

            // check if unit is different
            if (mUnit != currentMUnit)
            {
                // store new unit
                Units[id] = mUnit;

                // check and release current clip unit
                if (currentMUnit != null)
                {
                    // The old unit is disposed only after the new one is stored. For example, with
                    // A stored under id, SetMercalliUnitFor(id, B) stores B and then disposes A,
                    // while SetMercalliUnitFor(id, null) stores null and disposes A.
                    melveLia.MedullaClr.Medulla.DisposeObject(currentMUnit);
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Return the current mercalli unit IDs.
        /// </summary>
        /// <returns>Guid[].</returns>
        public virtual Guid[] CurrentMercalliUnitIDs()
        {
            // Returns a copy of the keys, cleared ones included, so callers can write entries
            // while walking the array without touching the live key collection.
            Guid[] ids = new Guid[this.Units.Keys.Count];

            this.Units.Keys.CopyTo(ids, 0);
            GC.KeepAlive(this);
            return ids;
        }

        private Dictionary<Guid, object>Units;

        /// <summary>
        /// Disposes every stored unit and empties the store; a second call finds nothing left.
        /// </summary>
        private void DisposeUnmanaged()
        {
            if (this.Units == null)
            {
                return;
            }

            object[] units = new object[this.Units.Count];
            this.Units.Values.CopyTo(units, 0);
            this.Units.Clear();
            foreach (object unit in units)
            {
                if (unit != null)
                {
                    melveLia.MedullaClr.Medulla.DisposeObject(unit);
                }
            }
        }
    }
}
