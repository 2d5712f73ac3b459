using System;
using System.Collections.Generic;
using melveLia.pSystemClr.ContainerClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class ContainerCollectionTests
    {
        private readonly ContainerCollection<string> C = new ContainerCollection<string>();
        private readonly List<string> Log = new List<string>();

        public ContainerCollectionTests()
        {
            C.ItemInserted += (s, e) => Log.Add("+" + e.Item);
            C.ItemRemoving += (s, e) => Log.Add("?" + e.Item + C.Count);
            C.ItemRemoved += (s, e) => Log.Add("-" + e.Item + C.Count);
            C.Clearing += (s, e) => Log.Add("clearing" + C.Count);
            C.Reordered += (s, e) => Log.Add("reordered");
            C.Modifiled += (s, e) => Log.Add("modified");
        }

        [Fact]
        public void AddAndRemoveAnnounceTheItemAndOneChangeEach()
        {
            C.Add("a");
            C.Remove("a");
            Assert.Equal(new[] { "+a", "modified", "?a1", "-a0", "modified" }, Log);
            Assert.Equal(2, C.ModifyCount);
        }

        [Fact]
        public void RemovingAnItemNotHeldChangesNothing()
        {
            C.Add("a");
            Log.Clear();
            Assert.False(C.RemoveIfExists("b"));
            Assert.False(C.Remove("b"));
            Assert.Empty(Log);
        }

        [Fact]
        public void ClearingIsAnnouncedWhileTheItemsAreStillThere()
        {
            C.AddRange(new[] { "a", "b" });
            Log.Clear();
            C.Clear();
            Assert.Equal(new[] { "clearing2", "modified" }, Log);
            C.Clear();
            Assert.Single(Log, "modified");
        }

        [Fact]
        public void DisabledModifyEventsStillCountSoTheCallerCanRaiseOnce()
        {
            int before = C.ModifyCount;
            C.DisableModifyEventCount++;
            C.Add("a");
            C.Add("b");
            C.DisableModifyEventCount--;
            Assert.DoesNotContain("modified", Log);
            Assert.Equal(before + 2, C.ModifyCount);
        }

        [Fact]
        public void SectionRecorderRaisesOneModifiedAtTheEndAndOnlyForAChange()
        {
            using (new ModifySectionRecorder(C))
            {
                C.Add("a");
                C.Add("b");
            }
            using (new ModifySectionRecorder(C))
            {
            }
            Assert.Single(Log, "modified");
            Assert.Equal(0, C.DisableModifyEventCount);
        }

        [Fact]
        public void ExchangeRemovesAndAddsOnlyTheDifference()
        {
            C.AddRange(new[] { "a", "b", "c" });
            Log.Clear();
            C.Exchange(new[] { "d", "c", "a" });
            Assert.Equal(new[] { "a", "c", "d" }, C);
            Assert.Equal(new[] { "?b3", "-b2", "+d", "modified" }, Log);
        }

        [Fact]
        public void OrderedExchangeTakesTheGivenOrder()
        {
            C.AddRange(new[] { "a", "b", "c" });
            Log.Clear();
            C.OrderedExchange(new[] { "c", "a", "b" });
            Assert.Equal(new[] { "c", "a", "b" }, C);
            Assert.Equal(new[] { "reordered", "modified" }, Log);
        }

        [Fact]
        public void MoveBeforeOrAfterItselfStepsOnePlace()
        {
            C.AddRange(new[] { "a", "b", "c" });
            C.MoveBefore("c", "c");
            Assert.Equal(new[] { "a", "c", "b" }, C);
            C.MoveAfter("a", "a");
            Assert.Equal(new[] { "c", "a", "b" }, C);
            C.MoveAfter("c", "b");
            Assert.Equal(new[] { "a", "b", "c" }, C);
            C.MoveBefore("c", "a");
            Assert.Equal(new[] { "c", "a", "b" }, C);
        }

        [Fact]
        public void ExchangeItemPutsTheNewItemInTheOldPlace()
        {
            C.AddRange(new[] { "a", "b" });
            Log.Clear();
            C.ExchangeItem("a", "x");
            Assert.Equal(new[] { "x", "b" }, C);
            Assert.Equal(new[] { "?a2", "-a1", "+x", "modified" }, Log);
        }

        [Fact]
        public void CommonItemsMapEveryNestedItemToItsParent()
        {
            var key = Guid.NewGuid();
            var items = new CommonItemCollection();
            var folder = new CommonItem("folder");
            var cam = new CommonItem("cam", key, null);
            folder.Items.Add(cam);
            items.Add(folder);
            Assert.Same(folder, items.GetParentMap()[cam]);
            Assert.False(items.GetParentMap().ContainsKey(folder));
            Assert.Same(cam, folder.Items.FindKey(key));
        }
    }
}
