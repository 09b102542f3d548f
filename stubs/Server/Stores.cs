// Server replacement: a small in-memory server. Each store hands out copies, as a server would; the
// licence part always refuses. Written from the module's calls; the real server is not here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Task;

namespace PELDEBEX.ServerCluster
{
    public class Server
    {
        public Server()
        {
            BinaryFileTransferImpl = new BinaryFileTransfer();
            TaskDB = new TaskStore(BinaryFileTransferImpl);
            ProjectDB = new ProjectStore(EntityDB);
        }

        public TaskStore TaskDB { get; }
        public Store<TaskProperty> TaskPropertyDB { get; } = new Store<TaskProperty>();
        public ItemRelationStore ItemRelationDB { get; } = new ItemRelationStore();
        public ProjectStore ProjectDB { get; }
        public BinaryFileTransfer BinaryFileTransferImpl { get; }
        public Store<User> UserDB { get; } = new Store<User>();
        public Store<EntityBase> EntityDB { get; } = new Store<EntityBase>();
        public LicenseServer LicenseDB { get; } = new LicenseServer();

        internal static T Copy<T>(T item)
        {
            if (item == null) return item;
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, item);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }

    public class Store<T>
    {
        protected readonly List<T> Items = new List<T>();

        public void Insert(T item) { Items.Add(Server.Copy(item)); }

        public IEnumerable<T> ReadAll() { return Items.Select(Server.Copy).ToList(); }
    }

    public class ItemRelationStore : Store<ItemRelation>
    {
        /// <summary>The relations whose right side is the given item.</summary>
        public IEnumerable<ItemRelation> ListAll(ItemType itemType, Guid id)
        {
            return ReadAll().Where(r => r.RightType == itemType && r.RightId == id).ToList();
        }
    }

    public class ProjectStore : Store<ProjectShort>
    {
        readonly Store<EntityBase> entities;

        internal ProjectStore(Store<EntityBase> entities) { this.entities = entities; }

        public IEnumerable<ProjectShort> LoadAllProjectsByUserId(Guid userId)
        {
            return ReadAll().Where(p => p.OwnerId == userId).ToList();
        }

        /// <summary>The project, or the company a task is linked to in its place; null when there is neither.</summary>
        public ProjectShort ProjectFromProjectId(Guid id)
        {
            var company = entities.ReadAll().FirstOrDefault(e => e.EntityType == EntityType.Company && e.Id == id);
            return ReadAll().FirstOrDefault(p => p.Id == id)
                ?? (company == null ? null : new ProjectShort { Id = company.Id, Name = company.Name });
        }
    }

    /// <summary>The licence server's stand-in: it refuses every feature.</summary>
    public class LicenseServer
    {
        public bool IsFeatureLicensed(ClientFeatureType feature)
        {
            return false;
        }
    }

    public class BinaryFileTransfer
    {
        readonly Dictionary<Guid, Tuple<string, byte[]>> files = new Dictionary<Guid, Tuple<string, byte[]>>();

        internal Guid Upload(string path, string documentName)
        {
            var id = Guid.NewGuid();
            files[id] = Tuple.Create(documentName, File.ReadAllBytes(path));
            return id;
        }

        internal void Remove(Guid fileId) { files.Remove(fileId); }

        /// <summary>Writes the stored bytes to a new local file named as the document and returns its path.</summary>
        public string DownloadFromServerToClient(Guid fileId)
        {
            var file = files[fileId];
            var folder = Path.Combine(Path.GetTempPath(), "PELDEBEX", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, file.Item1);
            File.WriteAllBytes(path, file.Item2);
            return path;
        }
    }

    public class TaskStore
    {
        readonly Dictionary<Guid, TaskLong> tasks = new Dictionary<Guid, TaskLong>();
        readonly Dictionary<Guid, List<TaskHistoryEntry>> history = new Dictionary<Guid, List<TaskHistoryEntry>>();
        readonly BinaryFileTransfer files;

        internal TaskStore(BinaryFileTransfer files) { this.files = files; }

        /// <summary>The task, or null when there is none.</summary>
        public TaskLong ReadLong(Guid id)
        {
            TaskLong task;
            return tasks.TryGetValue(id, out task) ? Server.Copy(task) : null;
        }

        /// <summary>Every task, for the host's task list.</summary>
        public IEnumerable<Task.Task> ReadAll() { return tasks.Values.Select(t => Server.Copy(t.Task)).ToList(); }

        public Guid Insert(TaskLong task, Guid userId)
        {
            var stored = Server.Copy(task);
            stored.Task.Id = Guid.NewGuid();
            Store(stored);
            history[stored.Task.Id] = new List<TaskHistoryEntry>();
            Record(stored.Task.Id, userId, "Created");
            return stored.Task.Id;
        }

        public void Update(TaskLong task, Guid userId)
        {
            var old = tasks[task.Task.Id].Task;
            var stored = Server.Copy(task);
            Store(stored);
            var now = stored.Task;
            var changes = new[]
            {
                Tuple.Create("Subject", (object)old.Subject, (object)now.Subject),
                Tuple.Create("Description", (object)old.Description, (object)now.Description),
                Tuple.Create("Start Date", (object)old.StartDate, (object)now.StartDate),
                Tuple.Create("Due Date", (object)old.EndDate, (object)now.EndDate),
                Tuple.Create("% Complete", (object)old.PercentComplete, (object)now.PercentComplete),
                Tuple.Create("Status", (object)old.Status, (object)now.Status),
                Tuple.Create("Priority", (object)old.Priority, (object)now.Priority),
                Tuple.Create("Type", (object)old.Type, (object)now.Type),
            }.Where(c => !Equals(c.Item2, c.Item3)).Select(c => c.Item1).ToList();
            Record(now.Id, userId, changes.Count == 0 ? "Updated" : "Changed " + string.Join(", ", changes));
        }

        public void Delete(Task.Task task) { tasks.Remove(task.Id); }

        public void DeleteAttachment(TaskAttachment attachment)
        {
            if (attachment.BinaryFileId == Guid.Empty) return;
            foreach (var task in tasks.Values) task.Attachments.RemoveAll(a => a.BinaryFileId == attachment.BinaryFileId);
            files.Remove(attachment.BinaryFileId);
        }

        public void MarkAsNotified(Calendar.Reminder reminder)
        {
            foreach (var stored in tasks.Values.SelectMany(t => new[] { t.EmailReminder, t.PopupReminder }))
            {
                if (stored != null && stored.Id == reminder.Id) stored.Notified = true;
            }
        }

        public IList<TaskHistoryEntry> ReadHistory(Guid taskId)
        {
            List<TaskHistoryEntry> entries;
            return history.TryGetValue(taskId, out entries) ? Server.Copy(entries) : new List<TaskHistoryEntry>();
        }

        /// <summary>Uploads new attachments, gives new reminders an Id and drops the reminders to delete.</summary>
        void Store(TaskLong task)
        {
            foreach (var attachment in task.Attachments.Where(a => a.BinaryFileId == Guid.Empty && a.TempLoc != null))
            {
                attachment.BinaryFileId = files.Upload(attachment.TempLoc, attachment.DocumentName);
                attachment.TempLoc = null;
            }
            foreach (var reminder in new[] { task.EmailReminder, task.PopupReminder })
            {
                if (reminder != null && reminder.Id == Guid.Empty) reminder.Id = Guid.NewGuid();
            }
            task.EmailReminderToDelete = task.PopupReminderToDelete = null;
            tasks[task.Task.Id] = task;
        }

        void Record(Guid taskId, Guid userId, string change)
        {
            history[taskId].Add(new TaskHistoryEntry { Date = DateTime.Now, UserId = userId, Change = change });
        }
    }
}
