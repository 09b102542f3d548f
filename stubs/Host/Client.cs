// Host stand-in: the client shell's services the module calls (globals and licence check, language,
// icons, settings, server access and caches), written from the module's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Global
{
    public static class Global
    {
        public static Form FrmMain { get; set; }
        public static Guid LoginUserId { get; set; }

        /// <summary>The licence check: asks the licence server.</summary>
        public static bool IsEnabled(ClientFeatureType feature)
        {
            return ServerProvider.Server.LicenseDB.IsFeatureLicensed(feature);
        }
    }
}

namespace PELDEBEX.Client.Language
{
    public delegate void LanguageChangedDlg(object sender, string newLanguage);

    /// <summary>Texts by key, read from Language/{language}.txt ("key=text" lines) beside the program.</summary>
    public static class LanguageService
    {
        static Dictionary<string, string> texts = Read("en");

        public static event LanguageChangedDlg OnLanguageChanged;

        /// <summary>The text of the key in the current language; a key with no text comes back as the key.</summary>
        public static string GetString(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }

        public static string GetString(string key, params object[] args)
        {
            return string.Format(GetString(key), args);
        }

        public static void ChangeLanguage(string language)
        {
            texts = Read(language);
            OnLanguageChanged?.Invoke(null, language);
        }

        static Dictionary<string, string> Read(string language)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", language + ".txt");
            return File.ReadAllLines(path)
                .Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim().Replace("\\n", "\n"));
        }
    }
}

namespace PELDEBEX.Client.Icon
{
    /// <summary>The shell's control icons: blank placeholder images, made in code.</summary>
    public static class ControlIconList
    {
        public const int Save = 0, Delete = 1, Attachment = 2, History = 3, Project = 4, CategoryNode = 5,
            Company = 6, Contact = 7, User = 8, Task = 9;

        public static ImageList ImageList { get; } = Blank(10);
        public static ImageList TaskStatusIcons { get; } = Blank(8);
        public static ImageList TaskPriorityIcons { get; } = Blank(8);

        internal static ImageList Blank(int count)
        {
            var list = new ImageList { ImageSize = new Size(16, 16) };
            for (int i = 0; i < count; i++) list.Images.Add(new Bitmap(16, 16));
            return list;
        }
    }

    /// <summary>One icon a file extension: a blank placeholder image.</summary>
    public class ShellIconList
    {
        static readonly ShellIconList instance = new ShellIconList();
        readonly Dictionary<string, int> indexes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public static ShellIconList InstanceOf() { return instance; }

        public ImageList ImageList { get; } = ControlIconList.Blank(0);

        public int AddIcon(string extension)
        {
            int index;
            if (!indexes.TryGetValue(extension, out index))
            {
                ImageList.Images.Add(new Bitmap(16, 16));
                indexes[extension] = index = ImageList.Images.Count - 1;
            }
            return index;
        }
    }
}

namespace PELDEBEX.Client.Config
{
    /// <summary>The task list's filter, kept in a settings file of the user's.</summary>
    public class TaskFilter
    {
        static readonly TaskFilter instance = new TaskFilter();

        public static string ConfigPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PELDEBEX", "TaskFilter.config"); }
        }

        public static TaskFilter InstanceOf() { return instance; }

        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public IList<Guid> Types { get; set; } = new List<Guid>();
        public IList<Guid> Priorities { get; set; } = new List<Guid>();
        public IList<Guid> Statuses { get; set; } = new List<Guid>();
        public IList<Guid> Users { get; set; } = new List<Guid>();
        public bool ShowContactsTasks { get; set; }

        /// <summary>Reads the stored filter; with none stored, the filter is empty.</summary>
        public void LoadConfig()
        {
            var values = File.Exists(ConfigPath)
                ? File.ReadAllLines(ConfigPath).Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                : new Dictionary<string, string>();
            Func<string, string> value = name => values.ContainsKey(name) ? values[name] : string.Empty;
            Func<string, IList<Guid>> ids = name => value(name).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();
            StartDate = value("StartDate");
            EndDate = value("EndDate");
            Types = ids("Types");
            Priorities = ids("Priorities");
            Statuses = ids("Statuses");
            Users = ids("Users");
            ShowContactsTasks = value("ShowContactsTasks") == bool.TrueString;
        }

        public void SaveConfig()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            File.WriteAllLines(ConfigPath, new[]
            {
                "StartDate=" + StartDate,
                "EndDate=" + EndDate,
                "Types=" + string.Join(",", Types),
                "Priorities=" + string.Join(",", Priorities),
                "Statuses=" + string.Join(",", Statuses),
                "Users=" + string.Join(",", Users),
                "ShowContactsTasks=" + ShowContactsTasks,
            });
        }
    }
}

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The connection to the server.</summary>
    public class ServerProvider
    {
        public static PELDEBEX.ServerCluster.Server Server { get; set; } = new PELDEBEX.ServerCluster.Server();

        public static Connection Instance { get; } = new Connection();

        public class Connection
        {
            public PELDEBEX.ServerCluster.Server Server { get { return ServerProvider.Server; } }
        }
    }
}

namespace PELDEBEX.Client.Access.Cache.Shared
{
    public static class UserDB
    {
        public static IEnumerable<User> ReadAll() { return ServerProvider.Server.UserDB.ReadAll(); }

        public static User UserFromUserId(Guid id) { return ReadAll().FirstOrDefault(u => u.Id == id); }
    }

    public static class CommonDB
    {
        /// <summary>The entity's item, or null when the server has no such entity.</summary>
        public static IEntityItem GetEntityItem(EntityBase entity)
        {
            var stored = ServerProvider.Server.EntityDB.ReadAll().FirstOrDefault(e => e.EntityType == entity.EntityType && e.Id == entity.Id);
            return stored == null ? null : new EntityItem(stored.EntityType, stored.Id, stored.Name);
        }
    }
}
