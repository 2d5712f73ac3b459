/*
 * Tests the Krypton extension controls: a grouped image select inside a context menu, an image
 * select drop button, the tracking controller with a trigger, and lookup by heading in the range
 * collection. Each test builds its controls directly, and only the menu test shows anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class KryptonExtensionsTests
    {
        /// <summary>
        /// Records each Tracked flag it is told, in call order, so the test can compare the whole
        /// sequence.
        /// </summary>
        private class Trigger : ITrackingTrigger
        {
            public readonly List<bool> Calls = new List<bool>();

            public void OnTriggerTracking(TrackingEventArgs e)
            {
                Calls.Add(e.Tracked);
            }
        }

        [Fact]
        public void PickingAGroupInTheOpenMenusComboboxSelectsItAndItsCrumb()
        {
            var select = new KryptonContextMenuGroupedImageSelect();
            var warm = new KryptonImageSelectRangeGroup("Looks/Warm");
            var cold = new KryptonImageSelectRangeGroup("Looks/Cold");
            select.Groups.AddRange(new[] { warm, cold });
            var menu = new KryptonContextMenu();
            menu.Items.Add(select);

            // The menu is shown before the pick and closed after it, so the selection happens
            // while the menu is open.
            menu.Show(null, new Point(10, 10));
            select.ComboBox.SelectedIndex = 1;
            menu.Close();
            // lets the closed menu dispose its strip now, not later on the finalizer thread
            Application.DoEvents();

            Assert.Same(cold, select.SelectedGroup);
            Assert.Equal(new object[] { warm, cold }, select.ComboBox.Items.Cast<object>());
            Assert.Same(cold, select.BreakCrumb.SelectedItem.Tag);
            // The test expects "Looks/Cold" to be split at the slash: cold's crumb sits under a
            // parent crumb whose text is "Looks".
            Assert.Equal("Looks", select.BreakCrumb.SelectedItem.Parent.ShortText);
        }

        [Fact]
        public void ChoosingAnImageRebuildsTheDropButtonFace()
        {
            var images = new ImageList();
            images.Images.Add(new Bitmap(16, 16));
            images.Images.Add(new Bitmap(16, 16));
            var button = new KryptonImageSelectDropButton { ImageList = images, ButtonImageSize = new Size(24, 24) };
            var group = new KryptonImageSelectRangeGroup("All");
            group.Ranges.Add(new KryptonImageSelectRange("", 0, 1));
            button.Groups.Add(group);
            int raised = 0;
            button.SelectedImageChanged += (s, e) => raised++;

            button.SelectedImageIndex = 1;

            Assert.Equal(1, raised);
            Assert.NotNull(button.SelectedImage);
            // The image list holds 16 by 16 images, so the face read through the Button base class
            // is expected at ButtonImageSize, 24 by 24, not at the list's size.
            Assert.Equal(new Size(24, 24), ((Button)button).Image.Size);
        }

        [Fact]
        public void DirectTrackingTellsTheTriggerAndAbortEndsIt()
        {
            var controller = new KryptonTrackingController();
            var trigger = new Trigger();

            controller.DirectTracking(trigger);
            Assert.True(controller.Tracked);
            Assert.Same(trigger, controller.TrackingObject);
            controller.AbortTracking();

            Assert.False(controller.Tracked);
            // DirectTracking reports true and AbortTracking reports false, once each and in that
            // order.
            Assert.Equal(new[] { true, false }, trigger.Calls);
            controller.Dispose();
        }

        [Fact]
        public void RangeLookupByHeadingFindsTheRangeAndRejectsUnknownHeadings()
        {
            var ranges = new KryptonImageSelectRangeCollection();
            var skin = new KryptonImageSelectRange("Skin", 0, 3);
            // Sky is added before Skin, so finding Skin shows that the lookup goes by heading and
            // not by position; an unknown heading throws instead of giving null.
            ranges.Add(new KryptonImageSelectRange("Sky", 4, 7));
            ranges.Add(skin);

            Assert.Same(skin, ranges["Skin"]);
            Assert.Throws<ArgumentOutOfRangeException>(() => ranges["Sea"]);
        }
    }
}
