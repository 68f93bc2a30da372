// Stand-in for the control library's missing core (Infragistics.Shared: localized attributes and
// strings, property change notification, sub-objects, event manager), which no registry serves.
// Only what the present editor and gauge files call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Shared
{
    /// <summary>A description looked up by resource name; the stand-in shows the name.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string name) : base(name) { }
    }

    /// <summary>A category looked up by resource name; the stand-in shows the name.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string name) : base(name) { }
    }

    /// <summary>A display name looked up by resource name; the stand-in shows the name.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string name) : base(name) { }
    }

    /// <summary>Marks a toolbox item by name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LocalizedToolboxItemAttribute : Attribute
    {
        public LocalizedToolboxItemAttribute(string name) { }
    }

    /// <summary>Names a class for persistence.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassIdAttribute : Attribute
    {
        public ClassIdAttribute(string id) { }
    }

    /// <summary>The editor of a component's About property; nothing to show in the stand-in.</summary>
    public class AboutDialogEditor : UITypeEditor
    {
    }

    /// <summary>Describes a property change of a sub-object, with the change that caused it.</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            Source = source;
            PropId = propId;
            Trigger = trigger;
        }

        public object Source { get; private set; }

        public object PropId { get; private set; }

        public PropChangeInfo Trigger { get; private set; }

        /// <summary>This change or the first in its trigger chain with the given id, else null.</summary>
        public PropChangeInfo FindPropId(object propId)
        {
            for (PropChangeInfo info = this; info != null; info = info.Trigger)
            {
                if (Equals(info.PropId, propId))
                {
                    return info;
                }
            }
            return null;
        }
    }

    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    /// <summary>An object that reports its property changes to its owner.</summary>
    public abstract class SubObjectBase : IDisposable
    {
        /// <summary>The name the Tag is persisted under.</summary>
        protected const string TagSerializationName = "Tag";

        protected object tagValue;
        private SubObjectPropChangeEventHandler subObjectPropChanged;
        private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
        private bool disposed;

        public event SubObjectPropChangeEventHandler SubObjectPropChanged
        {
            add { subObjectPropChanged += value; }
            remove { subObjectPropChanged -= value; }
        }

        public object Tag
        {
            get { return tagValue; }
            set { tagValue = value; }
        }

        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>A handler that passes a child's change to OnSubObjectPropChanged.</summary>
        protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                if (subObjectPropChangeHandler == null)
                {
                    subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(OnSubObjectPropChanged);
                }
                return subObjectPropChangeHandler;
            }
        }

        protected virtual void NotifyPropChange(object propId, PropChangeInfo trigger)
        {
            if (subObjectPropChanged != null)
            {
                subObjectPropChanged(new PropChangeInfo(this, propId, trigger));
            }
        }

        protected void NotifyPropChange(object propId)
        {
            NotifyPropChange(propId, null);
        }

        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
        }

        public virtual bool ShouldSerialize()
        {
            return ShouldSerializeTag();
        }

        public virtual void Reset()
        {
            ResetTag();
        }

        protected bool ShouldSerializeTag()
        {
            return tagValue != null;
        }

        protected void ResetTag()
        {
            tagValue = null;
        }

        protected void DeserializeTag(System.Runtime.Serialization.SerializationEntry entry)
        {
            tagValue = entry.Value;
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                OnDispose();
            }
        }

        protected virtual void OnDispose()
        {
        }
    }

    /// <summary>A collection of sub-objects that reports their changes.</summary>
    public abstract class SubObjectsCollectionBase : SubObjectBase, ICollection
    {
        private ArrayList list;

        protected virtual int InitialCapacity
        {
            get { return 4; }
        }

        protected ArrayList List
        {
            get
            {
                if (list == null)
                {
                    list = new ArrayList(InitialCapacity);
                }
                return list;
            }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        public int Count
        {
            get { return List.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return List.SyncRoot; }
        }

        public void CopyTo(Array array, int index)
        {
            List.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }

        public bool Contains(object value)
        {
            return List.Contains(value);
        }

        public int IndexOf(object value)
        {
            return List.IndexOf(value);
        }

        protected int InternalAdd(object value)
        {
            return List.Add(value);
        }

        protected void InternalInsert(int index, object value)
        {
            List.Insert(index, value);
        }

        protected void InternalRemove(object value)
        {
            List.Remove(value);
        }

        protected void InternalClear()
        {
            List.Clear();
        }
    }

    /// <summary>Switches a component's events on and off and counts those in progress.</summary>
    public abstract class EventManagerBase
    {
        private readonly bool[] disabled;
        private readonly int[] inProgress;

        protected EventManagerBase(int eventCount)
        {
            disabled = new bool[eventCount];
            inProgress = new int[eventCount];
            AllEventsEnabled = true;
        }

        public bool AllEventsEnabled { get; set; }

        protected bool InProgress(int eventId)
        {
            return inProgress[eventId] > 0;
        }

        protected bool IsEnabled(int eventId)
        {
            return AllEventsEnabled && !disabled[eventId];
        }

        protected void SetEnabled(int eventId, bool enabled)
        {
            disabled[eventId] = !enabled;
        }

        protected void IncrementInProgress(int eventId)
        {
            inProgress[eventId]++;
        }

        protected void DecrementInProgress(int eventId)
        {
            inProgress[eventId]--;
        }
    }

    /// <summary>Names a component for the designer.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentNameAttribute : Attribute
    {
        public ComponentNameAttribute(string name) { }
    }

    /// <summary>Names the licensed component; the licence itself comes from UltraLicenseProvider.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class UltraLicenseAttribute : Attribute
    {
        public UltraLicenseAttribute(string componentName) { }
    }

    // The library's string tables are not here, so a lookup hands back the resource name.

    /// <summary>Looks up the library's strings by name.</summary>
    public static class SR
    {
        public static string GetString(string name)
        {
            return name;
        }
    }

    /// <summary>Looks up the library's strings by name.</summary>
    public static class ResourceStrings
    {
        public static string GetString(string name)
        {
            return name;
        }
    }
}
