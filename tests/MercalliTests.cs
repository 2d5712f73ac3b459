using System;
using melveLia.Math3D;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MercalliUI;
using melveLia.pSystemClr.ContainerClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MercalliTests
    {
        [Fact]
        public void TimeStepRoundsUpToOneTwoFiveSteps()
        {
            // 10 ticks over 37 s want 3.7 s a tick; over 0.37 s, 0.037 s.
            Assert.Equal(5.0, TimeMetric.TimeStep(800, 80, 0.0, 37.0, 1.0), 9);
            Assert.Equal(0.05, TimeMetric.TimeStep(800, 80, 0.0, 0.37, 1.0), 9);
        }

        [Fact]
        public void PixelPositionMapsBackToItsTimeAndSnapFloorsToTheFrame()
        {
            float x = TimeMetric.TimeToPixelPosition(12.5, 10.0, 20.0, 0, 100, 1.0, 0.0);
            Assert.Equal(25f, x);
            Assert.Equal(12.5, TimeMetric.PixelPositionToTime((int)x, 10.0, 20.0, 0, 100, 1.0, 0.0), 9);
            Assert.Equal(1.0, TimeMetric.SnapTimeToNearFrame(1.03, 25.0), 9);
        }

        [Fact]
        public void MagnitudeChartKeepsTheNewestValuesFirstUpToItsLimit()
        {
            using (var chart = new MagnitudeChart())
            {
                for (int i = 1; i <= 4001; i++)
                    chart.AddValue(i);
                Assert.Equal(4000, chart.Items.Count);
                Assert.Equal(4001f, chart.Items[0].A);
                Assert.Equal(2f, chart.Items[3999].A);
            }
        }

        [Fact]
        public void QuarterTurnAboutZTurnsXIntoY()
        {
            Matrix4 m = Quaternion.FromEulerAngles(0f, 0f, (float)(Math.PI / 2)).ToRotationMatrix4();
            Point3D p = m.TransformPoint(new Point3D(1f, 0f, 0f));
            Assert.Equal(0f, p.X, 5);
            Assert.Equal(1f, p.Y, 5);
            Assert.Equal(0f, p.Z, 5);
        }

        [Fact]
        public void TreeViewRemovesANestedSelectedItemFromItsFolderAndReportsOneChange()
        {
            using (var tree = new CommonItemTreeView())
            {
                var folder = new CommonItem("folder");
                var camera = new CommonItem("camera");
                folder.Items.Add(camera);
                tree.Items.Add(folder);
                int changes = 0;
                tree.Items.Modifiled += (s, e) => changes++;
                tree.SelectItem(camera, true, false);

                tree.RemoveItems(tree.SelectedItems);

                Assert.Empty(folder.Items);
                Assert.Single(tree.Items);
                Assert.Equal(0, tree.SelectedItems.Count);
                Assert.Equal(1, changes);
            }
        }
    }
}
