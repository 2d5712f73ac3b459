/*
 * Tests that drive the Mercalli WinForms controls the way a user would and check the result on a
 * live MercalliMediaServiceComponent. Each test builds its service with NewService and attaches it
 * to a control, menu, page or form. It then reaches private handlers, fields or protected On*
 * methods through reflection to simulate clicks and menu openings. TriggerPropertyChangedTimer is
 * called before service state is asserted. Descendants finds inner controls such as the
 * performance chooser or drop button inside the composite controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MercalliUI;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MercalliUITests
    {
        /// <summary>
        /// Each service gets its own random file name in the temp folder for its own camera
        /// intrinsics, so entries saved by one test never show up in another.
        /// </summary>
        internal static MercalliMediaServiceComponent NewService()
        {
            var service = new MercalliMediaServiceComponent();
            service.OwnCameraIntrinsicInfosFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // BeginInit and EndInit bracket setup as ISupportInitialize expects, so the service is
            // fully initialised before any control uses it.
            service.BeginInit();
            service.EndInit();
            return service;
        }

        /// <summary>The controls under parent, each before its own children.</summary>
        internal static IEnumerable<Control> Descendants(Control parent)
        {
            // The walk is recursive and lazy, so a First() call on the result stops it at the
            // first match.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                    yield return d;
            }
        }

        private static void Click(PerformanceChooserControl chooser, int level)
        {
            // The x position falls two pixels inside the cell for the 1-based level. With a left
            // padding of 4, a cell width of 20 and level 3, it is 4 + 2 * 20 + 2 = 46; y = 2 stays
            // near the top edge.
            var e = new MouseEventArgs(MouseButtons.Left, 1, chooser.Padding.Left + (level - 1) * chooser.CellSize.Width + 2, 2, 0);
            // OnMouseDown is protected, so it is called through reflection, and the chooser's own
            // mouse-down handling runs as it would on a real click.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chooser, new object[] { e });
        }

        [Fact]
        public void IntensiveRepairLevelPickedOnTheChooserIsAppliedToTheService()
        {
            using (var service = NewService())
            {
                // The first menu is disposed before the service is checked, so the test shows the
                // pick outlives the control that made it.
                using (var menu = new UnjelloSmartSettingsMenuControl { Service = service })
                    Click(Descendants(menu).OfType<PerformanceChooserControl>().First(), 3);
                service.TriggerPropertyChangedTimer();

                Assert.Equal(MercalliParam.RollingShutter_T, service.RollingShutterMode);
                // A second menu on the same service must read level 3 back from it.
                using (var menu = new UnjelloSmartSettingsMenuControl { Service = service })
                {
                    // The refresh is requested explicitly so the chooser reflects the service
                    // before its value is read.
                    menu.UpdateControlStates(false);
                    Assert.Equal(3, Descendants(menu).OfType<PerformanceChooserControl>().First().Value);
                }
            }
        }

        [Fact]
        public void RollingShutterModePickedFromTheMenuIsSetOnTheServiceAndShownOnTheButton()
        {
            using (var service = NewService())
            using (var button = new OptionRollingShutterMenuButtonControl())
            {
                // The service is assigned between BeginInit and EndInit, as designer-generated
                // code would do.
                button.BeginInit();
                button.Service = service;
                button.EndInit();

                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The menu's items are only read after the Opening handler has run.
                typeof(OptionRollingShutterMenuButtonControl).GetMethod("profileContextMenu_Opening", flags).Invoke(button, new object[] { button, new System.ComponentModel.CancelEventArgs() });
                var menu = (KryptonContextMenu)typeof(OptionRollingShutterMenuButtonControl).GetField("contextMenu", flags).GetValue(button);
                // The item is chosen so that its mode differs from the current one; otherwise the
                // click would prove nothing.
                var item = menu.Items.OfType<KryptonContextMenuItems>().SelectMany(g => g.Items.OfType<KryptonContextMenuItem>())
                    .First(i => i.Tag is KeyValuePair<Guid, string> p && p.Key != service.RollingShutterMode);
                typeof(KryptonContextMenuItem).GetMethod("PerformClick", flags).Invoke(item, null);
                service.TriggerPropertyChangedTimer();

                Assert.Equal(((KeyValuePair<Guid, string>)item.Tag).Key, service.RollingShutterMode);
                // Only the text before any '[' must appear on the button. A value such as "Name
                // [x]" only needs "Name".
                Assert.Contains(((KeyValuePair<Guid, string>)item.Tag).Value.Split('[')[0].Trim(), Descendants(button).OfType<KryptonDropButton>().First().Text);

                // Save in the menu keeps a picked mode other than the default for the next load
                var other = menu.Items.OfType<KryptonContextMenuItems>().SelectMany(g => g.Items.OfType<KryptonContextMenuItem>())
                    .First(i => i.Tag is KeyValuePair<Guid, string> p && p.Key != MercalliParam.RollingShutter_RS);
                // The item must differ from RollingShutter_RS, because RS is set next and Load
                // must visibly bring the saved mode back.
                typeof(KryptonContextMenuItem).GetMethod("PerformClick", flags).Invoke(other, null);
                typeof(OptionRollingShutterMenuButtonControl).GetMethod("SaveItem_Click", flags).Invoke(button, new object[] { button, EventArgs.Empty });
                // Overwriting with RS before loading makes the assertion depend on the saved value
                // and not on the value still set.
                service.SetRollingShutterMode(MercalliParam.RollingShutter_RS);
                service.LoadRollingShutterMode();
                service.TriggerPropertyChangedTimer();
                Assert.Equal(((KeyValuePair<Guid, string>)other.Tag).Key, service.RollingShutterMode);
                service.ResetRollingShutterMode();
            }
        }

        [Fact]
        public void CameraAddedOnTheFavoritesPageIsSavedWithTheOwnIntrinsics()
        {
            using (var service = NewService())
            using (var page = new PropPageIntrinsicFavorites())
            {
                // A real preset is needed; the empty ID and the custom optic are skipped.
                Guid id = service.CameraIntrinsicIDs.First(i => i != Guid.Empty && i != MercalliParam.CamOptic_Custom);
                service.SetCurrentCameraIntrinsic(true, id, false, Guid.Empty, melveLia.MedullaClr.MediaClr.MediaParam.UndoText_CameraOptics, Guid.Empty, "");
                page.MercalliService = service;
                page.Setup();

                // The add-camera click only takes effect on the service once Apply has run.
                typeof(PropPageIntrinsicFavorites).GetMethod("addCameraButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
                page.Apply();

                // Single holds because NewService gave this service a fresh intrinsics file, so
                // exactly one saved camera is expected.
                var saved = service.LoadOwnCameraIntrinsicInfos().Single();
                Assert.Equal(service.CurrentSourceCameraIntrinsic.Fx, saved.Fx);
                // The saved copy keeps the preset's focal length but gets an ID of its own.
                Assert.NotEqual(id, saved.ID);
            }
        }

        /// <summary>The camera intrinsic dialog as the main window makes it: its page, favourites included, is shown whole.</summary>
        [Fact]
        public void CameraIntrinsicDialogShowsItsWholePage()
        {
            using (var service = NewService())
            using (var page = new PropPageIntrinsic { MercalliService = service })
            using (var form = new FormTabProperties { ShowUndoButton = true })
            {
                form.Pages.Add(page);
                form.Show();
                // The page's bounds must lie inside its parent's client area, so no part of it,
                // favourites included, is clipped.
                Assert.True(page.Parent.ClientRectangle.Contains(page.Bounds));
            }
        }

        [Fact]
        public void CameraSmoothingSwitchOnTheCompactGroupTogglesTheService()
        {
            using (var service = NewService())
            using (var group = new GroupOptionStabilizeCompactControl())
            {
                group.BeginInit();
                group.Service = service;
                group.EndInit();
                bool before = service.CameraSmoothEnabled;

                // The switch is a private field of the group, and its clickable part is the inner
                // control.
                var option = (OptionCheckButtonControl)typeof(GroupOptionStabilizeCompactControl).GetField("optionCameraSmoothCheckbox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(group);
                Control button = option.InnerControl;
                // OnClick is protected, so reflection stands in for a user click.
                button.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                service.TriggerPropertyChangedTimer();

                Assert.Equal(!before, service.CameraSmoothEnabled);
            }
        }

        [Fact]
        public void AnalyzeDialogAnalysesTheServicesMediaAndCloses()
        {
            // A fresh directory holds the generated clip and is removed in the finally block even
            // if the test fails.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string clip = TestClips.MakeJitterClip(dir);
                using (var media = melveLia.MedullaClr.MediaClr.SuperMedia.FromPath(clip))
                using (var service = NewService())
                using (var form = new FormAnalyze { Service = service })
                {
                    service.Media = media;
                    form.Show();
                    // Calling the delay timer's tick handler directly starts the analysis without
                    // waiting for the timer.
                    typeof(FormAnalyze).GetMethod("startDelayTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

                    // The clip from MakeJitterClip is expected to yield ten analysed fields.
                    Assert.Equal(10, service.GetAnalyzedFieldCount());
                    // After analysing, the form is expected to have hidden itself.
                    Assert.False(form.Visible);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
