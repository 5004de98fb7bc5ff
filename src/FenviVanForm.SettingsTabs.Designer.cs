namespace FenviVan {
    public partial class FenviVanForm : System.Windows.Forms.Form {
        /// <summary>
        /// Decimal arrays ending in 65536 have one decimal place: 235 is 23.5.
        /// </summary>
        private void InitializeSettingsTabs() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenviVanForm));
            dateTimePoll2.ValueChanged += new System.EventHandler(this.dateTimePollValueChanged);
            this.dateTimePoll3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePoll3, "dateTimePoll3");
            this.dateTimePoll3.Name = "dateTimePoll3";
            this.dateTimePoll3.ShowUpDown = true;
            this.dateTimePoll3.Value = new System.DateTime(2016, 9, 12, 14, 0, 0, 0);
            this.dateTimePoll3.ValueChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Mo, "cbPoll1Mo");
            this.cbPoll1Mo.Name = "cbPoll1Mo";
            this.cbPoll1Mo.UseVisualStyleBackColor = true;
            this.cbPoll1Mo.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Tu, "cbPoll1Tu");
            this.cbPoll1Tu.Name = "cbPoll1Tu";
            this.cbPoll1Tu.UseVisualStyleBackColor = true;
            this.cbPoll1Tu.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1We, "cbPoll1We");
            this.cbPoll1We.Name = "cbPoll1We";
            this.cbPoll1We.UseVisualStyleBackColor = true;
            this.cbPoll1We.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Su, "cbPoll4Su");
            this.cbPoll4Su.Name = "cbPoll4Su";
            this.cbPoll4Su.UseVisualStyleBackColor = true;
            this.cbPoll4Su.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Th, "cbPoll1Th");
            this.cbPoll1Th.Name = "cbPoll1Th";
            this.cbPoll1Th.UseVisualStyleBackColor = true;
            this.cbPoll1Th.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Fr, "cbPoll1Fr");
            this.cbPoll1Fr.Name = "cbPoll1Fr";
            this.cbPoll1Fr.UseVisualStyleBackColor = true;
            this.cbPoll1Fr.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Sa, "cbPoll4Sa");
            this.cbPoll4Sa.Name = "cbPoll4Sa";
            this.cbPoll4Sa.UseVisualStyleBackColor = true;
            this.cbPoll4Sa.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Sa, "cbPoll1Sa");
            this.cbPoll1Sa.Name = "cbPoll1Sa";
            this.cbPoll1Sa.UseVisualStyleBackColor = true;
            this.cbPoll1Sa.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Fr, "cbPoll4Fr");
            this.cbPoll4Fr.Name = "cbPoll4Fr";
            this.cbPoll4Fr.UseVisualStyleBackColor = true;
            this.cbPoll4Fr.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll1Su, "cbPoll1Su");
            this.cbPoll1Su.Name = "cbPoll1Su";
            this.cbPoll1Su.UseVisualStyleBackColor = true;
            this.cbPoll1Su.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Th, "cbPoll4Th");
            this.cbPoll4Th.Name = "cbPoll4Th";
            this.cbPoll4Th.UseVisualStyleBackColor = true;
            this.cbPoll4Th.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Mo, "cbPoll2Mo");
            this.cbPoll2Mo.Name = "cbPoll2Mo";
            this.cbPoll2Mo.UseVisualStyleBackColor = true;
            this.cbPoll2Mo.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4We, "cbPoll4We");
            this.cbPoll4We.Name = "cbPoll4We";
            this.cbPoll4We.UseVisualStyleBackColor = true;
            this.cbPoll4We.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Tu, "cbPoll2Tu");
            this.cbPoll2Tu.Name = "cbPoll2Tu";
            this.cbPoll2Tu.UseVisualStyleBackColor = true;
            this.cbPoll2Tu.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Tu, "cbPoll4Tu");
            this.cbPoll4Tu.Name = "cbPoll4Tu";
            this.cbPoll4Tu.UseVisualStyleBackColor = true;
            this.cbPoll4Tu.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2We, "cbPoll2We");
            this.cbPoll2We.Name = "cbPoll2We";
            this.cbPoll2We.UseVisualStyleBackColor = true;
            this.cbPoll2We.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll4Mo, "cbPoll4Mo");
            this.cbPoll4Mo.Name = "cbPoll4Mo";
            this.cbPoll4Mo.UseVisualStyleBackColor = true;
            this.cbPoll4Mo.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Th, "cbPoll2Th");
            this.cbPoll2Th.Name = "cbPoll2Th";
            this.cbPoll2Th.UseVisualStyleBackColor = true;
            this.cbPoll2Th.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            this.dateTimePoll4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePoll4, "dateTimePoll4");
            this.dateTimePoll4.Name = "dateTimePoll4";
            this.dateTimePoll4.ShowUpDown = true;
            this.dateTimePoll4.Value = new System.DateTime(2016, 9, 12, 20, 0, 0, 0);
            this.dateTimePoll4.ValueChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Fr, "cbPoll2Fr");
            this.cbPoll2Fr.Name = "cbPoll2Fr";
            this.cbPoll2Fr.UseVisualStyleBackColor = true;
            this.cbPoll2Fr.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Su, "cbPoll3Su");
            this.cbPoll3Su.Name = "cbPoll3Su";
            this.cbPoll3Su.UseVisualStyleBackColor = true;
            this.cbPoll3Su.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Sa, "cbPoll2Sa");
            this.cbPoll2Sa.Name = "cbPoll2Sa";
            this.cbPoll2Sa.UseVisualStyleBackColor = true;
            this.cbPoll2Sa.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Sa, "cbPoll3Sa");
            this.cbPoll3Sa.Name = "cbPoll3Sa";
            this.cbPoll3Sa.UseVisualStyleBackColor = true;
            this.cbPoll3Sa.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll2Su, "cbPoll2Su");
            this.cbPoll2Su.Name = "cbPoll2Su";
            this.cbPoll2Su.UseVisualStyleBackColor = true;
            this.cbPoll2Su.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Fr, "cbPoll3Fr");
            this.cbPoll3Fr.Name = "cbPoll3Fr";
            this.cbPoll3Fr.UseVisualStyleBackColor = true;
            this.cbPoll3Fr.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Mo, "cbPoll3Mo");
            this.cbPoll3Mo.Name = "cbPoll3Mo";
            this.cbPoll3Mo.UseVisualStyleBackColor = true;
            this.cbPoll3Mo.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Th, "cbPoll3Th");
            this.cbPoll3Th.Name = "cbPoll3Th";
            this.cbPoll3Th.UseVisualStyleBackColor = true;
            this.cbPoll3Th.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3Tu, "cbPoll3Tu");
            this.cbPoll3Tu.Name = "cbPoll3Tu";
            this.cbPoll3Tu.UseVisualStyleBackColor = true;
            this.cbPoll3Tu.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            resources.ApplyResources(this.cbPoll3We, "cbPoll3We");
            this.cbPoll3We.Name = "cbPoll3We";
            this.cbPoll3We.UseVisualStyleBackColor = true;
            this.cbPoll3We.CheckedChanged += new System.EventHandler(this.dateTimePollValueChanged);
            this.tabPage2.BackColor = System.Drawing.Color.Azure;
            this.tabPage2.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.groupBox6.Controls.Add(this.autoEventPeriodDays);
            this.groupBox6.Controls.Add(this.autoEventPeriodHours);
            this.groupBox6.Controls.Add(this.label53);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.autoSTELAlarmMinDurationH2S);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.autoLowAlarmMinDurationCO);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.autoNotCalIn);
            this.groupBox6.Controls.Add(this.autoTWAAlarmMinDurationH2S);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.autoHighAlarmMinDurationCO);
            this.groupBox6.Controls.Add(this.autoNotBumpedIn);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.autoLastBumpFailed);
            this.groupBox6.Controls.Add(this.autoLowAlarmMinDurationH2S);
            this.groupBox6.Controls.Add(this.autoLastCalFailed);
            this.groupBox6.Controls.Add(this.autoTWAAlarmMinDurationCO);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.autoSTELAlarmAlert);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.autoHighAlarmMinDurationH2S);
            this.groupBox6.Controls.Add(this.autoSTELAlarmMinDurationCO);
            this.groupBox6.Controls.Add(this.autoHighAlarmMinDurationLEL);
            this.groupBox6.Controls.Add(this.autoHighAlarmAlert);
            this.groupBox6.Controls.Add(this.autoLowAlarmMinDurationLEL);
            this.groupBox6.Controls.Add(this.autoLowAlarmMinDurationO2);
            this.groupBox6.Controls.Add(this.autoLowAlarmAlert);
            this.groupBox6.Controls.Add(this.autoTWAAlarmAlert);
            this.groupBox6.Controls.Add(this.autoHighAlarmMinDurationO2);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.tabPage4.BackColor = System.Drawing.Color.Azure;
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.groupBox10);
            this.tabPage4.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            this.groupBox14.Controls.Add(this.buttonTestConnection);
            this.groupBox14.Controls.Add(this.webReportsUploadLogs);
            this.groupBox14.Controls.Add(this.webURL);
            this.groupBox14.Controls.Add(this.label45);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            resources.ApplyResources(this.buttonTestConnection, "buttonTestConnection");
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.toolTip.SetToolTip(this.buttonTestConnection, resources.GetString("buttonTestConnection.ToolTip"));
            this.buttonTestConnection.UseVisualStyleBackColor = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            resources.ApplyResources(this.webReportsUploadLogs, "webReportsUploadLogs");
            this.webReportsUploadLogs.Checked = true;
            this.webReportsUploadLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.webReportsUploadLogs.Name = "webReportsUploadLogs";
            this.toolTip.SetToolTip(this.webReportsUploadLogs, resources.GetString("webReportsUploadLogs.ToolTip"));
            this.webReportsUploadLogs.UseVisualStyleBackColor = true;
            this.groupBox7.Controls.Add(this.webUser);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.linkLabel1);
            this.groupBox7.Controls.Add(this.webPassword);
            this.groupBox7.Controls.Add(this.label49);
            this.groupBox7.Controls.Add(this.label43);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DockServerLinkClick);
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            this.tabPage3.BackColor = System.Drawing.Color.Azure;
            this.tabPage3.Controls.Add(this.groupBox19);
            this.tabPage3.Controls.Add(this.groupBox16);
            this.tabPage3.Controls.Add(this.autoDockPollSelection);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.bImportDiscoveredDocks);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.groupBox19.Controls.Add(this.discoveryPort);
            this.groupBox19.Controls.Add(this.label51);
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.groupBox16.Controls.Add(this.rbDDMMYYYY);
            this.groupBox16.Controls.Add(this.rbYYYYMMDD);
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            resources.ApplyResources(this.rbDDMMYYYY, "rbDDMMYYYY");
            this.rbDDMMYYYY.Name = "rbDDMMYYYY";
            this.rbDDMMYYYY.TabStop = true;
            this.rbDDMMYYYY.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rbYYYYMMDD, "rbYYYYMMDD");
            this.rbYYYYMMDD.Name = "rbYYYYMMDD";
            this.rbYYYYMMDD.TabStop = true;
            this.rbYYYYMMDD.UseVisualStyleBackColor = true;
            this.rbYYYYMMDD.CheckedChanged += new System.EventHandler(this.rbYYYYMMDD_CheckedChanged);
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.tabPage6.BackColor = System.Drawing.Color.Azure;
            this.tabPage6.Controls.Add(this.consoleIncludeProgressLog);
            this.tabPage6.Controls.Add(this.tabConsoleTextBox);
            this.tabPage6.Controls.Add(this.consoleIncludeDetails);
            this.tabPage6.Controls.Add(this.includeDiscovery);
            this.tabPage6.Controls.Add(this.tabConsoleClear);
            this.tabPage6.Controls.Add(this.CaptureConsoleOutput);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            resources.ApplyResources(this.tabConsoleTextBox, "tabConsoleTextBox");
            this.tabConsoleTextBox.Name = "tabConsoleTextBox";
            resources.ApplyResources(this.tabConsoleClear, "tabConsoleClear");
            this.tabConsoleClear.Name = "tabConsoleClear";
            this.tabConsoleClear.UseVisualStyleBackColor = true;
            this.tabConsoleClear.Click += new System.EventHandler(this.tabConsoleClearClick);
            resources.ApplyResources(this.parseLogsButton, "parseLogsButton");
            this.parseLogsButton.Name = "parseLogsButton";
            this.toolTip.SetToolTip(this.parseLogsButton, resources.GetString("parseLogsButton.ToolTip"));
            this.parseLogsButton.UseVisualStyleBackColor = true;
            this.parseLogsButton.Click += new System.EventHandler(this.parseLogsButton_Click);
            resources.ApplyResources(this.ethRemoveButton, "ethRemoveButton");
            this.ethRemoveButton.Name = "ethRemoveButton";
            this.toolTip.SetToolTip(this.ethRemoveButton, resources.GetString("ethRemoveButton.ToolTip"));
            this.ethRemoveButton.UseVisualStyleBackColor = true;
            this.ethRemoveButton.Click += new System.EventHandler(this.ethRemoveButton_Click);
            resources.ApplyResources(this.ethAddButton, "ethAddButton");
            this.ethAddButton.Name = "ethAddButton";
            this.toolTip.SetToolTip(this.ethAddButton, resources.GetString("ethAddButton.ToolTip"));
            this.ethAddButton.UseVisualStyleBackColor = true;
            this.ethAddButton.Click += new System.EventHandler(this.ethAddButton_Click);
            this.EthBgWorker.WorkerReportsProgress = true;
            this.EthBgWorker.WorkerSupportsCancellation = true;
            this.EthBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.EthBgWorkerDoWork);
            this.EthBgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.EthBgWorkerProgressChanged);
            this.EthBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.EthBgWorkerCompleted);
            this.readCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.readCancelButton, "readCancelButton");
            this.readCancelButton.Name = "readCancelButton";
            this.readCancelButton.UseVisualStyleBackColor = true;
            this.readCancelButton.Click += new System.EventHandler(this.writeCancelButtonClicked);
            resources.ApplyResources(this.splitContainerProgress, "splitContainerProgress");
            this.splitContainerProgress.Name = "splitContainerProgress";
            this.splitContainerProgress.Panel1.Controls.Add(this.panel1);
            this.splitContainerProgress.Panel2.BackColor = System.Drawing.Color.Honeydew;
            this.splitContainerProgress.Panel2.Controls.Add(this.panel_eth);
            this.splitContainerProgress.Panel2.Controls.Add(this.parseLogsButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.readPrevEthButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.readNextEthButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.readEthernetButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.autoButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.label34);
            this.splitContainerProgress.Panel2.Controls.Add(this.dockCount);
            this.splitContainerProgress.Panel2.Controls.Add(this.rbOpModeEthernetDock);
            this.splitContainerProgress.Panel2.Controls.Add(this.resultBar);
            this.splitContainerProgress.Panel2.Controls.Add(this.writeButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.readButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.readCancelButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.writeCancelButton);
            this.splitContainerProgress.Panel2.Controls.Add(this.rbOpModeDisk);
            this.splitContainerProgress.Panel2.Controls.Add(this.rbOpModeIR);
            this.panel1.Controls.Add(this.reportTab);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.writeButton, "writeButton");
            this.writeButton.Name = "writeButton";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.WriteButton_Click);
            resources.ApplyResources(this.readButton, "readButton");
            this.readButton.Name = "readButton";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.ReadButton_Click);
            resources.ApplyResources(this.writeCancelButton, "writeCancelButton");
            this.writeCancelButton.Name = "writeCancelButton";
            this.writeCancelButton.UseVisualStyleBackColor = true;
            this.writeCancelButton.Click += new System.EventHandler(this.writeCancelButtonClicked);
            resources.ApplyResources(this.conc3, "conc3");
            this.conc3.Name = "conc3";
            this.conc3.Tag = "";
            this.conc3.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.conc2, "conc2");
            this.conc2.Name = "conc2";
            this.conc2.Tag = "inlet.gas.2.concentration";
            this.conc2.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.conc1, "conc1");
            this.conc1.Name = "conc1";
            this.conc1.Tag = "inlet.gas.1.concentration";
            this.conc1.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.conc0, "conc0");
            this.conc0.Name = "conc0";
            this.conc0.Tag = "inlet.gas.0.concentration";
            this.conc0.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.bumpTime, "bumpTime");
            this.bumpTime.Increment = new decimal(new int[] {
            5, 0, 0, 0});
            this.bumpTime.Maximum = new decimal(new int[] {
            120, 0, 0, 0});
            this.bumpTime.Minimum = new decimal(new int[] {
            10, 0, 0, 0});
            this.bumpTime.Name = "bumpTime";
            this.bumpTime.Tag = "Bump Time";
            this.bumpTime.Value = new decimal(new int[] {
            25, 0, 0, 0});
            resources.ApplyResources(this.autoPowerOffTime, "autoPowerOffTime");
            this.autoPowerOffTime.Increment = new decimal(new int[] {
            60, 0, 0, 0});
            this.autoPowerOffTime.Maximum = new decimal(new int[] {
            3600, 0, 0, 0});
            this.autoPowerOffTime.Minimum = new decimal(new int[] {
            5, 0, 0, 0});
            this.autoPowerOffTime.Name = "autoPowerOffTime";
            this.autoPowerOffTime.Tag = "Auto Off Time";
            this.autoPowerOffTime.Value = new decimal(new int[] {
            120, 0, 0, 0});
            resources.ApplyResources(this.autoEmailPort, "autoEmailPort");
            this.autoEmailPort.Maximum = new decimal(new int[] {
            65535, 0, 0, 0});
            this.autoEmailPort.Name = "autoEmailPort";
            this.autoEmailPort.Tag = "inlet.gas.0.concentration";
            this.toolTip.SetToolTip(this.autoEmailPort, resources.GetString("autoEmailPort.ToolTip"));
            this.autoEmailPort.Value = new decimal(new int[] {
            587, 0, 0, 0});
            this.highAlarmH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmH2s, "highAlarmH2s");
            this.highAlarmH2s.Name = "highAlarmH2s";
            this.highAlarmH2s.Tag = "High Alarm";
            this.highAlarmH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.lowAlarmH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmH2s, "lowAlarmH2s");
            this.lowAlarmH2s.Name = "lowAlarmH2s";
            this.lowAlarmH2s.Tag = "Low Alarm";
            this.lowAlarmH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.selfTestIntervalH2s, "selfTestIntervalH2s");
            this.selfTestIntervalH2s.Increment = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalH2s.Maximum = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalH2s.Minimum = new decimal(new int[] {
            8, 0, 0, 0});
            this.selfTestIntervalH2s.Name = "selfTestIntervalH2s";
            this.selfTestIntervalH2s.Tag = "Self-test Interval";
            this.selfTestIntervalH2s.Value = new decimal(new int[] {
            20, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalH2s, "bumpIntervalH2s");
            this.bumpIntervalH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalH2s.Name = "bumpIntervalH2s";
            this.bumpIntervalH2s.Tag = "Bump Interval";
            this.bumpIntervalH2s.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalH2s, "calIntervalH2s");
            this.calIntervalH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalH2s.Name = "calIntervalH2s";
            this.calIntervalH2s.Tag = "Cal Interval";
            this.calIntervalH2s.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalCo, "calIntervalCo");
            this.calIntervalCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalCo.Name = "calIntervalCo";
            this.calIntervalCo.Tag = "Cal Interval";
            this.calIntervalCo.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalCo, "bumpIntervalCo");
            this.bumpIntervalCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalCo.Name = "bumpIntervalCo";
            this.bumpIntervalCo.Tag = "Bump Interval";
            this.bumpIntervalCo.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.selfTestIntervalCo, "selfTestIntervalCo");
            this.selfTestIntervalCo.Increment = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalCo.Maximum = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalCo.Minimum = new decimal(new int[] {
            8, 0, 0, 0});
            this.selfTestIntervalCo.Name = "selfTestIntervalCo";
            this.selfTestIntervalCo.Tag = "Self-test Interval";
            this.selfTestIntervalCo.Value = new decimal(new int[] {
            20, 0, 0, 0});
            resources.ApplyResources(this.highAlarmCo, "highAlarmCo");
            this.highAlarmCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.highAlarmCo.Name = "highAlarmCo";
            this.highAlarmCo.Tag = "High Alarm";
            this.highAlarmCo.Value = new decimal(new int[] {
            200, 0, 0, 0});
            resources.ApplyResources(this.lowAlarmCo, "lowAlarmCo");
            this.lowAlarmCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.lowAlarmCo.Name = "lowAlarmCo";
            this.lowAlarmCo.Tag = "Low Alarm";
            this.lowAlarmCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            this.highAlarmO2.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmO2, "highAlarmO2");
            this.highAlarmO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.highAlarmO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.highAlarmO2.Name = "highAlarmO2";
            this.highAlarmO2.Tag = "High Alarm";
            this.highAlarmO2.Value = new decimal(new int[] {
            235, 0, 0, 65536});
            resources.ApplyResources(this.selfTestIntervalO2, "selfTestIntervalO2");
            this.selfTestIntervalO2.Increment = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalO2.Maximum = new decimal(new int[] {
            24, 0, 0, 0});
            this.selfTestIntervalO2.Minimum = new decimal(new int[] {
            8, 0, 0, 0});
            this.selfTestIntervalO2.Name = "selfTestIntervalO2";
            this.selfTestIntervalO2.Tag = "Self-test Interval";
            this.selfTestIntervalO2.Value = new decimal(new int[] {
            20, 0, 0, 0});
            this.lowAlarmO2.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmO2, "lowAlarmO2");
            this.lowAlarmO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.lowAlarmO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.lowAlarmO2.Name = "lowAlarmO2";
            this.lowAlarmO2.Tag = "Low Alarm";
            this.lowAlarmO2.Value = new decimal(new int[] {
            195, 0, 0, 65536});
            resources.ApplyResources(this.bumpIntervalO2, "bumpIntervalO2");
            this.bumpIntervalO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalO2.Name = "bumpIntervalO2";
            this.bumpIntervalO2.Tag = "Bump Interval";
            this.bumpIntervalO2.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalO2, "calIntervalO2");
            this.calIntervalO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalO2.Name = "calIntervalO2";
            this.calIntervalO2.Tag = "Cal Interval";
            this.calIntervalO2.Value = new decimal(new int[] {
            30, 0, 0, 0});
            resources.ApplyResources(this.actLedMgcUnit, "actLedMgcUnit");
            this.actLedMgcUnit.Maximum = new decimal(new int[] {
            120, 0, 0, 0});
            this.actLedMgcUnit.Name = "actLedMgcUnit";
            this.actLedMgcUnit.Tag = "Act LED";
            this.toolTip.SetToolTip(this.actLedMgcUnit, resources.GetString("actLedMgcUnit.ToolTip"));
            this.actLedMgcUnit.Value = new decimal(new int[] {
            0, 0, 0, 0});
            this.stelAlarmMgcH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.stelAlarmMgcH2s, "stelAlarmMgcH2s");
            this.stelAlarmMgcH2s.Name = "stelAlarmMgcH2s";
            this.stelAlarmMgcH2s.Tag = "gas.0.STEL Alarm";
            this.stelAlarmMgcH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.twaAlarmMgcH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.twaAlarmMgcH2s, "twaAlarmMgcH2s");
            this.twaAlarmMgcH2s.Name = "twaAlarmMgcH2s";
            this.twaAlarmMgcH2s.Tag = "gas.0.TWA Alarm";
            this.twaAlarmMgcH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            this.highAlarmMgcH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcH2s, "highAlarmMgcH2s");
            this.highAlarmMgcH2s.Name = "highAlarmMgcH2s";
            this.highAlarmMgcH2s.Tag = "gas.0.High Alarm";
            this.highAlarmMgcH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.lowAlarmMgcH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcH2s, "lowAlarmMgcH2s");
            this.lowAlarmMgcH2s.Name = "lowAlarmMgcH2s";
            this.lowAlarmMgcH2s.Tag = "gas.0.Low Alarm";
            this.lowAlarmMgcH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcH2s, "bumpIntervalMgcH2s");
            this.bumpIntervalMgcH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcH2s.Name = "bumpIntervalMgcH2s";
            this.bumpIntervalMgcH2s.Tag = "gas.0.Bump Interval";
            this.bumpIntervalMgcH2s.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcH2s, "calIntervalMgcH2s");
            this.calIntervalMgcH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcH2s.Name = "calIntervalMgcH2s";
            this.calIntervalMgcH2s.Tag = "gas.0.Cal Interval";
            this.calIntervalMgcH2s.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcCo, "calIntervalMgcCo");
            this.calIntervalMgcCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcCo.Name = "calIntervalMgcCo";
            this.calIntervalMgcCo.Tag = "gas.1.Cal Interval";
            this.calIntervalMgcCo.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcCo, "bumpIntervalMgcCo");
            this.bumpIntervalMgcCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcCo.Name = "bumpIntervalMgcCo";
            this.bumpIntervalMgcCo.Tag = "gas.1.Bump Interval";
            this.bumpIntervalMgcCo.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.stelAlarmMgcCo, "stelAlarmMgcCo");
            this.stelAlarmMgcCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.stelAlarmMgcCo.Name = "stelAlarmMgcCo";
            this.stelAlarmMgcCo.Tag = "gas.1.STEL Alarm";
            this.stelAlarmMgcCo.Value = new decimal(new int[] {
            50, 0, 0, 0});
            resources.ApplyResources(this.highAlarmMgcCo, "highAlarmMgcCo");
            this.highAlarmMgcCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.highAlarmMgcCo.Name = "highAlarmMgcCo";
            this.highAlarmMgcCo.Tag = "gas.1.High Alarm";
            this.highAlarmMgcCo.Value = new decimal(new int[] {
            200, 0, 0, 0});
            resources.ApplyResources(this.twaAlarmMgcCo, "twaAlarmMgcCo");
            this.twaAlarmMgcCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.twaAlarmMgcCo.Name = "twaAlarmMgcCo";
            this.twaAlarmMgcCo.Tag = "gas.1.TWA Alarm";
            this.twaAlarmMgcCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.lowAlarmMgcCo, "lowAlarmMgcCo");
            this.lowAlarmMgcCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.lowAlarmMgcCo.Name = "lowAlarmMgcCo";
            this.lowAlarmMgcCo.Tag = "gas.1.Low Alarm";
            this.lowAlarmMgcCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.twaIntervalMgcUnit, "twaIntervalMgcUnit");
            this.twaIntervalMgcUnit.Maximum = new decimal(new int[] {
            16, 0, 0, 0});
            this.twaIntervalMgcUnit.Minimum = new decimal(new int[] {
            4, 0, 0, 0});
            this.twaIntervalMgcUnit.Name = "twaIntervalMgcUnit";
            this.twaIntervalMgcUnit.Tag = "TWA Interval";
            this.twaIntervalMgcUnit.Value = new decimal(new int[] {
            8, 0, 0, 0});
            this.lelVolFactorMgcUnit.DecimalPlaces = 1;
            resources.ApplyResources(this.lelVolFactorMgcUnit, "lelVolFactorMgcUnit");
            this.lelVolFactorMgcUnit.Increment = new decimal(new int[] {
            1, 0, 0, 65536});
            this.lelVolFactorMgcUnit.Maximum = new decimal(new int[] {
            5, 0, 0, 0});
            this.lelVolFactorMgcUnit.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lelVolFactorMgcUnit.Name = "lelVolFactorMgcUnit";
            this.lelVolFactorMgcUnit.Tag = "LEL Vol";
            this.lelVolFactorMgcUnit.Value = new decimal(new int[] {
            25, 0, 0, 65536});
            resources.ApplyResources(this.stelIntervalMgcUnit, "stelIntervalMgcUnit");
            this.stelIntervalMgcUnit.Maximum = new decimal(new int[] {
            15, 0, 0, 0});
            this.stelIntervalMgcUnit.Minimum = new decimal(new int[] {
            5, 0, 0, 0});
            this.stelIntervalMgcUnit.Name = "stelIntervalMgcUnit";
            this.stelIntervalMgcUnit.Tag = "STEL Interval";
            this.stelIntervalMgcUnit.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.highAlarmMgcLel.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcLel, "highAlarmMgcLel");
            this.highAlarmMgcLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.highAlarmMgcLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.highAlarmMgcLel.Name = "highAlarmMgcLel";
            this.highAlarmMgcLel.Tag = "gas.3.High Alarm";
            this.highAlarmMgcLel.Value = new decimal(new int[] {
            20, 0, 0, 0});
            this.lowAlarmMgcLel.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcLel, "lowAlarmMgcLel");
            this.lowAlarmMgcLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.lowAlarmMgcLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lowAlarmMgcLel.Name = "lowAlarmMgcLel";
            this.lowAlarmMgcLel.Tag = "gas.3.Low Alarm";
            this.lowAlarmMgcLel.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcLel, "bumpIntervalMgcLel");
            this.bumpIntervalMgcLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcLel.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcLel.Name = "bumpIntervalMgcLel";
            this.bumpIntervalMgcLel.Tag = "gas.3.Bump Interval";
            this.bumpIntervalMgcLel.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcLel, "calIntervalMgcLel");
            this.calIntervalMgcLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcLel.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcLel.Name = "calIntervalMgcLel";
            this.calIntervalMgcLel.Tag = "gas.3.Cal Interval";
            this.calIntervalMgcLel.Value = new decimal(new int[] {
            180, 0, 0, 0});
            this.highAlarmMgcO2.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcO2, "highAlarmMgcO2");
            this.highAlarmMgcO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.highAlarmMgcO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.highAlarmMgcO2.Name = "highAlarmMgcO2";
            this.highAlarmMgcO2.Tag = "gas.2.High Alarm";
            this.highAlarmMgcO2.Value = new decimal(new int[] {
            235, 0, 0, 65536});
            this.lowAlarmMgcO2.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcO2, "lowAlarmMgcO2");
            this.lowAlarmMgcO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.lowAlarmMgcO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.lowAlarmMgcO2.Name = "lowAlarmMgcO2";
            this.lowAlarmMgcO2.Tag = "gas.2.Low Alarm";
            this.lowAlarmMgcO2.Value = new decimal(new int[] {
            195, 0, 0, 65536});
            resources.ApplyResources(this.bumpIntervalMgcO2, "bumpIntervalMgcO2");
            this.bumpIntervalMgcO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcO2.Name = "bumpIntervalMgcO2";
            this.bumpIntervalMgcO2.Tag = "gas.2.Bump Interval";
            this.bumpIntervalMgcO2.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcO2, "calIntervalMgcO2");
            this.calIntervalMgcO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcO2.Name = "calIntervalMgcO2";
            this.calIntervalMgcO2.Tag = "gas.2.Cal Interval";
            this.calIntervalMgcO2.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.actLedMgcPumpUnit, "actLedMgcPumpUnit");
            this.actLedMgcPumpUnit.Maximum = new decimal(new int[] {
            120, 0, 0, 0});
            this.actLedMgcPumpUnit.Name = "actLedMgcPumpUnit";
            this.actLedMgcPumpUnit.Tag = "Act LED";
            this.toolTip.SetToolTip(this.actLedMgcPumpUnit, resources.GetString("actLedMgcPumpUnit.ToolTip"));
            this.actLedMgcPumpUnit.Value = new decimal(new int[] {
            0, 0, 0, 0});
            this.stelAlarmMgcPumpH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.stelAlarmMgcPumpH2s, "stelAlarmMgcPumpH2s");
            this.stelAlarmMgcPumpH2s.Name = "stelAlarmMgcPumpH2s";
            this.stelAlarmMgcPumpH2s.Tag = "gas.0.STEL Alarm";
            this.stelAlarmMgcPumpH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.twaAlarmMgcPumpH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.twaAlarmMgcPumpH2s, "twaAlarmMgcPumpH2s");
            this.twaAlarmMgcPumpH2s.Name = "twaAlarmMgcPumpH2s";
            this.twaAlarmMgcPumpH2s.Tag = "gas.0.TWA Alarm";
            this.twaAlarmMgcPumpH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            this.highAlarmMgcPumpH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcPumpH2s, "highAlarmMgcPumpH2s");
            this.highAlarmMgcPumpH2s.Name = "highAlarmMgcPumpH2s";
            this.highAlarmMgcPumpH2s.Tag = "gas.0.High Alarm";
            this.highAlarmMgcPumpH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.lowAlarmMgcPumpH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcPumpH2s, "lowAlarmMgcPumpH2s");
            this.lowAlarmMgcPumpH2s.Name = "lowAlarmMgcPumpH2s";
            this.lowAlarmMgcPumpH2s.Tag = "gas.0.Low Alarm";
            this.lowAlarmMgcPumpH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcPumpH2s, "bumpIntervalMgcPumpH2s");
            this.bumpIntervalMgcPumpH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcPumpH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcPumpH2s.Name = "bumpIntervalMgcPumpH2s";
            this.bumpIntervalMgcPumpH2s.Tag = "gas.0.Bump Interval";
            this.bumpIntervalMgcPumpH2s.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcPumpH2s, "calIntervalMgcPumpH2s");
            this.calIntervalMgcPumpH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcPumpH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcPumpH2s.Name = "calIntervalMgcPumpH2s";
            this.calIntervalMgcPumpH2s.Tag = "gas.0.Cal Interval";
            this.calIntervalMgcPumpH2s.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcPumpCo, "calIntervalMgcPumpCo");
            this.calIntervalMgcPumpCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcPumpCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcPumpCo.Name = "calIntervalMgcPumpCo";
            this.calIntervalMgcPumpCo.Tag = "gas.1.Cal Interval";
            this.calIntervalMgcPumpCo.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcPumpCo, "bumpIntervalMgcPumpCo");
            this.bumpIntervalMgcPumpCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcPumpCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcPumpCo.Name = "bumpIntervalMgcPumpCo";
            this.bumpIntervalMgcPumpCo.Tag = "gas.1.Bump Interval";
            this.bumpIntervalMgcPumpCo.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.stelAlarmMgcPumpCo, "stelAlarmMgcPumpCo");
            this.stelAlarmMgcPumpCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.stelAlarmMgcPumpCo.Name = "stelAlarmMgcPumpCo";
            this.stelAlarmMgcPumpCo.Tag = "gas.1.STEL Alarm";
            this.stelAlarmMgcPumpCo.Value = new decimal(new int[] {
            50, 0, 0, 0});
            resources.ApplyResources(this.highAlarmMgcPumpCo, "highAlarmMgcPumpCo");
            this.highAlarmMgcPumpCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.highAlarmMgcPumpCo.Name = "highAlarmMgcPumpCo";
            this.highAlarmMgcPumpCo.Tag = "gas.1.High Alarm";
            this.highAlarmMgcPumpCo.Value = new decimal(new int[] {
            200, 0, 0, 0});
            resources.ApplyResources(this.twaAlarmMgcPumpCo, "twaAlarmMgcPumpCo");
            this.twaAlarmMgcPumpCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.twaAlarmMgcPumpCo.Name = "twaAlarmMgcPumpCo";
            this.twaAlarmMgcPumpCo.Tag = "gas.1.TWA Alarm";
            this.twaAlarmMgcPumpCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.lowAlarmMgcPumpCo, "lowAlarmMgcPumpCo");
            this.lowAlarmMgcPumpCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.lowAlarmMgcPumpCo.Name = "lowAlarmMgcPumpCo";
            this.lowAlarmMgcPumpCo.Tag = "gas.1.Low Alarm";
            this.lowAlarmMgcPumpCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.twaIntervalMgcPumpUnit, "twaIntervalMgcPumpUnit");
            this.twaIntervalMgcPumpUnit.Maximum = new decimal(new int[] {
            16, 0, 0, 0});
            this.twaIntervalMgcPumpUnit.Minimum = new decimal(new int[] {
            4, 0, 0, 0});
            this.twaIntervalMgcPumpUnit.Name = "twaIntervalMgcPumpUnit";
            this.twaIntervalMgcPumpUnit.Tag = "TWA Interval";
            this.twaIntervalMgcPumpUnit.Value = new decimal(new int[] {
            8, 0, 0, 0});
            this.lelVolFactorMgcPumpUnit.DecimalPlaces = 1;
            resources.ApplyResources(this.lelVolFactorMgcPumpUnit, "lelVolFactorMgcPumpUnit");
            this.lelVolFactorMgcPumpUnit.Increment = new decimal(new int[] {
            1, 0, 0, 65536});
            this.lelVolFactorMgcPumpUnit.Maximum = new decimal(new int[] {
            5, 0, 0, 0});
            this.lelVolFactorMgcPumpUnit.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lelVolFactorMgcPumpUnit.Name = "lelVolFactorMgcPumpUnit";
            this.lelVolFactorMgcPumpUnit.Tag = "LEL Vol";
            this.lelVolFactorMgcPumpUnit.Value = new decimal(new int[] {
            25, 0, 0, 65536});
            resources.ApplyResources(this.stelIntervalMgcPumpUnit, "stelIntervalMgcPumpUnit");
            this.stelIntervalMgcPumpUnit.Maximum = new decimal(new int[] {
            15, 0, 0, 0});
            this.stelIntervalMgcPumpUnit.Minimum = new decimal(new int[] {
            5, 0, 0, 0});
            this.stelIntervalMgcPumpUnit.Name = "stelIntervalMgcPumpUnit";
            this.stelIntervalMgcPumpUnit.Tag = "STEL Interval";
            this.stelIntervalMgcPumpUnit.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.highAlarmMgcPumpLel.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcPumpLel, "highAlarmMgcPumpLel");
            this.highAlarmMgcPumpLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.highAlarmMgcPumpLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.highAlarmMgcPumpLel.Name = "highAlarmMgcPumpLel";
            this.highAlarmMgcPumpLel.Tag = "gas.3.High Alarm";
            this.highAlarmMgcPumpLel.Value = new decimal(new int[] {
            20, 0, 0, 0});
            this.lowAlarmMgcPumpLel.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcPumpLel, "lowAlarmMgcPumpLel");
            this.lowAlarmMgcPumpLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.lowAlarmMgcPumpLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lowAlarmMgcPumpLel.Name = "lowAlarmMgcPumpLel";
            this.lowAlarmMgcPumpLel.Tag = "gas.3.Low Alarm";
            this.lowAlarmMgcPumpLel.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcPumpLel, "bumpIntervalMgcPumpLel");
            this.bumpIntervalMgcPumpLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcPumpLel.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcPumpLel.Name = "bumpIntervalMgcPumpLel";
            this.bumpIntervalMgcPumpLel.Tag = "gas.3.Bump Interval";
            this.bumpIntervalMgcPumpLel.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcPumpLel, "calIntervalMgcPumpLel");
            this.calIntervalMgcPumpLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcPumpLel.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcPumpLel.Name = "calIntervalMgcPumpLel";
            this.calIntervalMgcPumpLel.Tag = "gas.3.Cal Interval";
            this.calIntervalMgcPumpLel.Value = new decimal(new int[] {
            180, 0, 0, 0});
            this.highAlarmMgcPumpO2.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcPumpO2, "highAlarmMgcPumpO2");
            this.highAlarmMgcPumpO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.highAlarmMgcPumpO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.highAlarmMgcPumpO2.Name = "highAlarmMgcPumpO2";
            this.highAlarmMgcPumpO2.Tag = "gas.2.High Alarm";
            this.highAlarmMgcPumpO2.Value = new decimal(new int[] {
            235, 0, 0, 65536});
            this.lowAlarmMgcPumpO2.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcPumpO2, "lowAlarmMgcPumpO2");
            this.lowAlarmMgcPumpO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.lowAlarmMgcPumpO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.lowAlarmMgcPumpO2.Name = "lowAlarmMgcPumpO2";
            this.lowAlarmMgcPumpO2.Tag = "gas.2.Low Alarm";
            this.lowAlarmMgcPumpO2.Value = new decimal(new int[] {
            195, 0, 0, 65536});
            resources.ApplyResources(this.bumpIntervalMgcPumpO2, "bumpIntervalMgcPumpO2");
            this.bumpIntervalMgcPumpO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcPumpO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcPumpO2.Name = "bumpIntervalMgcPumpO2";
            this.bumpIntervalMgcPumpO2.Tag = "gas.2.Bump Interval";
            this.bumpIntervalMgcPumpO2.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcPumpO2, "calIntervalMgcPumpO2");
            this.calIntervalMgcPumpO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcPumpO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.calIntervalMgcPumpO2.Name = "calIntervalMgcPumpO2";
            this.calIntervalMgcPumpO2.Tag = "gas.2.Cal Interval";
            this.calIntervalMgcPumpO2.Value = new decimal(new int[] {
            180, 0, 0, 0});
            resources.ApplyResources(this.actLedMgcSUnit, "actLedMgcSUnit");
            this.actLedMgcSUnit.Maximum = new decimal(new int[] {
            120, 0, 0, 0});
            this.actLedMgcSUnit.Name = "actLedMgcSUnit";
            this.actLedMgcSUnit.Tag = "Act LED";
            this.toolTip.SetToolTip(this.actLedMgcSUnit, resources.GetString("actLedMgcSUnit.ToolTip"));
            this.actLedMgcSUnit.Value = new decimal(new int[] {
            0, 0, 0, 0});
            this.stelAlarmMgcSH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.stelAlarmMgcSH2s, "stelAlarmMgcSH2s");
            this.stelAlarmMgcSH2s.Name = "stelAlarmMgcSH2s";
            this.stelAlarmMgcSH2s.Tag = "gas.0.STEL Alarm";
            this.stelAlarmMgcSH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.twaAlarmMgcSH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.twaAlarmMgcSH2s, "twaAlarmMgcSH2s");
            this.twaAlarmMgcSH2s.Name = "twaAlarmMgcSH2s";
            this.twaAlarmMgcSH2s.Tag = "gas.0.TWA Alarm";
            this.twaAlarmMgcSH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            this.highAlarmMgcSH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcSH2s, "highAlarmMgcSH2s");
            this.highAlarmMgcSH2s.Name = "highAlarmMgcSH2s";
            this.highAlarmMgcSH2s.Tag = "gas.0.High Alarm";
            this.highAlarmMgcSH2s.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.lowAlarmMgcSH2s.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcSH2s, "lowAlarmMgcSH2s");
            this.lowAlarmMgcSH2s.Name = "lowAlarmMgcSH2s";
            this.lowAlarmMgcSH2s.Tag = "gas.0.Low Alarm";
            this.lowAlarmMgcSH2s.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcSH2s, "bumpIntervalMgcSH2s");
            this.bumpIntervalMgcSH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcSH2s.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcSH2s.Name = "bumpIntervalMgcSH2s";
            this.bumpIntervalMgcSH2s.Tag = "gas.0.Bump Interval";
            this.bumpIntervalMgcSH2s.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcSH2s, "calIntervalMgcSH2s");
            this.calIntervalMgcSH2s.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcSH2s.Maximum = new decimal(new int[] {
            1300, 0, 0, 0});
            this.calIntervalMgcSH2s.Name = "calIntervalMgcSH2s";
            this.calIntervalMgcSH2s.Tag = "gas.0.Cal Interval";
            this.calIntervalMgcSH2s.Value = new decimal(new int[] {
            1300, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcSCo, "calIntervalMgcSCo");
            this.calIntervalMgcSCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcSCo.Maximum = new decimal(new int[] {
            1300, 0, 0, 0});
            this.calIntervalMgcSCo.Name = "calIntervalMgcSCo";
            this.calIntervalMgcSCo.Tag = "gas.1.Cal Interval";
            this.calIntervalMgcSCo.Value = new decimal(new int[] {
            1300, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcSCo, "bumpIntervalMgcSCo");
            this.bumpIntervalMgcSCo.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcSCo.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcSCo.Name = "bumpIntervalMgcSCo";
            this.bumpIntervalMgcSCo.Tag = "gas.1.Bump Interval";
            this.bumpIntervalMgcSCo.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.stelAlarmMgcSCo, "stelAlarmMgcSCo");
            this.stelAlarmMgcSCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.stelAlarmMgcSCo.Name = "stelAlarmMgcSCo";
            this.stelAlarmMgcSCo.Tag = "gas.1.STEL Alarm";
            this.stelAlarmMgcSCo.Value = new decimal(new int[] {
            50, 0, 0, 0});
            resources.ApplyResources(this.highAlarmMgcSCo, "highAlarmMgcSCo");
            this.highAlarmMgcSCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.highAlarmMgcSCo.Name = "highAlarmMgcSCo";
            this.highAlarmMgcSCo.Tag = "gas.1.High Alarm";
            this.highAlarmMgcSCo.Value = new decimal(new int[] {
            200, 0, 0, 0});
            resources.ApplyResources(this.twaAlarmMgcSCo, "twaAlarmMgcSCo");
            this.twaAlarmMgcSCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.twaAlarmMgcSCo.Name = "twaAlarmMgcSCo";
            this.twaAlarmMgcSCo.Tag = "gas.1.TWA Alarm";
            this.twaAlarmMgcSCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.lowAlarmMgcSCo, "lowAlarmMgcSCo");
            this.lowAlarmMgcSCo.Maximum = new decimal(new int[] {
            300, 0, 0, 0});
            this.lowAlarmMgcSCo.Name = "lowAlarmMgcSCo";
            this.lowAlarmMgcSCo.Tag = "gas.1.Low Alarm";
            this.lowAlarmMgcSCo.Value = new decimal(new int[] {
            35, 0, 0, 0});
            resources.ApplyResources(this.twaIntervalMgcSUnit, "twaIntervalMgcSUnit");
            this.twaIntervalMgcSUnit.Maximum = new decimal(new int[] {
            16, 0, 0, 0});
            this.twaIntervalMgcSUnit.Minimum = new decimal(new int[] {
            4, 0, 0, 0});
            this.twaIntervalMgcSUnit.Name = "twaIntervalMgcSUnit";
            this.twaIntervalMgcSUnit.Tag = "TWA Interval";
            this.twaIntervalMgcSUnit.Value = new decimal(new int[] {
            8, 0, 0, 0});
            this.lelVolFactorMgcSUnit.DecimalPlaces = 1;
            resources.ApplyResources(this.lelVolFactorMgcSUnit, "lelVolFactorMgcSUnit");
            this.lelVolFactorMgcSUnit.Increment = new decimal(new int[] {
            1, 0, 0, 65536});
            this.lelVolFactorMgcSUnit.Maximum = new decimal(new int[] {
            5, 0, 0, 0});
            this.lelVolFactorMgcSUnit.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lelVolFactorMgcSUnit.Name = "lelVolFactorMgcSUnit";
            this.lelVolFactorMgcSUnit.Tag = "LEL Vol";
            this.lelVolFactorMgcSUnit.Value = new decimal(new int[] {
            25, 0, 0, 65536});
            resources.ApplyResources(this.stelIntervalMgcSUnit, "stelIntervalMgcSUnit");
            this.stelIntervalMgcSUnit.Maximum = new decimal(new int[] {
            15, 0, 0, 0});
            this.stelIntervalMgcSUnit.Minimum = new decimal(new int[] {
            5, 0, 0, 0});
            this.stelIntervalMgcSUnit.Name = "stelIntervalMgcSUnit";
            this.stelIntervalMgcSUnit.Tag = "STEL Interval";
            this.stelIntervalMgcSUnit.Value = new decimal(new int[] {
            15, 0, 0, 0});
            this.highAlarmMgcSLel.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcSLel, "highAlarmMgcSLel");
            this.highAlarmMgcSLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.highAlarmMgcSLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.highAlarmMgcSLel.Name = "highAlarmMgcSLel";
            this.highAlarmMgcSLel.Tag = "gas.3.High Alarm";
            this.highAlarmMgcSLel.Value = new decimal(new int[] {
            20, 0, 0, 0});
            this.lowAlarmMgcSLel.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcSLel, "lowAlarmMgcSLel");
            this.lowAlarmMgcSLel.Maximum = new decimal(new int[] {
            60, 0, 0, 0});
            this.lowAlarmMgcSLel.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            this.lowAlarmMgcSLel.Name = "lowAlarmMgcSLel";
            this.lowAlarmMgcSLel.Tag = "gas.3.Low Alarm";
            this.lowAlarmMgcSLel.Value = new decimal(new int[] {
            10, 0, 0, 0});
            resources.ApplyResources(this.bumpIntervalMgcSLel, "bumpIntervalMgcSLel");
            this.bumpIntervalMgcSLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcSLel.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcSLel.Name = "bumpIntervalMgcSLel";
            this.bumpIntervalMgcSLel.Tag = "gas.3.Bump Interval";
            this.bumpIntervalMgcSLel.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcSLel, "calIntervalMgcSLel");
            this.calIntervalMgcSLel.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcSLel.Maximum = new decimal(new int[] {
            1300, 0, 0, 0});
            this.calIntervalMgcSLel.Name = "calIntervalMgcSLel";
            this.calIntervalMgcSLel.Tag = "gas.3.Cal Interval";
            this.calIntervalMgcSLel.Value = new decimal(new int[] {
            1300, 0, 0, 0});
            this.highAlarmMgcSO2.DecimalPlaces = 1;
            resources.ApplyResources(this.highAlarmMgcSO2, "highAlarmMgcSO2");
            this.highAlarmMgcSO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.highAlarmMgcSO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.highAlarmMgcSO2.Name = "highAlarmMgcSO2";
            this.highAlarmMgcSO2.Tag = "gas.2.High Alarm";
            this.highAlarmMgcSO2.Value = new decimal(new int[] {
            235, 0, 0, 65536});
            this.lowAlarmMgcSO2.DecimalPlaces = 1;
            resources.ApplyResources(this.lowAlarmMgcSO2, "lowAlarmMgcSO2");
            this.lowAlarmMgcSO2.Increment = new decimal(new int[] {
            5, 0, 0, 65536});
            this.lowAlarmMgcSO2.Maximum = new decimal(new int[] {
            30, 0, 0, 0});
            this.lowAlarmMgcSO2.Name = "lowAlarmMgcSO2";
            this.lowAlarmMgcSO2.Tag = "gas.2.Low Alarm";
            this.lowAlarmMgcSO2.Value = new decimal(new int[] {
            195, 0, 0, 65536});
            resources.ApplyResources(this.bumpIntervalMgcSO2, "bumpIntervalMgcSO2");
            this.bumpIntervalMgcSO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.bumpIntervalMgcSO2.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.bumpIntervalMgcSO2.Name = "bumpIntervalMgcSO2";
            this.bumpIntervalMgcSO2.Tag = "gas.2.Bump Interval";
            this.bumpIntervalMgcSO2.Value = new decimal(new int[] {
            0, 0, 0, 0});
            resources.ApplyResources(this.calIntervalMgcSO2, "calIntervalMgcSO2");
            this.calIntervalMgcSO2.Increment = new decimal(new int[] {
            30, 0, 0, 0});
            this.calIntervalMgcSO2.Maximum = new decimal(new int[] {
            1300, 0, 0, 0});
            this.calIntervalMgcSO2.Name = "calIntervalMgcSO2";
            this.calIntervalMgcSO2.Tag = "gas.2.Cal Interval";
            this.calIntervalMgcSO2.Value = new decimal(new int[] {
            1300, 0, 0, 0});
            resources.ApplyResources(this.autoEventPeriodDays, "autoEventPeriodDays");
            this.autoEventPeriodDays.Maximum = new decimal(new int[] {
            365, 0, 0, 0});
            this.autoEventPeriodDays.Name = "autoEventPeriodDays";
            this.autoEventPeriodDays.Tag = "";
        }
    }
}
