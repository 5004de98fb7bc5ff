/*
 * Checks the date, summary and merge rules that AlertLogEntry and EpochTime apply to a detector's
 * records.
 */
using System;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// The rules the parse job rests on: reading dates, summarising one detector's alerts and
    /// merging the records of one detector.
    /// </summary>
    public class AlertRulesTests
    {
        [Fact]
        public void EpochTimeReadsYearFirstInputWhateverTheOutputFormat()
        {
            var et = new EpochTime("dd-MM-yyyy HH:mm");
            int epoch = et.StringToEpoch("2024-05-01 10:20:30");
            Assert.Equal(epoch, et.StringToEpoch("2024/05/01", "10:20:30"));
            // A date without a time reads as midnight, 10*3600 + 20*60 + 30 = 37230 seconds
            // earlier.
            Assert.Equal(epoch - 37230, et.StringToEpoch("2024/05/01"));
            Assert.Equal("01-05-2024 10:20", et.EpochToString(epoch));
            // Day-first input reads as 0, even though it matches the output format given to the
            // constructor.
            Assert.Equal(0, et.StringToEpoch("01-05-2024 10:20:30"));
            Assert.Equal(0, et.StringToEpoch(""));
            // Allows up to two seconds between the two clock reads.
            Assert.InRange(et.now() - et.StringToEpoch(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), 0, 2);
        }

        static AlertLogEntry Entry(string sn, string id, int bumpPass, int bumpFail)
        {
            return new AlertLogEntry("yyyy-MM-dd HH:mm:ss") { detModel = "MGC", detSN = sn, detID = id, dockSN = "TS1", bumpPassDate = bumpPass, bumpFailDate = bumpFail };
        }

        [Fact]
        public void SummaryListsOnlyWhatIsOverItsLimits()
        {
            int now = new EpochTime().now();
            var limits = new AlertLimits { notBumpInDays = 2, notCalInDays = 0, lastBumpFail = true, Low = true, H2SLow = 2 };
            var entry = Entry("MA1", "U1", now - 3600, now - 3600);
            entry.H2SLow = 120;
            // 121 prints as 2:01, so 120 is exactly the limit of 2 and is not listed; a
            // notCalInDays of 0 gives no calibration item.
            Assert.Equal("", entry.SummaryString(limits));

            // A failure later than the last pass makes the summary report Last Bump Failed.
            entry.bumpFailDate = now - 60;
            entry.H2SLow = 121;
            Assert.Equal("MGC,MA1,U1, Last Bump Failed, H2S Low (2:01)", entry.SummaryString(limits));

            // A pass date of 0 reads as outdated, and a limit of 30 days now reports No Cal
            // Record.
            entry.bumpPassDate = 0;
            limits.notCalInDays = 30;
            Assert.Equal("MGC,MA1,U1, Bump Outdated (>365days), No Cal Record, Last Bump Failed, H2S Low (2:01)", entry.SummaryString(limits));
        }

        [Fact]
        public void MergeKeepsTheLatestDatesAndTheNewestRecordsIdentity()
        {
            var entry = Entry("MA1", "Old", 100, 0);
            // A different serial number is refused and leaves the entry unchanged.
            Assert.False(entry.UpdateWith(Entry("MA2", "Other", 900, 900)));
            Assert.Equal("Old", entry.detID);

            // Each date keeps the later of the two, while the ID comes from the newer record.
            Assert.True(entry.UpdateWith(Entry("MA1", "New", 50, 200)));
            Assert.Equal("New", entry.detID);
            Assert.Equal(100, entry.bumpPassDate);
            Assert.Equal(200, entry.bumpFailDate);

            // An empty ID does not overwrite the one already held.
            Assert.True(entry.UpdateWith(Entry("MA1", "", 300, 0)));
            Assert.Equal("New", entry.detID);
            Assert.Equal(300, entry.bumpPassDate);
        }
    }
}
