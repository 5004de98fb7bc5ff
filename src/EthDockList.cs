/*
 * Keeps a list of found docks and merges incoming records into it by serial number. A record whose
 * serial equals an existing entry's overwrites that entry's addresses, model, location and
 * detection time and raises its response count; any other record is appended as a copy. Entries
 * older than a given number of seconds can be pruned, and the list can be printed with each
 * entry's age.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace FenviVan {
    public class EthDockList {
        public List<EthDockLinkInfo> dockList;
        public EthDockList() {
            dockList = new List<EthDockLinkInfo> { };
        }
        public void UpdateOrAddIfNew(EthDockList updateDockList) {
            for (int i = 0; i < updateDockList.dockList.Count; i++) {
                this.UpdateOrAddIfNew(updateDockList.dockList[i]);
            }
        }
        /// <summary>
        /// The scan stops at the first entry whose UpdateWith accepts the record. The appended
        /// entry is a new object, so later property assignments on the caller's record do not reach
        /// the list.
        /// </summary>
        public void UpdateOrAddIfNew(EthDockLinkInfo dock) {
            bool updated = false;
            for (int i = 0; (!updated) && (i < dockList.Count); i++) {
                updated = this.dockList[i].UpdateWith(dock);
                if (updated) {
                    break;
                }
            }
            if (!updated) {
                this.dockList.Add(new EthDockLinkInfo(dock));
            }
        }
        /// <summary>
        /// The loop walks backwards so that RemoveAt does not shift entries still to be checked.
        /// Age is truncated to whole seconds, so with maxAge 60 an entry 60.9 s old stays.
        /// </summary>
        public void RemoveStale(long maxAge) { // maxAge in seconds. a dock will be removed if in older than maxAge.
            for (int i = dockList.Count-1; i >= 0; i--) {
                if (dockList[i].SecSinceDetected() > maxAge) {
                    dockList.RemoveAt(i);
                };
            }
        }
        public void ConsoleDump() {
            foreach (EthDockLinkInfo d in dockList) {
                // Past 60 seconds the age is printed in truncated minutes; for example, 150 s
                // prints "2min. ago".
                if (d.SecSinceDetected() > 60) { Console.WriteLine(d.IdString() + " Adapter:" + d.adapterIp.ToString() + " responded:" + d.pollResponseCount.ToString() + " times, last seen: " + d.MinSinceDetected().ToString() + "min. ago.");  }
                else { Console.WriteLine(d.IdString() + " Adapter:" + d.adapterIp.ToString() + " responded:" + d.pollResponseCount.ToString() + " times, last seen: " + d.SecSinceDetected().ToString() + "sec. ago."); }
            }
        }

    }
    public class EthDockLinkInfo {
        public IPAddress adapterIp { get; set; }
        public IPAddress ethDockIp { get; set; }
        public string locationURL { get; set; }
        public string ethDockModel { get; set; }
        public string ethDockSN { get; set; }
        public string ethDockLocation { get; set; }
        public int pollResponseCount { get; set; }
        public DateTime lastDetected { get; set; }

        public string IdString() {
            return (ethDockSN + " (" + ethDockIp?.ToString() + ") " + ethDockModel + " | " + ethDockLocation);
        }
        public EthDockLinkInfo() {
            this.adapterIp = IPAddress.Parse("0.0.0.0");
            this.ethDockIp = adapterIp;
            this.locationURL = "";
            this.ethDockModel = "";
            this.ethDockLocation = "";
            this.ethDockSN = "SN unknown";
            this.pollResponseCount = 0;
            this.lastDetected = DateTime.Now;
        }
        /// <summary>
        /// Every property is copied, including the response count and detection time.
        /// </summary>
        public EthDockLinkInfo(EthDockLinkInfo d) {
            this.adapterIp = d.adapterIp;
            this.ethDockIp = d.ethDockIp;
            this.locationURL = d.locationURL;
            this.ethDockModel = d.ethDockModel;
            this.ethDockLocation = d.ethDockLocation;
            this.ethDockSN = d.ethDockSN;
            this.lastDetected = d.lastDetected;
            this.pollResponseCount = d.pollResponseCount;
        }

        /// <summary>
        /// Matching is by serial alone, so two records that both keep the default placeholder
        /// serial merge into one. The count of the stored entry is incremented and the incoming
        /// record's own count is ignored; the other fields are overwritten even when empty.
        /// </summary>
        public bool UpdateWith(EthDockLinkInfo dock) {
            if (this.ethDockSN != dock.ethDockSN) {
                return false;
            }
            this.adapterIp = dock.adapterIp;
            this.ethDockIp = dock.ethDockIp;
            this.locationURL = dock.locationURL;
            this.ethDockModel = dock.ethDockModel;
            this.ethDockLocation = dock.ethDockLocation;
            this.lastDetected = dock.lastDetected;
            this.pollResponseCount++;
            return true;
        }
        public long MinSinceDetected() {
            return ((long)DateTime.Now.Subtract(this.lastDetected).TotalMinutes);
        }
        /// <summary>
        /// A lastDetected in the future yields a negative age, so RemoveStale keeps that entry.
        /// </summary>
        public long SecSinceDetected() {
            return ((long)DateTime.Now.Subtract(this.lastDetected).TotalSeconds);
        }
    }
}
