namespace FenviVan
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Net.Sockets;
	using System.Net;
	using System.IO;
	using System.Threading;

	/// <summary>
	/// Sends an SSDP M-SEARCH from each IPv4 adapter in turn and collects matching replies into
	/// ethDockList. Listener threads add to that list directly, without a lock.
	/// </summary>
	public class SsdpEthDockLocator {
		private bool endListen;
		private int multicastPort;

		public EthDockList ethDockList { get; set; }
		public bool updatesToConsole { get; set; }

		private List<Socket> socketList = new List<Socket>();
		private List<IPAddress> adapterIpList = new List<IPAddress>();

		public SsdpEthDockLocator()
		{
			this.ethDockList = new EthDockList();
			this.multicastPort = 1900;
		}
		public SsdpEthDockLocator(int ssdpDiscoveryPort) {
			this.ethDockList = new EthDockList();
			this.multicastPort = ssdpDiscoveryPort;
		}

		public void SetPort(int ssdpDiscoveryPort) {
			this.multicastPort = ssdpDiscoveryPort;
		}
		public void Clear() {
			this.ethDockList = new EthDockList();
		}

		public int AdapterUpdateCount() {
			this.adapterIpList = GetAdapterIpAddressList(System.Net.Dns.GetHostName());
			if (updatesToConsole) {
				ListAdapterIpAddressList();
			}
			return this.adapterIpList.Count;
		}

		// Use one port, with one socket per NIC / IP, bind that NIC at valid port number, sending a multicast packet one by one. 


		public void LocateEthDocks(int windowSeconds, int listenExtendedTimeMs = 300, bool updateAdapters=true) {
			
			IPAddress mcastIp = IPAddress.Parse("239.255.255.250");

			bool done = false;
			// The reply socket binds one port next to the discovery port, not the discovery port
			// itself. With the default 1900 it binds 1901.
			int replyPort = this.multicastPort < 65536 ? this.multicastPort + 1 : this.multicastPort - 1;
			// The listen time is the MX window plus a margin for late replies. For example, 3 s
			// and 300 ms give 3300 ms per adapter.
			int totalListenMsTime = windowSeconds*1000 + listenExtendedTimeMs;

			int loopLimit = 0;

			string nl = "\r\n"; // convenient shortcut notation for the standard Carriage Return + New Line character that's used as line break in HTTP
			string ssdpRequestData = "M-SEARCH * HTTP/1.1" + nl						// general HTTP type request to a SSDP designated port
									 + "HOST: 239.255.255.250:" + this.multicastPort.ToString() + nl	// IP address & port of target (of the real dock in this "multicast request" case)
									 + "MAN: \"ssdp:discover\"" + nl				// the 'MANifestation' or type of SSDP discovery request (also used in Sonos and other SSDP devices 
									 + "MX: " + windowSeconds.ToString() + nl 	// max wait time, even if we set the timer to (windowSeconds + listenExtendedTimeMs)
									 + "ST:upnp:rootdevice" + nl				// 'SeachTerm' is how we do the different service types as UPnP implies. Others are: ST:ssdp:all, ST:uuid:device-UUID, urn:schemas-upnp-org:service:serviceType-name etc.
									 + nl; // this adds the final \r\n
			byte[] ssdpRequestDataUTF8 = Encoding.UTF8.GetBytes(ssdpRequestData);

			while (!done) {
				try {
					if (updateAdapters) {
						this.AdapterUpdateCount();
					}
					foreach (IPAddress ip in adapterIpList) {
						// This shared flag is reset per adapter, so only one listener thread is
						// expected to be running at a time.
						endListen = false;
						Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
						socketList.Add(socket);
						socket.Bind(new IPEndPoint(ip, replyPort));
						// Joins the SSDP multicast group on any interface, so the socket can also
						// receive multicast traffic as well as unicast replies.
						socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(mcastIp, IPAddress.Any));
						socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
						Thread listener = new Thread(() => SocketResponseListener(socket, ip));

						listener.Start();
						// The listener thread is started before sending so that a fast reply is
						// not missed.
						socket.SendTo(ssdpRequestDataUTF8, 0, ssdpRequestDataUTF8.Length, SocketFlags.None, new IPEndPoint(mcastIp, this.multicastPort));
						// keep listening until window out
						Thread.Sleep(totalListenMsTime);
						// The 50 ms pause lets the listener see the flag before Close. A listener
						// still blocked in ReceiveFrom leaves through the disposed-object
						// handlers.
						endListen = true;
						Thread.Sleep(50);
						socket.Close();
						socket.Dispose();
					}
					// Details are fetched only after every adapter has been polled. If an
					// exception is thrown before this point, the whole pass repeats.
					GetEthDockDescriptionDetails();
					done = true;
				}
				catch (SocketException e) {
					if (updatesToConsole) {
						Console.WriteLine("LocateEthDocksWith1Socket SocketException caught!!!");
						Console.WriteLine("Source : " + e.Source);
						Console.WriteLine("Message : " + e.Message);
						Console.WriteLine("Trace: " + e.StackTrace);
					}
				}
				catch (ArgumentNullException e) {
					if (updatesToConsole) {
						Console.WriteLine("LocateEthDocksWith1Socket ArgumentNullException caught!!!");
						Console.WriteLine("Source : " + e.Source);
						Console.WriteLine("Message : " + e.Message);
					}
				}
				catch (Exception e) {
					if (updatesToConsole) {
						Console.WriteLine("LocateEthDocksWith1Socket Exception caught!!!");
						Console.WriteLine("Source : " + e.Source);
						Console.WriteLine("Message : " + e.Message);
					}
				}
				// A pass that threw leaves its socket open and its listener waiting; both end here.
				endListen = true;
				foreach (Socket s in socketList) s.Close();
				socketList.Clear();
				// Any exception retries the whole pass on the next port number, up to 9 retries.
				// Past 65535 the port steps back by 9 instead.
				if (done == false && loopLimit < 9) {
					loopLimit++;
					replyPort = (replyPort >= 65536) ? (replyPort - 9) : replyPort + 1; // Allow at least 10 port retries  before giving up. This is only useful if the active app does not keep the ssdp discovery port open, but rather uses a new socket for every repeated poll.
				}
				else {
					return;
				}
			}
		}

		public void ListAdapterIpAddressList() { // Lists all IPv4 Ip address info when called
			Console.Write("         DISCOVERY: Adapter IPs found: ");
			foreach (IPAddress adapter in adapterIpList) { Console.Write("  " + adapter.ToString()); }
			Console.WriteLine("");
		}
		/// <summary>
		/// Keeps only adapters that are up, of Ethernet or Wi-Fi type, and have IPv4 addresses. On
		/// error it returns whatever was collected so far.
		/// </summary>
		private List<IPAddress> GetAdapterIpAddressList(string hostString) {
			List<IPAddress> adapterIpAddressList = new List<IPAddress>();
			try {
				List<string> allIPv4Interfaces = new List<string>();
				var nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

				foreach (var nic in nics) {      // Get all the ip addresses in the nic
					if (nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet ||
						nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet3Megabit ||
						nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx ||
						nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT ||
						nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211 ||
						nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet) {
						if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up) {
							foreach (var ipAddresses in nic.GetIPProperties().UnicastAddresses) {
								if (ipAddresses.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // Only add ip4v
									adapterIpAddressList.Add(ipAddresses.Address);
							}
						}
					}
				}
			}
			catch (SocketException e) {
				Console.WriteLine("SocketException caught!!!");
				Console.WriteLine("Source : " + e.Source);
				Console.WriteLine("Message : " + e.Message);
			}
			catch (ArgumentNullException e) {
				Console.WriteLine("ArgumentNullException caught!!!");
				Console.WriteLine("Source : " + e.Source);
				Console.WriteLine("Message : " + e.Message);
			}
			catch (Exception e) {
				Console.WriteLine("Exception caught!!!");
				Console.WriteLine("Source : " + e.Source);
				Console.WriteLine("Message : " + e.Message);
			}
			return adapterIpAddressList;
		}

		private void GetEthDockDescriptionDetails() {
			int tryCount = 5;
			bool infoObtained = false;
			foreach (EthDockLinkInfo dock in ethDockList.dockList) {
				// Docks without an http or https LOCATION are skipped. Each remaining dock gets up
				// to 5 download attempts.
				tryCount = 5; infoObtained = false;
				if (!IsHttpLocation(dock.locationURL)) {
					continue;
				}
				while ((tryCount > 0) && (!infoObtained)) {
					tryCount--;
					// The delay grows with each attempt: 2, 3, 4, 5, 6 ms.
					Thread.Sleep(6-tryCount);
					try {
						System.Net.WebClient wc = new System.Net.WebClient();
						string dockDetailsXml = wc.DownloadString(dock.locationURL);
						// IndexOf returns -1 when a tag is missing, so start becomes 10. The ">
						// 11" check then rejects the missing-tag case.
						int stringStart = dockDetailsXml.IndexOf("<modelName>") + 11;
						int stringEnd = dockDetailsXml.IndexOf("</modelName>");
						if (stringStart > 11 && stringEnd > 11) {
							dock.ethDockModel = dockDetailsXml.Substring(stringStart, ((stringEnd - stringStart) > 0) ? (stringEnd - stringStart) : 1);
						}
						stringStart = dockDetailsXml.IndexOf("<dockLocation>") + 14;
						stringEnd = dockDetailsXml.IndexOf("</dockLocation>");
						// The location is cleared before parsing, so a dock without the tag ends
						// up with an empty location instead of a stale one.
						dock.ethDockLocation = "";
						if (stringStart > 14 && stringStart < stringEnd) {
							dock.ethDockLocation = dockDetailsXml.Substring(stringStart, (stringEnd - stringStart));
						}
						stringStart = dockDetailsXml.IndexOf("<serialNumber>") + 14;
						stringEnd = dockDetailsXml.IndexOf("</serialNumber>");
						if (stringStart > 14 && stringEnd > 14) {
							dock.ethDockSN = dockDetailsXml.Substring(stringStart, ((stringEnd - stringStart) > 0) ? (stringEnd - stringStart) : 1);
							// Only a found serialNumber stops the retries. A page without it is
							// fetched all 5 times.
							infoObtained = true;
						}
						wc.Dispose();
					}
					catch {
						// Keep trying until tryCount runs out...
					}
				}
			}
			return;
		}

		private static bool IsHttpLocation(string url) {
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		/// <summary>
		/// Returns the LOCATION value only for a "200 OK" reply whose header lines give exactly two
		/// matches. Otherwise it returns null.
		/// </summary>
		private string ValidateEthDockResponse(string str) { // returns the locationURL from the response, or NULL
			int validateScore = 0;
			string locationURL = null;
			if (str.StartsWith("HTTP/1.1 200 OK")) {
				StringReader sr = new System.IO.StringReader(str);
				while (true) {
					string line = sr.ReadLine();
					if (line == null) { break; }
					if (line.StartsWith("SERVER: DALRERIXDockSN/")) { validateScore++; }
					if (line.StartsWith("SERVER: DALRERIXDock/")) { validateScore++; }
					if (line.StartsWith("USN: uuid:54f4b42d-9adc-38e3-")) { validateScore++; }
					if (line.StartsWith("LOCATION: ")) { 
						locationURL = string.Copy(line); 
						locationURL = locationURL.Substring(10); 
					} 
				}
			}
			if (validateScore != 2 ) {
				return null;
			}
			return locationURL;
		}

		private string SNFromEthDockResponse(string str) { // If this answer contains SN: return it. If not - first ver FW does not report SN 
			string SN = "not provided (dock has old FW)";
			StringReader sr = new System.IO.StringReader(str);
			while (true) {
				string line = sr.ReadLine();
				if (line == null) { break; }
				if (line.StartsWith("SERVER: DALRERIXDockSN/")) {
					SN = string.Copy(line);
					// Offset 18 is the length of "SERVER: DALRERIX", so the SN is read from there
					// up to the next space, or to the end of the line if no space follows.
					int endInd = SN.IndexOf(" ",18);
					SN = SN.Substring(18, (endInd < 0 ? SN.Length : endInd) - 18);
					break;
				}
			}
			return SN;
		}

		private void SocketResponseListener(Socket socket, IPAddress aIp) {
			EndPoint remoteEndpoint = new IPEndPoint(IPAddress.Any, 0);
			while (!endListen) {
				try {
					// The buffer is decoded whole, so the text keeps trailing NUL characters. The
					// line checks above still work on it because they match by prefix.
					byte[] buffer = new byte[8000];
					remoteEndpoint = new IPEndPoint(IPAddress.Any, this.multicastPort);
					socket.ReceiveFrom(buffer, ref remoteEndpoint);
					string response = Encoding.UTF8.GetString(buffer);
					string locationURL = ValidateEthDockResponse(response);
					if (!string.IsNullOrEmpty(locationURL)) {
						if (updatesToConsole) {
							Console.WriteLine("         DISCOVERY: response " + locationURL + " reporting SN: " + SNFromEthDockResponse(response));
						}
						bool updated = false;
						foreach (EthDockLinkInfo dock in ethDockList.dockList) { // Count receipts anyway! If dock seen again track the response count....
							// Repeat replies are matched by LOCATION, not by SN, and only the
							// count is raised. lastDetected is not refreshed here.
							if (dock.locationURL == locationURL) {
								updated = true;
								dock.pollResponseCount++;
								break;
							}
						}
						if (!updated) {
							// The IP is taken from between "//" and ":8880". A URL without that
							// port text fails in Substring or Parse, and the receive loop swallows
							// the error.
							int startOfIp = locationURL.IndexOf("//") + 2;
							int endOfIp = locationURL.IndexOf(":8880");
							string ip = locationURL.Substring(startOfIp, ((endOfIp - startOfIp) > 0) ? (endOfIp - startOfIp) : 0);
							this.ethDockList.dockList.Add(new EthDockLinkInfo
							{
								locationURL = locationURL,
								ethDockIp = IPAddress.Parse(ip),
								adapterIp = aIp,
								pollResponseCount = 1,
								lastDetected = DateTime.Now
							});
						}
					}
				}
				catch (SocketException) {}
				catch (ObjectDisposedException) {
					break;
				}
				catch (Exception e) {
					if (e.Message.IndexOf("disposed object") > 0) {
						break;
					}
				}
			}
		}
	}
}
