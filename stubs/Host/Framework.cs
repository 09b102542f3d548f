// Host stand-in: the client shell's module framework, written from the module's calls. A module is
// reachable under its [Module] name once created; Actions reach the handler it registered for a key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.DragDrop;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Framework.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleAttribute : Attribute
    {
        public ModuleAttribute(string name) { Name = name; }

        public string Name { get; }
    }
}

namespace PELDEBEX.Client.Framework
{
    public delegate EventArgs ActionHandler(string key, object sender, EventArgs e);

    public interface IModule
    {
        ModuleInfo ModuleInfo { get; }
        EventArgs PerformAction(string key, object sender, EventArgs args);
    }

    public class ModuleInfo
    {
        public ModuleInfo(string name, IModule primaryModule)
        {
            Name = name;
            PrimaryModule = primaryModule;
        }

        public string Name { get; }
        public IModule PrimaryModule { get; }
    }

    /// <summary>The modules created so far, by name.</summary>
    public class ModuleInfoCollection
    {
        static readonly ModuleInfoCollection instance = new ModuleInfoCollection();
        readonly Dictionary<string, ModuleInfo> modules = new Dictionary<string, ModuleInfo>();

        public static ModuleInfoCollection InstanceOf() { return instance; }

        public ModuleInfo this[string name]
        {
            get { ModuleInfo info; return modules.TryGetValue(name, out info) ? info : null; }
        }

        internal void Add(ModuleInfo info) { modules[info.Name] = info; }
    }

    /// <summary>A module: it registers itself under its [Module] name and answers the keys it supports.</summary>
    public abstract class BaseClass : IModule
    {
        readonly Dictionary<string, ActionHandler> handlers = new Dictionary<string, ActionHandler>();

        protected BaseClass()
        {
            var attribute = (ModuleAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ModuleAttribute));
            ModuleInfo = new ModuleInfo(attribute.Name, this);
            ModuleInfoCollection.InstanceOf().Add(ModuleInfo);
        }

        public ModuleInfo ModuleInfo { get; }

        public virtual void RegisterHandlers() { handlers.Clear(); }

        protected void AddSupportedAction<TEntity, TKey>(TKey key, ActionHandler handler)
        {
            handlers[Actions.KeyOf<TEntity, TKey>(key)] = handler;
        }

        protected void AddSupportedAction(string key, ActionHandler handler) { handlers[key] = handler; }

        public EventArgs PerformAction(string key, object sender, EventArgs args)
        {
            ActionHandler handler;
            return handlers.TryGetValue(key, out handler) ? handler(key, sender, args) : null;
        }
    }

    public static class Actions
    {
        internal static string KeyOf<TEntity, TKey>(TKey key)
        {
            return typeof(TEntity).FullName + "/" + typeof(TKey).Name + "." + key;
        }

        /// <summary>What the module's handler for the key returns; null when nobody registered it.</summary>
        public static EventArgs PerformAction(string module, string key, object sender, EventArgs args)
        {
            var info = ModuleInfoCollection.InstanceOf()[module];
            return info == null ? null : info.PrimaryModule.PerformAction(key, sender, args);
        }

        public static EventArgs PerformAction<TEntity, TKey>(string module, TKey key, object sender, EventArgs args)
        {
            return PerformAction(module, KeyOf<TEntity, TKey>(key), sender, args);
        }
    }

    public class BaseForm : XtraForm
    {
    }
}

namespace PELDEBEX.Client.Framework.Generic
{
    public enum StandardKeys { Create, Open, OpenModal, Edit, Add, Delete, Refresh }
}

namespace PELDEBEX.Client.Framework.Business
{
    public interface IEntityItem
    {
        EntityType EntityType { get; }
        Guid Id { get; }
        string Name { get; }
    }

    public class EntityItem : IEntityItem
    {
        public EntityItem(EntityType entityType, Guid id, string name)
        {
            EntityType = entityType;
            Id = id;
            Name = name;
        }

        public EntityType EntityType { get; }
        public Guid Id { get; }
        public string Name { get; }

        public override string ToString() { return Name; }
    }

    public static class EntityName
    {
        public static string BusinessEntityContactNameSingle { get { return "Contact"; } }
        public static string BusinessEntityCompanyNameSingle { get { return "Company"; } }
    }
}

namespace PELDEBEX.Client.Framework.Default.EventArgs
{
    public class NewEventArgs<T> : System.EventArgs
    {
        public NewEventArgs(T item, Guid ownerId, bool notify)
        {
            Item = item;
        }

        public T Item { get; }
    }

    public class ParameterEventArgs<T> : System.EventArgs
    {
        public ParameterEventArgs(T value) { Value = value; }

        public T Value { get; }
    }
}

namespace PELDEBEX.Client.Framework.Tasks
{
    public enum TaskKeys { TaskLogHistoryDetails, TaskFilterPanel }

    public class TaskFilterEventArgs : EventArgs
    {
        public TaskFilterEventArgs(bool isCompany) { IsCompany = isCompany; }

        public bool IsCompany { get; }
    }

    /// <summary>What another module hands over when it asks for a new task.</summary>
    public class ComposeArgs : EventArgs
    {
        public EntityBase ParentEntity { get; set; }
        public IEnumerable<EntityBase> Entities { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}

namespace PELDEBEX.Client.Framework.Main.Shell.Types
{
    public enum NavBarItemType { Contacts, Companies }
}

namespace PELDEBEX.Client.Framework.Main.Shell.EventArgs
{
    using PELDEBEX.Client.Framework.Main.Shell.Types;

    public class ShowNavBarItemArgs : System.EventArgs
    {
        public ShowNavBarItemArgs(NavBarItemType itemType) { ItemType = itemType; }

        public NavBarItemType ItemType { get; }
    }
}

namespace PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs
{
    public class SelectItemsArgs : System.EventArgs
    {
        public SelectItemsArgs(EntityType entityType, IEntityItem[] items)
        {
            EntityType = entityType;
            Items = items;
        }

        public EntityType EntityType { get; }
        public IEntityItem[] Items { get; }
    }
}

namespace PELDEBEX.Client.Framework.DragDrop
{
    public interface IBaseParam
    {
    }

    /// <summary>What is dragged, read from the drag's data.</summary>
    public abstract class DragItem
    {
        public object Data { get; protected set; }

        /// <summary>Reads this kind of item from the data; false when the data holds none.</summary>
        internal abstract bool Read(IDataObject data);
    }
}

namespace PELDEBEX.Client.Framework.Windows.DragItems
{
    public class OleFileDragItem : DragItem
    {
        /// <summary>Data: the dropped files' paths.</summary>
        internal override bool Read(IDataObject data)
        {
            Data = data.GetData(DataFormats.FileDrop) as string[];
            return Data != null;
        }
    }
}

namespace PELDEBEX.Client.DragDrop
{
    public delegate DragDropEffects DropEffectHandler(object dragItem, IBaseParam param);
    public delegate void DropActionHandler(object dragItem, IBaseParam param);

    /// <summary>Controls registered for drops: a drag over one is read as the item types it takes.</summary>
    public static class Facade
    {
        class Registration
        {
            public Type ItemType;
            public int Priority;
            public DropEffectHandler Effect;
            public DropActionHandler Action;
        }

        static readonly Dictionary<Control, List<Registration>> registry = new Dictionary<Control, List<Registration>>();

        public static void addSupportedDrop(Control control, Type dragItemType, int priority, string singular, string plural,
            DropEffectHandler effect, DropActionHandler action)
        {
            List<Registration> list;
            if (!registry.TryGetValue(control, out list)) registry[control] = list = new List<Registration>();
            list.Add(new Registration { ItemType = dragItemType, Priority = priority, Effect = effect, Action = action });
        }

        public static void removeSupportedDrop(Control control) { registry.Remove(control); }

        public static DragDropEffects getDropEffect(Control control, DragEventArgs e, IBaseParam param)
        {
            DragItem item;
            var registration = Find(control, e.Data, out item);
            return registration == null ? DragDropEffects.None : registration.Effect(item, param);
        }

        public static void doDropAction(Control control, IDataObject data, IBaseParam param)
        {
            DragItem item;
            var registration = Find(control, data, out item);
            if (registration != null) registration.Action(item, param);
        }

        static Registration Find(Control control, IDataObject data, out DragItem item)
        {
            item = null;
            List<Registration> list;
            if (data == null || !registry.TryGetValue(control, out list)) return null;
            foreach (var registration in list.OrderByDescending(r => r.Priority))
            {
                item = (DragItem)Activator.CreateInstance(registration.ItemType);
                if (item.Read(data)) return registration;
            }
            return null;
        }
    }
}
