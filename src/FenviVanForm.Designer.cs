namespace FenviVan
{
	partial class FenviVanForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region WindowsFormDesigner
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenviVanForm));
			this.contextMenuLogs = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripAutoFileListing = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripGetListing = new System.Windows.Forms.ToolStripMenuItem();
			this.localCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setInventoryFilenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteFromDockAfterDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.irBgWorker = new System.ComponentModel.BackgroundWorker();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelConcentration = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dockImageInfo = new System.Windows.Forms.Label();
			this.dockImagePath = new System.Windows.Forms.TextBox();
			this.DockImageBrowseButton = new System.Windows.Forms.Button();
			this.labelGas = new System.Windows.Forms.Label();
			this.cbAllowFwUpgrades = new System.Windows.Forms.CheckBox();
			this.cbAllowHibernate = new System.Windows.Forms.CheckBox();
			this.cbAllowConfig = new System.Windows.Forms.CheckBox();
			this.cbAllowBump = new System.Windows.Forms.CheckBox();
			this.cbAllowCal = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label76 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.hideClock = new System.Windows.Forms.CheckBox();
			this.hideBumpLed = new System.Windows.Forms.CheckBox();
			this.display = new System.Windows.Forms.CheckBox();
			this.highAlarm = new System.Windows.Forms.CheckBox();
			this.lowAlarm = new System.Windows.Forms.CheckBox();
			this.selfTestInterval = new System.Windows.Forms.CheckBox();
			this.bumpInterval = new System.Windows.Forms.CheckBox();
			this.calInterval = new System.Windows.Forms.CheckBox();
			this.userId = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.sgcImageBrowseButton = new System.Windows.Forms.Button();
			this.sgcImageInfo = new System.Windows.Forms.Label();
			this.sgcImagePath = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.mgcImageBrowseButton = new System.Windows.Forms.Button();
			this.mgcImageInfo = new System.Windows.Forms.Label();
			this.mgcImagePath = new System.Windows.Forms.TextBox();
			this.lelByVolMgc = new System.Windows.Forms.CheckBox();
			this.latchMgc = new System.Windows.Forms.CheckBox();
			this.offLockMgc = new System.Windows.Forms.CheckBox();
			this.autoZeroMgc = new System.Windows.Forms.CheckBox();
			this.dockLockMgc = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgc = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgc = new System.Windows.Forms.CheckBox();
			this.lelVolFactorMgc = new System.Windows.Forms.CheckBox();
			this.safeMgc = new System.Windows.Forms.CheckBox();
			this.stelIntervalMgc = new System.Windows.Forms.CheckBox();
			this.twaIntervalMgc = new System.Windows.Forms.CheckBox();
			this.twaMethodMgc = new System.Windows.Forms.CheckBox();
			this.languageMgc = new System.Windows.Forms.CheckBox();
			this.userIdMgc = new System.Windows.Forms.CheckBox();
			this.stelAlarmMgc = new System.Windows.Forms.CheckBox();
			this.highAlarmMgc = new System.Windows.Forms.CheckBox();
			this.twaAlarmMgc = new System.Windows.Forms.CheckBox();
			this.lowAlarmMgc = new System.Windows.Forms.CheckBox();
			this.bumpIntervalMgc = new System.Windows.Forms.CheckBox();
			this.calIntervalMgc = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.mgcPumpImageInfo = new System.Windows.Forms.Label();
			this.mgcPumpImagePath = new System.Windows.Forms.TextBox();
			this.pumpTestMgcPump = new System.Windows.Forms.CheckBox();
			this.lelByVolMgcPump = new System.Windows.Forms.CheckBox();
			this.latchMgcPump = new System.Windows.Forms.CheckBox();
			this.autoZeroMgcPump = new System.Windows.Forms.CheckBox();
			this.dockLockMgcPump = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgcPump = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgcPump = new System.Windows.Forms.CheckBox();
			this.lelVolFactorMgcPump = new System.Windows.Forms.CheckBox();
			this.safeMgcPump = new System.Windows.Forms.CheckBox();
			this.stelIntervalMgcPump = new System.Windows.Forms.CheckBox();
			this.twaIntervalMgcPump = new System.Windows.Forms.CheckBox();
			this.twaMethodMgcPump = new System.Windows.Forms.CheckBox();
			this.languageMgcPump = new System.Windows.Forms.CheckBox();
			this.userIdMgcPump = new System.Windows.Forms.CheckBox();
			this.stelAlarmMgcPump = new System.Windows.Forms.CheckBox();
			this.highAlarmMgcPump = new System.Windows.Forms.CheckBox();
			this.twaAlarmMgcPump = new System.Windows.Forms.CheckBox();
			this.lowAlarmMgcPump = new System.Windows.Forms.CheckBox();
			this.bumpIntervalMgcPump = new System.Windows.Forms.CheckBox();
			this.calIntervalMgcPump = new System.Windows.Forms.CheckBox();
			this.autoLastBumpFailed = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.autoLowAlarmAlert = new System.Windows.Forms.CheckBox();
			this.autoTWAAlarmAlert = new System.Windows.Forms.CheckBox();
			this.autoHighAlarmAlert = new System.Windows.Forms.CheckBox();
			this.autoSTELAlarmAlert = new System.Windows.Forms.CheckBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cbEthernetIPSelection = new System.Windows.Forms.ComboBox();
			this.rbOpModeEthernetDock = new System.Windows.Forms.RadioButton();
			this.rbOpModeDisk = new System.Windows.Forms.RadioButton();
			this.rbOpModeIR = new System.Windows.Forms.RadioButton();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.calCertComboBox = new System.Windows.Forms.ComboBox();
			this.autoDockPollSelection = new System.Windows.Forms.TextBox();
			this.dockCount = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.dockImageInfoRemote = new System.Windows.Forms.Label();
			this.dockImagePathRemote = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.sgcImageInfoRemote = new System.Windows.Forms.Label();
			this.sgcImagePathRemote = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.mgcImageInfoRemote = new System.Windows.Forms.Label();
			this.mgcImagePathRemote = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.mgcPumpImageInfoRemote = new System.Windows.Forms.Label();
			this.mgcPumpImagePathRemote = new System.Windows.Forms.Label();
			this.cbAutoUpgradeFW = new System.Windows.Forms.CheckBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label50 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.autoEmailTo = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.autoEmailSSL = new System.Windows.Forms.CheckBox();
			this.autoEmailServer = new System.Windows.Forms.TextBox();
			this.autoEmailPassword = new System.Windows.Forms.TextBox();
			this.autoEmailFrom = new System.Windows.Forms.TextBox();
			this.bImportDiscoveredDocks = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.logSelectAll = new System.Windows.Forms.CheckBox();
			this.calCertPreparedByLabel = new System.Windows.Forms.Label();
			this.calCertPreparedBy = new System.Windows.Forms.TextBox();
			this.calCertPrint = new System.Windows.Forms.Button();
			this.calCertPrintPreview = new System.Windows.Forms.Button();
			this.label36 = new System.Windows.Forms.Label();
			this.cbStartAutoOnStartup = new System.Windows.Forms.CheckBox();
			this.cbAutoRunOnce = new System.Windows.Forms.CheckBox();
			this.webUser = new System.Windows.Forms.TextBox();
			this.webURL = new System.Windows.Forms.TextBox();
			this.webPassword = new System.Windows.Forms.TextBox();
			this.webEmailReportsTo = new System.Windows.Forms.TextBox();
			this.readPrevEthButton = new System.Windows.Forms.Button();
			this.readNextEthButton = new System.Windows.Forms.Button();
			this.reatEthernetButton = new System.Windows.Forms.Button();
			this.autoButton = new System.Windows.Forms.Button();
			this.autoLastCalFailed = new System.Windows.Forms.CheckBox();
			this.consoleIncludeProgressLog = new System.Windows.Forms.CheckBox();
			this.consoleIncludeDetails = new System.Windows.Forms.CheckBox();
			this.includeDiscovery = new System.Windows.Forms.CheckBox();
			this.CaptureConsoleOutput = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.mgcSImageInfoRemote = new System.Windows.Forms.Label();
			this.mgcSImagePathRemote = new System.Windows.Forms.Label();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.mgcPSImageInfo = new System.Windows.Forms.Label();
			this.mgcSImagePath = new System.Windows.Forms.TextBox();
			this.lelByVolMgcS = new System.Windows.Forms.CheckBox();
			this.latchMgcS = new System.Windows.Forms.CheckBox();
			this.autoZeroMgcS = new System.Windows.Forms.CheckBox();
			this.dockLockMgcS = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgcS = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgcS = new System.Windows.Forms.CheckBox();
			this.lelVolFactorMgcS = new System.Windows.Forms.CheckBox();
			this.safeMgcS = new System.Windows.Forms.CheckBox();
			this.stelIntervalMgcS = new System.Windows.Forms.CheckBox();
			this.twaIntervalMgcS = new System.Windows.Forms.CheckBox();
			this.twaMethodMgcS = new System.Windows.Forms.CheckBox();
			this.languageMgcS = new System.Windows.Forms.CheckBox();
			this.userIdMgcS = new System.Windows.Forms.CheckBox();
			this.stelAlarmMgcS = new System.Windows.Forms.CheckBox();
			this.highAlarmMgcS = new System.Windows.Forms.CheckBox();
			this.twaAlarmMgcS = new System.Windows.Forms.CheckBox();
			this.lowAlarmMgcS = new System.Windows.Forms.CheckBox();
			this.bumpIntervalMgcS = new System.Windows.Forms.CheckBox();
			this.calIntervalMgcS = new System.Windows.Forms.CheckBox();
			this.cbDownloadFullLogs = new System.Windows.Forms.CheckBox();
			this.actLedMgcS = new System.Windows.Forms.CheckBox();
			this.actLedMgcPump = new System.Windows.Forms.CheckBox();
			this.actLedMgc = new System.Windows.Forms.CheckBox();
			this.reportTab = new System.Windows.Forms.TabControl();
			this.tabPageDock = new System.Windows.Forms.TabPage();
			this.allowMulti = new System.Windows.Forms.CheckBox();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.extractedDockInfoRemote = new System.Windows.Forms.Label();
			this.extractedDockPathRemote = new System.Windows.Forms.Label();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.multiImageInfoRemote = new System.Windows.Forms.Label();
			this.multiImagePathRemote = new System.Windows.Forms.Label();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.titlePanel2 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label33 = new System.Windows.Forms.Label();
			this.verTextBox = new System.Windows.Forms.TextBox();
			this.aboutButton = new System.Windows.Forms.Button();
			this.gasOptionPanel = new System.Windows.Forms.Panel();
			this.gas3 = new System.Windows.Forms.ComboBox();
			this.gas2 = new System.Windows.Forms.ComboBox();
			this.gas1 = new System.Windows.Forms.ComboBox();
			this.gas0 = new System.Windows.Forms.ComboBox();
			this.gasBottleLot = new System.Windows.Forms.TextBox();
			this.locationTextBox = new System.Windows.Forms.TextBox();
			this.versionTextBox = new System.Windows.Forms.TextBox();
			this.serialTextBox = new System.Windows.Forms.TextBox();
			this.gasExpiryDate = new System.Windows.Forms.DateTimePicker();
			this.label77 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.tabPageSgc = new System.Windows.Forms.TabPage();
			this.sgcOptions = new System.Windows.Forms.Panel();
			this.sgcPanelH2s = new System.Windows.Forms.Panel();
			this.displayH2s = new System.Windows.Forms.ComboBox();
			this.hideClockH2s = new System.Windows.Forms.CheckBox();
			this.hideBumpLedH2s = new System.Windows.Forms.CheckBox();
			this.showSensorReadingsH2s = new System.Windows.Forms.CheckBox();
			this.userIdH2s = new System.Windows.Forms.TextBox();
			this.sgcPanelCo = new System.Windows.Forms.Panel();
			this.displayCo = new System.Windows.Forms.ComboBox();
			this.hideClockCo = new System.Windows.Forms.CheckBox();
			this.hideBumpLedCo = new System.Windows.Forms.CheckBox();
			this.showSensorReadingsCo = new System.Windows.Forms.CheckBox();
			this.userIdCo = new System.Windows.Forms.TextBox();
			this.showSensorReadings = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.SgcOptionLabel = new System.Windows.Forms.Label();
			this.sgcPanelO2 = new System.Windows.Forms.Panel();
			this.displayO2 = new System.Windows.Forms.ComboBox();
			this.hideClockO2 = new System.Windows.Forms.CheckBox();
			this.hideBumpLedO2 = new System.Windows.Forms.CheckBox();
			this.showSensorReadingsO2 = new System.Windows.Forms.CheckBox();
			this.userIdO2 = new System.Windows.Forms.TextBox();
			this.tabPageMgc = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.mshaModeMgcUnit = new System.Windows.Forms.CheckBox();
			this.mshaModeMgc = new System.Windows.Forms.CheckBox();
			this.actLedMgcLabel = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lelByVolMgcUnit = new System.Windows.Forms.CheckBox();
			this.latchMgcUnit = new System.Windows.Forms.CheckBox();
			this.offLockMgcUnit = new System.Windows.Forms.CheckBox();
			this.autoZeroMgcUnit = new System.Windows.Forms.CheckBox();
			this.dockLockMgcUnit = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgcUnit = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgcUnit = new System.Windows.Forms.CheckBox();
			this.twaMethodMgcUnit = new System.Windows.Forms.CheckBox();
			this.safeMgcUnit = new System.Windows.Forms.CheckBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.languageMgcUnit = new System.Windows.Forms.ComboBox();
			this.twaMethodMgcH2s = new System.Windows.Forms.ComboBox();
			this.userIdMgcBot = new System.Windows.Forms.TextBox();
			this.userIdMgcTop = new System.Windows.Forms.TextBox();
			this.userIdMgcUnit = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.tabPageMgcPump = new System.Windows.Forms.TabPage();
			this.panel8 = new System.Windows.Forms.Panel();
			this.actLedMgcPumpLabel = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.pumpTestMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.lelByVolMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.latchMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.autoZeroMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.dockLockMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.twaMethodMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.safeMgcPumpUnit = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.languageMgcPumpUnit = new System.Windows.Forms.ComboBox();
			this.twaMethodMgcPumpH2s = new System.Windows.Forms.ComboBox();
			this.userIdMgcPumpBot = new System.Windows.Forms.TextBox();
			this.userIdMgcPumpTop = new System.Windows.Forms.TextBox();
			this.userIdMgcPumpUnit = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.tabPageMgcS = new System.Windows.Forms.TabPage();
			this.panel13 = new System.Windows.Forms.Panel();
			this.offLockMgcSUnit = new System.Windows.Forms.CheckBox();
			this.offLockMgcS = new System.Windows.Forms.CheckBox();
			this.actLedMgcSLabel = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.lelByVolMgcSUnit = new System.Windows.Forms.CheckBox();
			this.latchMgcSUnit = new System.Windows.Forms.CheckBox();
			this.lifeDisplayMgcSUnit = new System.Windows.Forms.CheckBox();
			this.autoZeroMgcSUnit = new System.Windows.Forms.CheckBox();
			this.dockLockMgcSUnit = new System.Windows.Forms.CheckBox();
			this.maintNoticeMgcSUnit = new System.Windows.Forms.CheckBox();
			this.selfTestLockMgcSUnit = new System.Windows.Forms.CheckBox();
			this.twaMethodMgcSUnit = new System.Windows.Forms.CheckBox();
			this.safeMgcSUnit = new System.Windows.Forms.CheckBox();
			this.label57 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.languageMgcSUnit = new System.Windows.Forms.ComboBox();
			this.twaMethodMgcSH2s = new System.Windows.Forms.ComboBox();
			this.userIdMgcSBot = new System.Windows.Forms.TextBox();
			this.userIdMgcSTop = new System.Windows.Forms.TextBox();
			this.userIdMgcSUnit = new System.Windows.Forms.TextBox();
			this.lifeDisplayMgcS = new System.Windows.Forms.CheckBox();
			this.label62 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel17 = new System.Windows.Forms.Panel();
			this.tabPageLogs = new System.Windows.Forms.TabPage();
			this.label55 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.buttonPurgeLogs = new System.Windows.Forms.Button();
			this.purgeDays = new System.Windows.Forms.NumericUpDown();
			this.listViewFiles = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.tabAutoReport = new System.Windows.Forms.TabPage();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.tabCalCert = new System.Windows.Forms.TabPage();
			this.calCertWebBrowser = new System.Windows.Forms.WebBrowser();
			this.tabAuto = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.autoReportPath = new System.Windows.Forms.TextBox();
			this.autoBrowsePath = new System.Windows.Forms.Button();
			this.dateTimePoll1 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePoll2 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePoll3 = new System.Windows.Forms.DateTimePicker();
			this.cbPoll1Mo = new System.Windows.Forms.CheckBox();
			this.cbPoll1Tu = new System.Windows.Forms.CheckBox();
			this.cbPoll1We = new System.Windows.Forms.CheckBox();
			this.cbPoll4Su = new System.Windows.Forms.CheckBox();
			this.cbPoll1Th = new System.Windows.Forms.CheckBox();
			this.cbPoll1Fr = new System.Windows.Forms.CheckBox();
			this.cbPoll4Sa = new System.Windows.Forms.CheckBox();
			this.cbPoll1Sa = new System.Windows.Forms.CheckBox();
			this.cbPoll4Fr = new System.Windows.Forms.CheckBox();
			this.cbPoll1Su = new System.Windows.Forms.CheckBox();
			this.cbPoll4Th = new System.Windows.Forms.CheckBox();
			this.cbPoll2Mo = new System.Windows.Forms.CheckBox();
			this.cbPoll4We = new System.Windows.Forms.CheckBox();
			this.cbPoll2Tu = new System.Windows.Forms.CheckBox();
			this.cbPoll4Tu = new System.Windows.Forms.CheckBox();
			this.cbPoll2We = new System.Windows.Forms.CheckBox();
			this.cbPoll4Mo = new System.Windows.Forms.CheckBox();
			this.cbPoll2Th = new System.Windows.Forms.CheckBox();
			this.dateTimePoll4 = new System.Windows.Forms.DateTimePicker();
			this.cbPoll2Fr = new System.Windows.Forms.CheckBox();
			this.cbPoll3Su = new System.Windows.Forms.CheckBox();
			this.cbPoll2Sa = new System.Windows.Forms.CheckBox();
			this.cbPoll3Sa = new System.Windows.Forms.CheckBox();
			this.cbPoll2Su = new System.Windows.Forms.CheckBox();
			this.cbPoll3Fr = new System.Windows.Forms.CheckBox();
			this.cbPoll3Mo = new System.Windows.Forms.CheckBox();
			this.cbPoll3Th = new System.Windows.Forms.CheckBox();
			this.cbPoll3Tu = new System.Windows.Forms.CheckBox();
			this.cbPoll3We = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label53 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label41 = new System.Windows.Forms.Label();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.buttonTestConnection = new System.Windows.Forms.Button();
			this.webReporsUploadLogs = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label49 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label51 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.rbDDMMYYYY = new System.Windows.Forms.RadioButton();
			this.rbYYYYMMDD = new System.Windows.Forms.RadioButton();
			this.label32 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.tabConsoleTextBox = new System.Windows.Forms.TextBox();
			this.tabConsoleClear = new System.Windows.Forms.Button();
			this.parseLogsButton = new System.Windows.Forms.Button();
			this.ethRemoveButton = new System.Windows.Forms.Button();
			this.ethAddButton = new System.Windows.Forms.Button();
			this.EthBgWorker = new System.ComponentModel.BackgroundWorker();
			this.readCancelButton = new System.Windows.Forms.Button();
			this.splitContainerProgress = new System.Windows.Forms.SplitContainer();
			this.panel1 = new System.Windows.Forms.Panel();
			this.writeButton = new System.Windows.Forms.Button();
			this.readButton = new System.Windows.Forms.Button();
			this.writeCancelButton = new System.Windows.Forms.Button();
			this.conc3 = new FenviVan.NumericUpDownSel();
			this.conc2 = new FenviVan.NumericUpDownSel();
			this.conc1 = new FenviVan.NumericUpDownSel();
			this.conc0 = new FenviVan.NumericUpDownSel();
			this.bumpTime = new FenviVan.NumericUpDownSel();
			this.autoPowerOffTime = new FenviVan.NumericUpDownSel();
			this.autoEmailPort = new FenviVan.NumericUpDownSel();
			this.highAlarmH2s = new FenviVan.AlarmContorl();
			this.lowAlarmH2s = new FenviVan.AlarmContorl();
			this.selfTestIntervalH2s = new FenviVan.NumericUpDownSel();
			this.bumpIntervalH2s = new FenviVan.AlarmContorl();
			this.calIntervalH2s = new FenviVan.AlarmContorl();
			this.calIntervalCo = new FenviVan.AlarmContorl();
			this.bumpIntervalCo = new FenviVan.AlarmContorl();
			this.selfTestIntervalCo = new FenviVan.NumericUpDownSel();
			this.highAlarmCo = new FenviVan.AlarmContorl();
			this.lowAlarmCo = new FenviVan.AlarmContorl();
			this.highAlarmO2 = new FenviVan.AlarmContorl();
			this.selfTestIntervalO2 = new FenviVan.NumericUpDownSel();
			this.lowAlarmO2 = new FenviVan.AlarmContorl();
			this.bumpIntervalO2 = new FenviVan.AlarmContorl();
			this.calIntervalO2 = new FenviVan.AlarmContorl();
			this.actLedMgcUnit = new FenviVan.Controls.ActivityLedControl();
			this.stelAlarmMgcH2s = new FenviVan.AlarmContorl();
			this.twaAlarmMgcH2s = new FenviVan.AlarmContorl();
			this.highAlarmMgcH2s = new FenviVan.AlarmContorl();
			this.lowAlarmMgcH2s = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcCo = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcCo = new FenviVan.AlarmContorl();
			this.stelAlarmMgcCo = new FenviVan.AlarmContorl();
			this.highAlarmMgcCo = new FenviVan.AlarmContorl();
			this.twaAlarmMgcCo = new FenviVan.AlarmContorl();
			this.lowAlarmMgcCo = new FenviVan.AlarmContorl();
			this.twaIntervalMgcUnit = new FenviVan.NumericUpDownSel();
			this.lelVolFactorMgcUnit = new FenviVan.NumericUpDownSel();
			this.stelIntervalMgcUnit = new FenviVan.NumericUpDownSel();
			this.highAlarmMgcLel = new FenviVan.AlarmContorl();
			this.lowAlarmMgcLel = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcLel = new FenviVan.AlarmContorl();
			this.calIntervalMgcLel = new FenviVan.AlarmContorl();
			this.highAlarmMgcO2 = new FenviVan.AlarmContorl();
			this.lowAlarmMgcO2 = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcO2 = new FenviVan.AlarmContorl();
			this.calIntervalMgcO2 = new FenviVan.AlarmContorl();
			this.actLedMgcPumpUnit = new FenviVan.Controls.ActivityLedControl();
			this.stelAlarmMgcPumpH2s = new FenviVan.AlarmContorl();
			this.twaAlarmMgcPumpH2s = new FenviVan.AlarmContorl();
			this.highAlarmMgcPumpH2s = new FenviVan.AlarmContorl();
			this.lowAlarmMgcPumpH2s = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcPumpH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcPumpH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcPumpCo = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcPumpCo = new FenviVan.AlarmContorl();
			this.stelAlarmMgcPumpCo = new FenviVan.AlarmContorl();
			this.highAlarmMgcPumpCo = new FenviVan.AlarmContorl();
			this.twaAlarmMgcPumpCo = new FenviVan.AlarmContorl();
			this.lowAlarmMgcPumpCo = new FenviVan.AlarmContorl();
			this.twaIntervalMgcPumpUnit = new FenviVan.NumericUpDownSel();
			this.lelVolFactorMgcPumpUnit = new FenviVan.NumericUpDownSel();
			this.stelIntervalMgcPumpUnit = new FenviVan.NumericUpDownSel();
			this.highAlarmMgcPumpLel = new FenviVan.AlarmContorl();
			this.lowAlarmMgcPumpLel = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcPumpLel = new FenviVan.AlarmContorl();
			this.calIntervalMgcPumpLel = new FenviVan.AlarmContorl();
			this.highAlarmMgcPumpO2 = new FenviVan.AlarmContorl();
			this.lowAlarmMgcPumpO2 = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcPumpO2 = new FenviVan.AlarmContorl();
			this.calIntervalMgcPumpO2 = new FenviVan.AlarmContorl();
			this.actLedMgcSUnit = new FenviVan.Controls.ActivityLedControl();
			this.stelAlarmMgcSH2s = new FenviVan.AlarmContorl();
			this.twaAlarmMgcSH2s = new FenviVan.AlarmContorl();
			this.highAlarmMgcSH2s = new FenviVan.AlarmContorl();
			this.lowAlarmMgcSH2s = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcSH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcSH2s = new FenviVan.AlarmContorl();
			this.calIntervalMgcSCo = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcSCo = new FenviVan.AlarmContorl();
			this.stelAlarmMgcSCo = new FenviVan.AlarmContorl();
			this.highAlarmMgcSCo = new FenviVan.AlarmContorl();
			this.twaAlarmMgcSCo = new FenviVan.AlarmContorl();
			this.lowAlarmMgcSCo = new FenviVan.AlarmContorl();
			this.twaIntervalMgcSUnit = new FenviVan.NumericUpDownSel();
			this.lelVolFactorMgcSUnit = new FenviVan.NumericUpDownSel();
			this.stelIntervalMgcSUnit = new FenviVan.NumericUpDownSel();
			this.highAlarmMgcSLel = new FenviVan.AlarmContorl();
			this.lowAlarmMgcSLel = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcSLel = new FenviVan.AlarmContorl();
			this.calIntervalMgcSLel = new FenviVan.AlarmContorl();
			this.highAlarmMgcSO2 = new FenviVan.AlarmContorl();
			this.lowAlarmMgcSO2 = new FenviVan.AlarmContorl();
			this.bumpIntervalMgcSO2 = new FenviVan.AlarmContorl();
			this.calIntervalMgcSO2 = new FenviVan.AlarmContorl();
			this.autoEventPeriodDays = new FenviVan.NumericUpDownSel();
			this.autoEventPeriodHours = new FenviVan.NumericUpDownSel();
			this.autoSTELAlarmMinDurationH2S = new FenviVan.NumericUpDownSel();
			this.autoLowAlarmMinDurationCO = new FenviVan.NumericUpDownSel();
			this.autoNotCalIn = new FenviVan.AlarmContorl();
			this.autoTWAAlarmMinDurationH2S = new FenviVan.NumericUpDownSel();
			this.autoHighAlarmMinDurationCO = new FenviVan.NumericUpDownSel();
			this.autoNotBumpedIn = new FenviVan.AlarmContorl();
			this.autoLowAlarmMinDurationH2S = new FenviVan.NumericUpDownSel();
			this.autoTWAAlarmMinDurationCO = new FenviVan.NumericUpDownSel();
			this.autoHighAlarmMinDurationH2S = new FenviVan.NumericUpDownSel();
			this.autoSTELAlarmMinDurationCO = new FenviVan.NumericUpDownSel();
			this.autoHighAlarmMinDurationLEL = new FenviVan.NumericUpDownSel();
			this.autoLowAlarmMinDurationLEL = new FenviVan.NumericUpDownSel();
			this.autoLowAlarmMinDurationO2 = new FenviVan.NumericUpDownSel();
			this.autoHighAlarmMinDurationO2 = new FenviVan.NumericUpDownSel();
			this.discoveryPort = new FenviVan.AlarmContorl();
			this.resultBar = new FenviVan.MyProgBar();
			this.panel_eth = new System.Windows.Forms.Panel();
			this.panel_ethadd = new System.Windows.Forms.Panel();
			this.contextMenuLogs.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.reportTab.SuspendLayout();
			this.tabPageDock.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.titlePanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.gasOptionPanel.SuspendLayout();
			this.tabPageSgc.SuspendLayout();
			this.sgcOptions.SuspendLayout();
			this.sgcPanelH2s.SuspendLayout();
			this.sgcPanelCo.SuspendLayout();
			this.sgcPanelO2.SuspendLayout();
			this.tabPageMgc.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.tabPageMgcPump.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			this.tabPageMgcS.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panel17.SuspendLayout();
			this.tabPageLogs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.purgeDays)).BeginInit();
			this.tabAutoReport.SuspendLayout();
			this.tabCalCert.SuspendLayout();
			this.tabAuto.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerProgress)).BeginInit();
			this.splitContainerProgress.Panel1.SuspendLayout();
			this.splitContainerProgress.Panel2.SuspendLayout();
			this.splitContainerProgress.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.conc3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.conc2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.conc1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.conc0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoPowerOffTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoEmailPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selfTestIntervalH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selfTestIntervalCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selfTestIntervalO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actLedMgcUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaIntervalMgcUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lelVolFactorMgcUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelIntervalMgcUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actLedMgcPumpUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcPumpH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcPumpCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaIntervalMgcPumpUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lelVolFactorMgcPumpUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelIntervalMgcPumpUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcPumpLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcPumpLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcPumpLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcPumpLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcPumpO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcPumpO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcPumpO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcPumpO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actLedMgcSUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcSH2s)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelAlarmMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaAlarmMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcSCo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twaIntervalMgcSUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lelVolFactorMgcSUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stelIntervalMgcSUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcSLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcSLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcSLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcSLel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highAlarmMgcSO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowAlarmMgcSO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpIntervalMgcSO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calIntervalMgcSO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoEventPeriodDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoEventPeriodHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSTELAlarmMinDurationH2S)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLowAlarmMinDurationCO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoNotCalIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoTWAAlarmMinDurationH2S)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoHighAlarmMinDurationCO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoNotBumpedIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLowAlarmMinDurationH2S)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoTWAAlarmMinDurationCO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoHighAlarmMinDurationH2S)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoSTELAlarmMinDurationCO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoHighAlarmMinDurationLEL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLowAlarmMinDurationLEL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoLowAlarmMinDurationO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoHighAlarmMinDurationO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.discoveryPort)).BeginInit();
			this.panel_eth.SuspendLayout();
			this.panel_ethadd.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuLogs
			// 
			this.contextMenuLogs.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripAutoFileListing,
			this.toolStripGetListing,
			this.localCopyToolStripMenuItem,
			this.setInventoryFilenameToolStripMenuItem,
			this.deleteFromDockAfterDownloadToolStripMenuItem});
			this.contextMenuLogs.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuLogs, "contextMenuLogs");
			// 
			// toolStripAutoFileListing
			// 
			this.toolStripAutoFileListing.Checked = true;
			this.toolStripAutoFileListing.CheckOnClick = true;
			this.toolStripAutoFileListing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripAutoFileListing.Name = "toolStripAutoFileListing";
			resources.ApplyResources(this.toolStripAutoFileListing, "toolStripAutoFileListing");
			this.toolStripAutoFileListing.Click += new System.EventHandler(this.ToolStripAutoFileListingClick);
			// 
			// toolStripGetListing
			// 
			this.toolStripGetListing.Name = "toolStripGetListing";
			resources.ApplyResources(this.toolStripGetListing, "toolStripGetListing");
			this.toolStripGetListing.Click += new System.EventHandler(this.ToolStripGetListingClick);
			// 
			// localCopyToolStripMenuItem
			// 
			this.localCopyToolStripMenuItem.Name = "localCopyToolStripMenuItem";
			resources.ApplyResources(this.localCopyToolStripMenuItem, "localCopyToolStripMenuItem");
			this.localCopyToolStripMenuItem.Click += new System.EventHandler(this.LocalCopyToolStripMenuItemClick);
			// 
			// setInventoryFilenameToolStripMenuItem
			// 
			this.setInventoryFilenameToolStripMenuItem.Name = "setInventoryFilenameToolStripMenuItem";
			resources.ApplyResources(this.setInventoryFilenameToolStripMenuItem, "setInventoryFilenameToolStripMenuItem");
			this.setInventoryFilenameToolStripMenuItem.Click += new System.EventHandler(this.SetInventoryFilenameToolStripMenuItemClick);
			// 
			// deleteFromDockAfterDownloadToolStripMenuItem
			// 
			this.deleteFromDockAfterDownloadToolStripMenuItem.CheckOnClick = true;
			resources.ApplyResources(this.deleteFromDockAfterDownloadToolStripMenuItem, "deleteFromDockAfterDownloadToolStripMenuItem");
			this.deleteFromDockAfterDownloadToolStripMenuItem.Name = "deleteFromDockAfterDownloadToolStripMenuItem";
			this.deleteFromDockAfterDownloadToolStripMenuItem.Click += new System.EventHandler(this.DeleteFromDockAfterDownloadToolStripMenuItemClick);
			// 
			// irBgWorker
			// 
			this.irBgWorker.WorkerReportsProgress = true;
			this.irBgWorker.WorkerSupportsCancellation = true;
			this.irBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
			this.irBgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1_ProgressChanged);
			this.irBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
			// 
			// labelConcentration
			// 
			resources.ApplyResources(this.labelConcentration, "labelConcentration");
			this.labelConcentration.Name = "labelConcentration";
			this.toolTip.SetToolTip(this.labelConcentration, resources.GetString("labelConcentration.ToolTip"));
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dockImageInfo);
			this.groupBox1.Controls.Add(this.dockImagePath);
			this.groupBox1.Controls.Add(this.DockImageBrowseButton);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// dockImageInfo
			// 
			resources.ApplyResources(this.dockImageInfo, "dockImageInfo");
			this.dockImageInfo.Name = "dockImageInfo";
			this.toolTip.SetToolTip(this.dockImageInfo, resources.GetString("dockImageInfo.ToolTip"));
			// 
			// dockImagePath
			// 
			this.dockImagePath.AllowDrop = true;
			resources.ApplyResources(this.dockImagePath, "dockImagePath");
			this.dockImagePath.Name = "dockImagePath";
			this.toolTip.SetToolTip(this.dockImagePath, resources.GetString("dockImagePath.ToolTip"));
			this.dockImagePath.TextChanged += new System.EventHandler(this.FwImageTextChanged);
			this.dockImagePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.FwImageDrop);
			this.dockImagePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.FwImageDragEnter);
			// 
			// DockImageBrowseButton
			// 
			resources.ApplyResources(this.DockImageBrowseButton, "DockImageBrowseButton");
			this.DockImageBrowseButton.Name = "DockImageBrowseButton";
			this.DockImageBrowseButton.UseVisualStyleBackColor = true;
			this.DockImageBrowseButton.Click += new System.EventHandler(this.FwImageBrowse);
			// 
			// labelGas
			// 
			resources.ApplyResources(this.labelGas, "labelGas");
			this.labelGas.Name = "labelGas";
			this.toolTip.SetToolTip(this.labelGas, resources.GetString("labelGas.ToolTip"));
			// 
			// cbAllowFwUpgrades
			// 
			resources.ApplyResources(this.cbAllowFwUpgrades, "cbAllowFwUpgrades");
			this.cbAllowFwUpgrades.Checked = true;
			this.cbAllowFwUpgrades.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowFwUpgrades.Name = "cbAllowFwUpgrades";
			this.cbAllowFwUpgrades.Tag = "Allow Upgrades";
			this.toolTip.SetToolTip(this.cbAllowFwUpgrades, resources.GetString("cbAllowFwUpgrades.ToolTip"));
			this.cbAllowFwUpgrades.UseVisualStyleBackColor = true;
			// 
			// cbAllowHibernate
			// 
			resources.ApplyResources(this.cbAllowHibernate, "cbAllowHibernate");
			this.cbAllowHibernate.Checked = true;
			this.cbAllowHibernate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowHibernate.Name = "cbAllowHibernate";
			this.cbAllowHibernate.Tag = "Allow Turn Off";
			this.toolTip.SetToolTip(this.cbAllowHibernate, resources.GetString("cbAllowHibernate.ToolTip"));
			this.cbAllowHibernate.UseVisualStyleBackColor = true;
			// 
			// cbAllowConfig
			// 
			resources.ApplyResources(this.cbAllowConfig, "cbAllowConfig");
			this.cbAllowConfig.Checked = true;
			this.cbAllowConfig.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowConfig.Name = "cbAllowConfig";
			this.cbAllowConfig.Tag = "Allow Config";
			this.toolTip.SetToolTip(this.cbAllowConfig, resources.GetString("cbAllowConfig.ToolTip"));
			this.cbAllowConfig.UseVisualStyleBackColor = true;
			// 
			// cbAllowBump
			// 
			resources.ApplyResources(this.cbAllowBump, "cbAllowBump");
			this.cbAllowBump.Checked = true;
			this.cbAllowBump.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowBump.Name = "cbAllowBump";
			this.cbAllowBump.Tag = "Allow Bump";
			this.toolTip.SetToolTip(this.cbAllowBump, resources.GetString("cbAllowBump.ToolTip"));
			this.cbAllowBump.UseVisualStyleBackColor = true;
			// 
			// cbAllowCal
			// 
			resources.ApplyResources(this.cbAllowCal, "cbAllowCal");
			this.cbAllowCal.Checked = true;
			this.cbAllowCal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowCal.Name = "cbAllowCal";
			this.cbAllowCal.Tag = "Allow Cal";
			this.toolTip.SetToolTip(this.cbAllowCal, resources.GetString("cbAllowCal.ToolTip"));
			this.cbAllowCal.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label76
			// 
			resources.ApplyResources(this.label76, "label76");
			this.label76.Name = "label76";
			this.toolTip.SetToolTip(this.label76, resources.GetString("label76.ToolTip"));
			// 
			// label71
			// 
			resources.ApplyResources(this.label71, "label71");
			this.label71.Name = "label71";
			this.toolTip.SetToolTip(this.label71, resources.GetString("label71.ToolTip"));
			// 
			// label61
			// 
			resources.ApplyResources(this.label61, "label61");
			this.label61.Name = "label61";
			this.toolTip.SetToolTip(this.label61, resources.GetString("label61.ToolTip"));
			// 
			// hideClock
			// 
			resources.ApplyResources(this.hideClock, "hideClock");
			this.hideClock.Name = "hideClock";
			this.toolTip.SetToolTip(this.hideClock, resources.GetString("hideClock.ToolTip"));
			this.hideClock.UseVisualStyleBackColor = true;
			this.hideClock.CheckedChanged += new System.EventHandler(this.HiddenSgcOption_CheckedChanged);
			// 
			// hideBumpLed
			// 
			resources.ApplyResources(this.hideBumpLed, "hideBumpLed");
			this.hideBumpLed.Name = "hideBumpLed";
			this.toolTip.SetToolTip(this.hideBumpLed, resources.GetString("hideBumpLed.ToolTip"));
			this.hideBumpLed.UseVisualStyleBackColor = true;
			this.hideBumpLed.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// display
			// 
			resources.ApplyResources(this.display, "display");
			this.display.Name = "display";
			this.toolTip.SetToolTip(this.display, resources.GetString("display.ToolTip"));
			this.display.UseVisualStyleBackColor = true;
			this.display.CheckedChanged += new System.EventHandler(this.DisplayCheckChanged);
			// 
			// highAlarm
			// 
			resources.ApplyResources(this.highAlarm, "highAlarm");
			this.highAlarm.Name = "highAlarm";
			this.toolTip.SetToolTip(this.highAlarm, resources.GetString("highAlarm.ToolTip"));
			this.highAlarm.UseVisualStyleBackColor = true;
			this.highAlarm.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// lowAlarm
			// 
			resources.ApplyResources(this.lowAlarm, "lowAlarm");
			this.lowAlarm.Name = "lowAlarm";
			this.toolTip.SetToolTip(this.lowAlarm, resources.GetString("lowAlarm.ToolTip"));
			this.lowAlarm.UseVisualStyleBackColor = true;
			this.lowAlarm.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// selfTestInterval
			// 
			resources.ApplyResources(this.selfTestInterval, "selfTestInterval");
			this.selfTestInterval.Name = "selfTestInterval";
			this.toolTip.SetToolTip(this.selfTestInterval, resources.GetString("selfTestInterval.ToolTip"));
			this.selfTestInterval.UseVisualStyleBackColor = true;
			this.selfTestInterval.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// bumpInterval
			// 
			resources.ApplyResources(this.bumpInterval, "bumpInterval");
			this.bumpInterval.Name = "bumpInterval";
			this.toolTip.SetToolTip(this.bumpInterval, resources.GetString("bumpInterval.ToolTip"));
			this.bumpInterval.UseVisualStyleBackColor = true;
			this.bumpInterval.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// calInterval
			// 
			resources.ApplyResources(this.calInterval, "calInterval");
			this.calInterval.Name = "calInterval";
			this.toolTip.SetToolTip(this.calInterval, resources.GetString("calInterval.ToolTip"));
			this.calInterval.UseVisualStyleBackColor = true;
			this.calInterval.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// userId
			// 
			resources.ApplyResources(this.userId, "userId");
			this.userId.Name = "userId";
			this.toolTip.SetToolTip(this.userId, resources.GetString("userId.ToolTip"));
			this.userId.UseVisualStyleBackColor = true;
			this.userId.CheckedChanged += new System.EventHandler(this.sgcOption_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.sgcImageBrowseButton);
			this.groupBox2.Controls.Add(this.sgcImageInfo);
			this.groupBox2.Controls.Add(this.sgcImagePath);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// sgcImageBrowseButton
			// 
			resources.ApplyResources(this.sgcImageBrowseButton, "sgcImageBrowseButton");
			this.sgcImageBrowseButton.Name = "sgcImageBrowseButton";
			this.sgcImageBrowseButton.UseVisualStyleBackColor = true;
			this.sgcImageBrowseButton.Click += new System.EventHandler(this.FwImageBrowse);
			// 
			// sgcImageInfo
			// 
			resources.ApplyResources(this.sgcImageInfo, "sgcImageInfo");
			this.sgcImageInfo.Name = "sgcImageInfo";
			// 
			// sgcImagePath
			// 
			this.sgcImagePath.AllowDrop = true;
			resources.ApplyResources(this.sgcImagePath, "sgcImagePath");
			this.sgcImagePath.Name = "sgcImagePath";
			this.sgcImagePath.TextChanged += new System.EventHandler(this.FwImageTextChanged);
			this.sgcImagePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.FwImageDrop);
			this.sgcImagePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.FwImageDragEnter);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.mgcImageBrowseButton);
			this.groupBox3.Controls.Add(this.mgcImageInfo);
			this.groupBox3.Controls.Add(this.mgcImagePath);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// mgcImageBrowseButton
			// 
			resources.ApplyResources(this.mgcImageBrowseButton, "mgcImageBrowseButton");
			this.mgcImageBrowseButton.Name = "mgcImageBrowseButton";
			this.mgcImageBrowseButton.UseVisualStyleBackColor = true;
			this.mgcImageBrowseButton.Click += new System.EventHandler(this.FwImageBrowse);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
		#endregion
	}
}
