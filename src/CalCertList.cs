/*
 * Keeps calibration certificates, one per detector serial, and persists them with the binary
 * formatter. UpdateOrAddIfNew merges incoming certificates by serial, and IndexOfCalCertSelString
 * maps a selection string back to a list index. save writes the whole list; restore replaces it
 * from a file and accepts only the certificate types, through a custom binder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FenviVan {
    public class CalCertList {
        public List<CalCert> calCertList { get; set; }

        public CalCertList() {
            calCertList = new List<CalCert>();
        }

        /// <summary>
        /// Stops at the first certificate with the same serial, which either takes the newer data
        /// or keeps its own. The incoming object itself, not a copy, is added only when no serial
        /// matches.
        /// </summary>
        public void UpdateOrAddIfNew (CalCert cert) {
            Boolean matched = false;

            for (int i = 0; (!matched) && (i < calCertList.Count); i++) {
                matched = calCertList[i].UpdateWith(cert);

                if (matched) { break; }
            }

            if (!matched) { calCertList.Add(cert); }
        }

        /// <summary>
        /// Returns the first index whose selection string equals s, or -1 when none does.
        /// </summary>
        public int IndexOfCalCertSelString (String s) {
            if (calCertList.Count == 0) { return -1; }

            for (int i = 0; i < calCertList.Count; i++) {
                if (calCertList[i].BuildCalCertSelString() == s) { return i; }
            }

            return -1;
        }

        /// <summary>
        /// Returns false without touching the file when the list is empty, and FileMode.Create
        /// truncates an existing file. Only IOException is caught, so other serialization errors
        /// reach the caller.
        /// </summary>
        public Boolean save(String filename) {
            Boolean saveSuccess = false;

            if (calCertList.Count > 0) {
                try {
                    using (Stream stream = File.Open(filename, FileMode.Create)) {
                        BinaryFormatter bformatter = new BinaryFormatter();
                        bformatter.Serialize(stream, calCertList);
                    }
                    saveSuccess = true;
                } catch (IOException) {
                }
            }

            return saveSuccess;
        }

        public void restore(String filename) {
            try {
                // The list is cleared before the file is opened, so a missing or unreadable file
                // leaves it empty rather than unchanged. Every exception is caught and only
                // logged.
                calCertList.Clear();
                using (Stream stream = File.Open(filename, FileMode.Open)) {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    bformatter.Binder = new CalCertBinder();
                    calCertList = (List<CalCert>)bformatter.Deserialize(stream);
                }
                Console.WriteLine("Restored calCert file.");
            } catch (Exception) {
                Console.WriteLine("Failed to restore calCert file.");
            }
        }

        // only the certificate types may be read back from a stored file
        private sealed class CalCertBinder : SerializationBinder {
            /// <summary>
            /// Array types are listed because List&lt;T&gt; serializes its internal T[] buffer.
            /// </summary>
            private static readonly Type[] allowedTypes = {
                typeof(List<CalCert>), typeof(CalCert), typeof(CalCert[]),
                typeof(List<CalCertGasEntry>), typeof(CalCertGasEntry), typeof(CalCertGasEntry[])
            };

            public override Type BindToType(String assemblyName, String typeName) {
                // With throwOnError false, an unknown name yields null. Like any unlisted type, it
                // becomes a SerializationException, which restore catches.
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null || Array.IndexOf(allowedTypes, t) < 0) {
                    throw new SerializationException("Unexpected type in calCert file.");
                }
                return t;
            }
        }
    }
}
