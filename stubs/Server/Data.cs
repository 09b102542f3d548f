// Server replacement: the server's data types, as the module reads and writes them. Written from
// the module's calls; the real server is not here.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Common
{
    public enum EntityType { Category, Company, Contact, Project, User }

    public enum ItemType { Task }

    public static class Constants
    {
        /// <summary>The server's "no date".</summary>
        public static readonly DateTime SqlMinimumDateTime = new DateTime(1753, 1, 1);
    }

    [Serializable]
    public class ItemRelation
    {
        public ItemRelation(EntityType leftType, Guid leftId, ItemType rightType, Guid rightId)
        {
            LeftType = leftType;
            LeftId = leftId;
            RightType = rightType;
            RightId = rightId;
        }

        public EntityType LeftType { get; set; }
        public Guid LeftId { get; set; }
        public ItemType RightType { get; set; }
        public Guid RightId { get; set; }
    }

    [Serializable]
    public class User
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}

namespace PELDEBEX.ServerCluster.Entity
{
    using PELDEBEX.ServerCluster.Common;

    [Serializable]
    public class EntityBase
    {
        public EntityBase(EntityType entityType, Guid id)
        {
            EntityType = entityType;
            Id = id;
        }

        public EntityType EntityType { get; set; }
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}

namespace PELDEBEX.ServerCluster.License
{
    public enum ClientFeatureType { Assignment, LinkTaskToProject }
}

namespace PELDEBEX.ServerCluster.Calendar
{
    public enum ReminderType { Email, Popup }

    public enum ReminderSourceType { TaskReminder }

    [Serializable]
    public class Reminder
    {
        public Guid Id { get; set; }
        public ReminderType ReminderType { get; set; }
        public ReminderSourceType SourceType { get; set; }
        /// <summary>Minutes before the task starts.</summary>
        public int TimeBeforeStart { get; set; }
        public bool Notified { get; set; }
    }
}

namespace PELDEBEX.ServerCluster.Task
{
    public enum TaskPropertyType { Status, Priority, Type }

    [Serializable]
    public class TaskProperty
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public TaskPropertyType PropertyType { get; set; }
        public bool IsDefault { get; set; }
        public int IconIndex { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as TaskProperty;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode() { return Id.GetHashCode(); }

        public override string ToString() { return Name; }
    }

    [Serializable]
    public class Task
    {
        public Guid Id { get; set; }
        public Guid OwnerId { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public float PercentComplete { get; set; }
        public TaskProperty Status { get; set; }
        public TaskProperty Priority { get; set; }
        public TaskProperty Type { get; set; }
    }

    [Serializable]
    public class TaskAttachment
    {
        public string DocumentName { get; set; }
        /// <summary>The local file of an attachment not uploaded yet.</summary>
        public string TempLoc { get; set; }
        public Guid BinaryFileId { get; set; }

        public override string ToString() { return DocumentName; }
    }

    /// <summary>One entry of a task's history: when, who, and what changed.</summary>
    [Serializable]
    public class TaskHistoryEntry
    {
        public DateTime Date { get; set; }
        public Guid UserId { get; set; }
        public string Change { get; set; }
    }
}

namespace PELDEBEX.ServerCluster.Client
{
    using PELDEBEX.ServerCluster.Calendar;
    using PELDEBEX.ServerCluster.Task;

    [Serializable]
    public class TaskLong
    {
        public PELDEBEX.ServerCluster.Task.Task Task { get; set; }
        public Guid? ProjectID { get; set; }
        public List<TaskAttachment> Attachments { get; set; } = new List<TaskAttachment>();
        public List<Guid> AssignedToUsers { get; set; } = new List<Guid>();
        public Reminder EmailReminder { get; set; }
        public Reminder PopupReminder { get; set; }
        public Reminder EmailReminderToDelete { get; set; }
        public Reminder PopupReminderToDelete { get; set; }
    }

    [Serializable]
    public class ProjectShort
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid OwnerId { get; set; }

        public override string ToString() { return Name; }
    }
}
