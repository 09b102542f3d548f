/*
 * Tests for the task editor's attachment list: files dropped on it, opening the selected entry,
 * saving a copy through the Save As dialog, removal with the Delete key, and when the menu's Open
 * command shows. Each test saves the task and then checks the attachment again after a reopen or
 * in the in-memory server. This shows both the copy kept from the local file and the one held by
 * the server. TempFile, Drop and SaveAs are the shared steps, and the editors come from the
 * helpers in EditorTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PELDEBEX.ServerCluster.Task;
using Xunit;
using static PELDEBEX.Client.Task.Viewer.Tests.TestHost;

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    public class AttachmentTests
    {
        /// <summary>
        /// Each file gets a new folder of its own under the temp path. The file keeps the exact
        /// name the test gives it, and the files saved beside it, local.sh and copy.sh, cannot
        /// clash with earlier runs.
        /// </summary>
        static string TempFile(string name, byte[] bytes)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>Drops the files on the editor's attachment list, as the desktop does.</summary>
        static void Drop(frmTaskViewer editor, params string[] files)
        {
            var data = new DataObject(DataFormats.FileDrop, files);
            var list = Get<ImageListBoxControl>(editor, "m_lvwAttachment");
            // The allowed effect is Copy and the current effect starts as None, so the assertion
            // below proves DragOver accepted the files before DragDrop is called.
            var drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Call(editor, "m_lvwAttachment_DragOver", list, drag);
            Assert.Equal(DragDropEffects.Copy, drag.Effect);
            Call(editor, "m_lvwAttachment_DragDrop", list, drag);
        }

        /// <summary>Saves the selected attachment through the editor's Save As dialog.</summary>
        static void SaveAs(frmTaskViewer editor, string target)
        {
            // The callback picks the dialog by its type name and types the target path into its
            // editable combo box. It then presses the button whose text, with any & mnemonic
            // removed, is Save.
            using (WhenShown(f => f.GetType().Name.Contains("Dialog") && !(f is frmTaskViewer), f =>
            {
                var controls = f.Controls.Cast<Control>().ToList();
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }))
            {
                Call(editor, "cmdSaveAttachment_ItemClick");
            }
        }

        [Fact]
        public void DroppedFile_IsAddedOnce_OpensAndSavesAsFromItsOwnFile_AndComesBackByteForByteAfterSave()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // A script that marks itself opened, so that opening it with its default program shows.
                var bytes = System.Text.Encoding.ASCII.GetBytes("#!/bin/sh\ntouch \"$0.opened\"\n");
                var file = TempFile("offer.sh", bytes);
                // The script needs its execute bit to run on a Unix-like system. In the script, $0
                // is the path it runs from, so file + ".opened" appears only if the dropped file
                // itself is opened in place.
                System.Diagnostics.Process.Start("chmod", "+x " + file).WaitForExit();
                host.Perform(PELDEBEX.Client.Framework.Generic.StandardKeys.Create, null);
                var editor = host.Editors.Single();
                Get<TextEdit>(editor, "txtSubject").Text = "With attachment";

                // The same path dropped twice must still give a single entry in the list.
                Drop(editor, file);
                Drop(editor, file);
                var list = Get<ImageListBoxControl>(editor, "m_lvwAttachment");
                Assert.Equal("offer.sh", list.Items.Cast<object>().Single().ToString());
                list.SelectedIndex = 0;
                // Return opens the selected entry; the wait gives the script up to 5000 ms to
                // leave its marker.
                Call(editor, "m_lvwAttachment_KeyDown", list, new KeyEventArgs(Keys.Return));
                Assert.True(SpinWait.SpinUntil(() => File.Exists(file + ".opened"), 5000));
                var local = Path.Combine(Path.GetDirectoryName(file), "local.sh");
                SaveAs(editor, local);
                Assert.Equal(bytes, File.ReadAllBytes(local));
                Call(editor, "cmdSave_ItemClick");

                // The save sent the shell exactly one notification, and its task carries the Id
                // the server gave the new task.
                var id = host.Shell.Received.Single().Item2.Id;
                // Once reopened, the attachment exists only on the server, so this Save As must
                // bring back the uploaded bytes unchanged.
                editor = EditorTests.Open(host, id);
                list = Get<ImageListBoxControl>(editor, "m_lvwAttachment");
                list.SelectedIndex = 0;
                var target = Path.Combine(Path.GetDirectoryName(file), "copy.sh");
                SaveAs(editor, target);
                Assert.Equal(bytes, File.ReadAllBytes(target));
            });
        }

        [Fact]
        public void RemovedAttachment_IsGoneFromTheServerAfterSave_AndTheMenuShowsOnlyForASelection()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var file = TempFile("notes.txt", new byte[] { 1, 2, 3 });
                // Inserting through the server uploads the file named in TempLoc, so the editor
                // opens on an attachment stored only on the server.
                var id = EditorTests.StoreTask(host, t => t.Attachments.Add(new TaskAttachment { DocumentName = "notes.txt", TempLoc = file }));
                var fileId = host.Server.TaskDB.ReadLong(id).Attachments.Single().BinaryFileId;
                var editor = EditorTests.Open(host, id);
                var list = Get<ImageListBoxControl>(editor, "m_lvwAttachment");
                var open = Get<BarButtonItem>(editor, "cmdOpenAttachment");

                // With nothing selected, the Open command stays hidden when the attachment menu
                // opens; selecting the entry makes it show.
                Call(editor, "m_ppuAttachment_BeforePopup", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(BarItemVisibility.Never, open.Visibility);
                list.SelectedIndex = 0;
                Call(editor, "m_ppuAttachment_BeforePopup", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(BarItemVisibility.Always, open.Visibility);

                // The Delete key empties the list at once; the stored task is checked only after
                // the save.
                Call(editor, "m_lvwAttachment_KeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(0, list.ItemCount);
                Call(editor, "cmdSave_ItemClick");

                Assert.Empty(host.Server.TaskDB.ReadLong(id).Attachments);
            });
        }
    }
}
