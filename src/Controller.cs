/*
 * Routes task actions from the module framework to task editor windows and writes their results to
 * the server. RegisterHandlers binds create, open, modal open, history and filter keys to
 * handlers. Create and open build a frmTaskViewer through CreateView, which tracks it in Views and
 * wires its save and delete events back to OnSave and OnDelete. Those handlers write through
 * ServerProvider.Server.TaskDB and then broadcast the change to the list, log, opportunity editor
 * and calendar storage modules so they can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Generic;
using PELDEBEX.Client.Framework.Tasks;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Task.Viewer
{
    [Module("Task.Module.Viewer")]
    public sealed class Controller : BaseClass
    {
        /// <summary>
        /// Editor windows that are open; each one removes itself when it starts closing.
        /// </summary>
        List<frmTaskViewer> Views
        {
            get;
            set;
        }

        public Controller()
        {
            Views = new List<frmTaskViewer>();
            // Handlers are bound in the constructor, so the actions work as soon as the controller
            // exists.
            RegisterHandlers();
        }

        public override void RegisterHandlers()
        {
            base.RegisterHandlers();
            AddSupportedAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>(StandardKeys.Create, OnCreate);
            AddSupportedAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>(StandardKeys.Open, OnOpen);
            AddSupportedAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>(StandardKeys.OpenModal, OnOpenModal);
            // History and filter use TaskKeys instead of StandardKeys but are registered for the
            // same task entity type.
            AddSupportedAction<PELDEBEX.ServerCluster.Task.Task, TaskKeys>(TaskKeys.TaskLogHistoryDetails, OnViewHistory);
            AddSupportedAction<PELDEBEX.ServerCluster.Task.Task, TaskKeys>(TaskKeys.TaskFilterPanel, OnShowFilter);
        }

        frmTaskViewer CreateView(TaskLong task)
        {
            frmTaskViewer form = new frmTaskViewer
            {
                Owner = Global.Global.FrmMain,
                Task = task
            };
            // The handler captures this form instance, so closing it removes only that entry from
            // Views.
            form.FormClosing += delegate
            {
                Views.Remove(form);
            };
            // The view only raises these events; the controller makes every server call for save
            // and delete.
            form.SaveRequested += OnSave;
            form.DeleteRequested += OnDelete;
            Views.Add(form);
            return form;
        }

        frmTaskHistory CreateHistoryView(PELDEBEX.ServerCluster.Task.Task task)
        {
            var historyView = new frmTaskHistory
            {
                Owner = Global.Global.FrmMain,
                Task = task
            };
            
            // The history view is not added to Views and has no save or delete wiring.
            return historyView;
        }

        EventArgs OnCreate(string key, object sender, EventArgs e)
        {
            var task = new TaskLong
            {
                Task =
                    new PELDEBEX.ServerCluster.Task.Task
                    {
                        OwnerId = Global.Global.LoginUserId
                    }
            };
            // Task properties are read once and filtered in memory. FirstOrDefault leaves Status,
            // Priority or Type null when no property of that kind is marked as default.
            var allTaskProperties = ServerProvider.Server.TaskPropertyDB.ReadAll().ToList();
            task.Task.Status =
                allTaskProperties.FirstOrDefault(p =>
                p.PropertyType == TaskPropertyType.Status && p.IsDefault);
            task.Task.Priority =
                allTaskProperties.FirstOrDefault(p =>
                p.PropertyType == TaskPropertyType.Priority && p.IsDefault);
            task.Task.Type =
                  allTaskProperties.FirstOrDefault(p =>
                  p.PropertyType == TaskPropertyType.Type && p.IsDefault);

            // Reads the business panel's current selection. The cast below assumes the reply is
            // ParameterEventArgs<IEntityItem[]>. The first selected company becomes the task's
            // ProjectID.
            var result = Actions.PerformAction("Main.BusinessPanel.Modules.ctrlBusinessPanel",
                            "Main.BusinessPanel.SupportedKeys.GetSelectedItems", this, null);
            var items = ((ParameterEventArgs<IEntityItem[]>)result).Value;
            if (items != null)
            {
                var parent = items.FirstOrDefault(x => x.EntityType == EntityType.Company);
                if (parent != null)
                    task.ProjectID = parent.Id;
            }
            var curModule = sender as IModule;
            // This direct cast throws if e is some other EventArgs type; a null e gives null args,
            // which the checks below allow.
            var args = (ComposeArgs)e;
            // A company parent from the opportunity editor is assigned after the panel selection,
            // so it replaces any ProjectID set above.
            if (curModule != null && curModule.ModuleInfo.Name == "Opportunity.Editor.Modules.OpportunityEditor" &&
                args != null && args.ParentEntity != null && args.ParentEntity.EntityType == EntityType.Company)
            {
                task.ProjectID = args.ParentEntity.Id;
            }

            if (args != null && !string.IsNullOrEmpty(args.Title))
                task.Task.Subject = args.Title;
            if (args != null && !string.IsNullOrEmpty(args.Description))
                task.Task.Description = args.Description;

            var form = CreateView(task);
            // The ComposeArgs stay on the form so OnSave can link a newly inserted task to its
            // entities.
            form.Tag = e;
            form.Show();
            return null;
        }

        EventArgs OnOpen(string key, object sender, EventArgs e)
        {
            // The task is read again by Id so the editor gets the full TaskLong record, not just
            // the item carried by the event.
            var args = (NewEventArgs<PELDEBEX.ServerCluster.Task.Task>)e;
            var task = ServerProvider.Server.TaskDB.ReadLong(args.Item.Id);
            var form = CreateView(task);
            form.Show();
            return null;
        }

        EventArgs OnOpenModal(string key, object sender, EventArgs e)
        {
            var args = (NewEventArgs<PELDEBEX.ServerCluster.Task.Task>)e;
            var task = ServerProvider.Server.TaskDB.ReadLong(args.Item.Id);
            
            var form = CreateView(task);
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the dialog returns.
            form.Dispose();
            return null;
        }

        void OnSave(frmTaskViewer view, TaskLong task)
        {
            // An empty Id marks a task that was never saved. For example, a task built in OnCreate
            // still has Guid.Empty and goes to the insert branch.
            if (task.Task.Id != Guid.Empty)
            {
                ServerProvider.Server.TaskDB.Update(task, Global.Global.LoginUserId);
                // Attachments removed in the editor are deleted on the server only after the task
                // update.
                view.DeletedAttachments.ForEach(x => ServerProvider.Server.TaskDB.DeleteAttachment(x));

                NotifyPanels(StandardKeys.Edit, task);
                Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Calendar.Main.Modules.Storage", StandardKeys.Edit, this, null);
            }
            else
            {
                // The Id returned by Insert is written back so the relations and the read below
                // refer to the new record.
                task.Task.Id = ServerProvider.Server.TaskDB.Insert(task, Global.Global.LoginUserId);
                var args = view.Tag as ComposeArgs;
                if (args != null)
                {
                    if (args.Entities != null)
                    {
                        foreach (var entity in args.Entities)
                        {
                            // Each entity from the compose arguments gets its own relation to the
                            // new task.
                            var rel = new ItemRelation(entity.EntityType, entity.Id, ItemType.Task, task.Task.Id);
                            ServerProvider.Server.ItemRelationDB.Insert(rel);
                        }
                    }
                    if (args.ParentEntity!=null)
                    {
                        var rel = new ItemRelation(args.ParentEntity.EntityType, args.ParentEntity.Id, ItemType.Task, task.Task.Id);
                        ServerProvider.Server.ItemRelationDB.Insert(rel);
                    }
                }
                // The task is read again after the insert so panels receive the stored version,
                // not the editor's copy.
                var newTask = ServerProvider.Server.TaskDB.ReadLong(task.Task.Id);
                NotifyPanels(StandardKeys.Add, newTask);
                Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Calendar.Main.Modules.Storage", StandardKeys.Add, this, null);
            }
        }

        void OnDelete(TaskLong task)
        {
            // The task is deleted first, then panels and calendar storage are told to drop it.
            ServerProvider.Server.TaskDB.Delete(task.Task);

            NotifyPanels(StandardKeys.Delete, task);
            Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Calendar.Main.Modules.Storage", StandardKeys.Delete, this, null);
        }

        EventArgs OnViewHistory(string key, object sender, EventArgs e)
        {
            var args = (NewEventArgs<PELDEBEX.ServerCluster.Task.Task>)e;
            var form = this.CreateHistoryView(args.Item);
            form.Show();
            return null;
        }

        EventArgs OnShowFilter(string key, object sender, EventArgs e)
        {
            var args = e as TaskFilterEventArgs;

            if (args == null)
                return null;

            // The using block disposes the dialog; only an OK result refreshes the task list
            // panel.
            using (var frm = new frmFilter(args.IsCompany))
            {
                frm.Owner = Global.Global.FrmMain;
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Task.Module.ListPanel",
                                       StandardKeys.Refresh, this, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps the task and its owner in NewEventArgs and sends the same message to the log
        /// panel, list panel and opportunity editor. Only Add is also sent to the entity summary.
        /// </summary>
        void NotifyPanels(StandardKeys message, TaskLong task)
        {
            var args = new NewEventArgs<PELDEBEX.ServerCluster.Task.Task>(task.Task, task.Task.OwnerId, true);
            Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Task.Module.LogPanel",
                message, this, args);
            Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Task.Module.ListPanel",
               message, this, args);
            Actions.PerformAction<PELDEBEX.ServerCluster.Task.Task, StandardKeys>("Opportunity.Editor.Modules.OpportunityEditor",
               message, this, args);
            if (message == StandardKeys.Add)
                Actions.PerformAction("Entity.EntitySummary.Modules.ctrlEntitySummary", "Framework.Entity.EntitySummary.TaskItemAdded",
               this, args);
        }
    }
}
