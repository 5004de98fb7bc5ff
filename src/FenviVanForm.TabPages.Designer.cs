using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

namespace FenviVan
{
	public partial class FenviVanForm : Form
	{
        #region Initial Setup

        /// <summary>
        /// Builds title, unit, log, certificate and polling panels; layout and text come from form
        /// resources.
        /// </summary>
        private void InitializeTabPages()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenviVanForm));
            //
            // titlePanel
            //
            this.titlePanel.BackColor = System.Drawing.Color.OldLace;
            this.titlePanel.Controls.Add(this.titlePanel2);
            resources.ApplyResources(this.titlePanel, "titlePanel");
            this.titlePanel.Name = "titlePanel";
            // 
            // titlePanel2
            // 
            resources.ApplyResources(this.titlePanel2, "titlePanel2");
            this.titlePanel2.Controls.Add(this.pictureBox1);
            this.titlePanel2.Controls.Add(this.label33);
            this.titlePanel2.Controls.Add(this.verTextBox);
            this.titlePanel2.Name = "titlePanel2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FenviVan.Properties.Resources.DALRERIX_LOGO;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // verTextBox
            // 
            this.verTextBox.BackColor = System.Drawing.Color.OldLace;
            this.verTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.verTextBox, "verTextBox");
            this.verTextBox.Name = "verTextBox";
            // 
            // aboutButton
            // 
            resources.ApplyResources(this.aboutButton, "aboutButton");
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.UseVisualStyleBackColor = true;
            this.aboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // gasOptionPanel
            // 
            this.gasOptionPanel.Controls.Add(this.conc3);
            this.gasOptionPanel.Controls.Add(this.conc2);
            this.gasOptionPanel.Controls.Add(this.conc1);
            this.gasOptionPanel.Controls.Add(this.conc0);
            this.gasOptionPanel.Controls.Add(this.gas3);
            this.gasOptionPanel.Controls.Add(this.gas2);
            this.gasOptionPanel.Controls.Add(this.gas1);
            this.gasOptionPanel.Controls.Add(this.gas0);
            resources.ApplyResources(this.gasOptionPanel, "gasOptionPanel");
            this.gasOptionPanel.Name = "gasOptionPanel";
            // 
            // gas3
            // 
            this.gas3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gas3.FormattingEnabled = true;
            resources.ApplyResources(this.gas3, "gas3");
            this.gas3.Name = "gas3";
            this.gas3.Tag = "";
            // 
            // gas2
            // 
            this.gas2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gas2.FormattingEnabled = true;
            resources.ApplyResources(this.gas2, "gas2");
            this.gas2.Name = "gas2";
            this.gas2.Tag = "inlet.gas.2.name";
            // 
            // gas1
            // 
            this.gas1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gas1.FormattingEnabled = true;
            resources.ApplyResources(this.gas1, "gas1");
            this.gas1.Name = "gas1";
            this.gas1.Tag = "inlet.gas.1.name";
            // 
            // gas0
            // 
            this.gas0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gas0.FormattingEnabled = true;
            resources.ApplyResources(this.gas0, "gas0");
            this.gas0.Name = "gas0";
            this.gas0.Tag = "inlet.gas.0.name";
            // 
            // gasBottleLot
            // 
            this.gasBottleLot.AcceptsTab = true;
            resources.ApplyResources(this.gasBottleLot, "gasBottleLot");
            this.gasBottleLot.Name = "gasBottleLot";
            this.gasBottleLot.Tag = "inlet.lot";
            // 
            // locationTextBox
            // 
            this.locationTextBox.AcceptsTab = true;
            resources.ApplyResources(this.locationTextBox, "locationTextBox");
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Tag = "location";
            // 
            // versionTextBox
            // 
            this.versionTextBox.AcceptsTab = true;
            this.versionTextBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.versionTextBox, "versionTextBox");
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.ReadOnly = true;
            // 
            // serialTextBox
            // 
            this.serialTextBox.AcceptsTab = true;
            resources.ApplyResources(this.serialTextBox, "serialTextBox");
            this.serialTextBox.Name = "serialTextBox";
            this.serialTextBox.ReadOnly = true;
            this.serialTextBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SerialTextBox_MouseDoubleClick);
            // 
            // gasExpiryDate
            // 
            this.gasExpiryDate.Checked = false;
            resources.ApplyResources(this.gasExpiryDate, "gasExpiryDate");
            this.gasExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.gasExpiryDate.Name = "gasExpiryDate";
            this.gasExpiryDate.Tag = "inlet.expiry";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // tabPageSgc
            // 
            this.tabPageSgc.BackColor = System.Drawing.Color.Azure;
            this.tabPageSgc.Controls.Add(this.groupBox11);
            this.tabPageSgc.Controls.Add(this.sgcOptions);
            this.tabPageSgc.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageSgc, "tabPageSgc");
            this.tabPageSgc.Name = "tabPageSgc";
            // 
            // sgcOptions
            // 
            this.sgcOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sgcOptions.Controls.Add(this.sgcPanelH2s);
            this.sgcOptions.Controls.Add(this.sgcPanelCo);
            this.sgcOptions.Controls.Add(this.hideClock);
            this.sgcOptions.Controls.Add(this.hideBumpLed);
            this.sgcOptions.Controls.Add(this.showSensorReadings);
            this.sgcOptions.Controls.Add(this.display);
            this.sgcOptions.Controls.Add(this.highAlarm);
            this.sgcOptions.Controls.Add(this.lowAlarm);
            this.sgcOptions.Controls.Add(this.selfTestInterval);
            this.sgcOptions.Controls.Add(this.bumpInterval);
            this.sgcOptions.Controls.Add(this.calInterval);
            this.sgcOptions.Controls.Add(this.userId);
            this.sgcOptions.Controls.Add(this.label9);
            this.sgcOptions.Controls.Add(this.label8);
            this.sgcOptions.Controls.Add(this.label7);
            this.sgcOptions.Controls.Add(this.SgcOptionLabel);
            this.sgcOptions.Controls.Add(this.sgcPanelO2);
            resources.ApplyResources(this.sgcOptions, "sgcOptions");
            this.sgcOptions.Name = "sgcOptions";
            // 
            // sgcPanelH2s
            // 
            this.sgcPanelH2s.Controls.Add(this.displayH2s);
            this.sgcPanelH2s.Controls.Add(this.highAlarmH2s);
            this.sgcPanelH2s.Controls.Add(this.lowAlarmH2s);
            this.sgcPanelH2s.Controls.Add(this.selfTestIntervalH2s);
            this.sgcPanelH2s.Controls.Add(this.bumpIntervalH2s);
            this.sgcPanelH2s.Controls.Add(this.calIntervalH2s);
            this.sgcPanelH2s.Controls.Add(this.hideClockH2s);
            this.sgcPanelH2s.Controls.Add(this.hideBumpLedH2s);
            this.sgcPanelH2s.Controls.Add(this.showSensorReadingsH2s);
            this.sgcPanelH2s.Controls.Add(this.userIdH2s);
            resources.ApplyResources(this.sgcPanelH2s, "sgcPanelH2s");
            this.sgcPanelH2s.Name = "sgcPanelH2s";
            // 
            // displayH2s
            // 
            this.displayH2s.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.displayH2s, "displayH2s");
            this.displayH2s.FormattingEnabled = true;
            this.displayH2s.Items.AddRange(new object[] {
            resources.GetString("displayH2s.Items"),
            resources.GetString("displayH2s.Items1"),
            resources.GetString("displayH2s.Items2")});
            this.displayH2s.Name = "displayH2s";
            this.displayH2s.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.displayH2s.SelectedIndexChanged += new System.EventHandler(this.DisplaySgcSelectedIndexChanged);
            this.displayH2s.EnabledChanged += new System.EventHandler(this.displaySgcEnabledChanged);
            // 
            // hideClockH2s
            // 
            resources.ApplyResources(this.hideClockH2s, "hideClockH2s");
            this.hideClockH2s.Name = "hideClockH2s";
            this.hideClockH2s.Tag = "Hide Clock";
            this.hideClockH2s.UseVisualStyleBackColor = true;
            // 
            // hideBumpLedH2s
            // 
            resources.ApplyResources(this.hideBumpLedH2s, "hideBumpLedH2s");
            this.hideBumpLedH2s.Name = "hideBumpLedH2s";
            this.hideBumpLedH2s.Tag = "No Bump Flash";
            this.hideBumpLedH2s.UseVisualStyleBackColor = true;
            // 
            // showSensorReadingsH2s
            // 
            resources.ApplyResources(this.showSensorReadingsH2s, "showSensorReadingsH2s");
            this.showSensorReadingsH2s.Name = "showSensorReadingsH2s";
            this.showSensorReadingsH2s.Tag = "Show Readings";
            this.showSensorReadingsH2s.UseVisualStyleBackColor = true;
            // 
            // userIdH2s
            // 
            resources.ApplyResources(this.userIdH2s, "userIdH2s");
            this.userIdH2s.Name = "userIdH2s";
            this.userIdH2s.Tag = "ID";
            // 
            // sgcPanelCo
            // 
            this.sgcPanelCo.Controls.Add(this.displayCo);
            this.sgcPanelCo.Controls.Add(this.calIntervalCo);
            this.sgcPanelCo.Controls.Add(this.bumpIntervalCo);
            this.sgcPanelCo.Controls.Add(this.selfTestIntervalCo);
            this.sgcPanelCo.Controls.Add(this.highAlarmCo);
            this.sgcPanelCo.Controls.Add(this.lowAlarmCo);
            this.sgcPanelCo.Controls.Add(this.hideClockCo);
            this.sgcPanelCo.Controls.Add(this.hideBumpLedCo);
            this.sgcPanelCo.Controls.Add(this.showSensorReadingsCo);
            this.sgcPanelCo.Controls.Add(this.userIdCo);
            resources.ApplyResources(this.sgcPanelCo, "sgcPanelCo");
            this.sgcPanelCo.Name = "sgcPanelCo";
            // 
            // displayCo
            // 
            this.displayCo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.displayCo, "displayCo");
            this.displayCo.FormattingEnabled = true;
            this.displayCo.Items.AddRange(new object[] {
            resources.GetString("displayCo.Items"),
            resources.GetString("displayCo.Items1"),
            resources.GetString("displayCo.Items2")});
            this.displayCo.Name = "displayCo";
            this.displayCo.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.displayCo.SelectedIndexChanged += new System.EventHandler(this.DisplaySgcSelectedIndexChanged);
            this.displayCo.EnabledChanged += new System.EventHandler(this.displaySgcEnabledChanged);
            // 
            // hideClockCo
            // 
            resources.ApplyResources(this.hideClockCo, "hideClockCo");
            this.hideClockCo.Name = "hideClockCo";
            this.hideClockCo.Tag = "Hide Clock";
            this.hideClockCo.UseVisualStyleBackColor = true;
            // 
            // hideBumpLedCo
            // 
            resources.ApplyResources(this.hideBumpLedCo, "hideBumpLedCo");
            this.hideBumpLedCo.Name = "hideBumpLedCo";
            this.hideBumpLedCo.Tag = "No Bump Flash";
            this.hideBumpLedCo.UseVisualStyleBackColor = true;
            // 
            // showSensorReadingsCo
            // 
            resources.ApplyResources(this.showSensorReadingsCo, "showSensorReadingsCo");
            this.showSensorReadingsCo.Name = "showSensorReadingsCo";
            this.showSensorReadingsCo.Tag = "Show Readings";
            this.showSensorReadingsCo.UseVisualStyleBackColor = true;
            // 
            // userIdCo
            // 
            resources.ApplyResources(this.userIdCo, "userIdCo");
            this.userIdCo.Name = "userIdCo";
            this.userIdCo.Tag = "ID";
            // 
            // showSensorReadings
            // 
            resources.ApplyResources(this.showSensorReadings, "showSensorReadings");
            this.showSensorReadings.Name = "showSensorReadings";
            this.showSensorReadings.UseVisualStyleBackColor = true;
            this.showSensorReadings.CheckedChanged += new System.EventHandler(this.HiddenSgcOption_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // SgcOptionLabel
            // 
            resources.ApplyResources(this.SgcOptionLabel, "SgcOptionLabel");
            this.SgcOptionLabel.Name = "SgcOptionLabel";
            // 
            // sgcPanelO2
            // 
            this.sgcPanelO2.Controls.Add(this.displayO2);
            this.sgcPanelO2.Controls.Add(this.hideClockO2);
            this.sgcPanelO2.Controls.Add(this.hideBumpLedO2);
            this.sgcPanelO2.Controls.Add(this.highAlarmO2);
            this.sgcPanelO2.Controls.Add(this.selfTestIntervalO2);
            this.sgcPanelO2.Controls.Add(this.lowAlarmO2);
            this.sgcPanelO2.Controls.Add(this.bumpIntervalO2);
            this.sgcPanelO2.Controls.Add(this.calIntervalO2);
            this.sgcPanelO2.Controls.Add(this.showSensorReadingsO2);
            this.sgcPanelO2.Controls.Add(this.userIdO2);
            resources.ApplyResources(this.sgcPanelO2, "sgcPanelO2");
            this.sgcPanelO2.Name = "sgcPanelO2";
            // 
            // displayO2
            // 
            this.displayO2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.displayO2, "displayO2");
            this.displayO2.FormattingEnabled = true;
            this.displayO2.Items.AddRange(new object[] {
            resources.GetString("displayO2.Items"),
            resources.GetString("displayO2.Items1"),
            resources.GetString("displayO2.Items2")});
            this.displayO2.Name = "displayO2";
            this.displayO2.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.displayO2.SelectedIndexChanged += new System.EventHandler(this.DisplaySgcSelectedIndexChanged);
            this.displayO2.EnabledChanged += new System.EventHandler(this.displaySgcEnabledChanged);
            // 
            // hideClockO2
            // 
            resources.ApplyResources(this.hideClockO2, "hideClockO2");
            this.hideClockO2.Name = "hideClockO2";
            this.hideClockO2.Tag = "Hide Clock";
            this.hideClockO2.UseVisualStyleBackColor = true;
            // 
            // hideBumpLedO2
            // 
            resources.ApplyResources(this.hideBumpLedO2, "hideBumpLedO2");
            this.hideBumpLedO2.Name = "hideBumpLedO2";
            this.hideBumpLedO2.Tag = "No Bump Flash";
            this.hideBumpLedO2.UseVisualStyleBackColor = true;
            // 
            // showSensorReadingsO2
            // 
            resources.ApplyResources(this.showSensorReadingsO2, "showSensorReadingsO2");
            this.showSensorReadingsO2.Name = "showSensorReadingsO2";
            this.showSensorReadingsO2.Tag = "Show Readings";
            this.showSensorReadingsO2.UseVisualStyleBackColor = true;
            // 
            // userIdO2
            // 
            resources.ApplyResources(this.userIdO2, "userIdO2");
            this.userIdO2.Name = "userIdO2";
            this.userIdO2.Tag = "ID";
            // 
            // tabPageMgc
            // 
            resources.ApplyResources(this.tabPageMgc, "tabPageMgc");
            this.tabPageMgc.BackColor = System.Drawing.Color.Azure;
            this.tabPageMgc.Controls.Add(this.panel3);
            this.tabPageMgc.Name = "tabPageMgc";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.mshaModeMgcUnit);
            this.panel3.Controls.Add(this.mshaModeMgc);
            this.panel3.Controls.Add(this.actLedMgcLabel);
            this.panel3.Controls.Add(this.actLedMgcUnit);
            this.panel3.Controls.Add(this.actLedMgc);
            this.panel3.Controls.Add(this.groupBox12);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.lelByVolMgcUnit);
            this.panel3.Controls.Add(this.latchMgcUnit);
            this.panel3.Controls.Add(this.offLockMgcUnit);
            this.panel3.Controls.Add(this.autoZeroMgcUnit);
            this.panel3.Controls.Add(this.dockLockMgcUnit);
            this.panel3.Controls.Add(this.maintNoticeMgcUnit);
            this.panel3.Controls.Add(this.selfTestLockMgcUnit);
            this.panel3.Controls.Add(this.twaMethodMgcUnit);
            this.panel3.Controls.Add(this.safeMgcUnit);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.languageMgcUnit);
            this.panel3.Controls.Add(this.twaMethodMgcH2s);
            this.panel3.Controls.Add(this.twaIntervalMgcUnit);
            this.panel3.Controls.Add(this.lelVolFactorMgcUnit);
            this.panel3.Controls.Add(this.stelIntervalMgcUnit);
            this.panel3.Controls.Add(this.userIdMgcBot);
            this.panel3.Controls.Add(this.userIdMgcTop);
            this.panel3.Controls.Add(this.lelByVolMgc);
            this.panel3.Controls.Add(this.latchMgc);
            this.panel3.Controls.Add(this.userIdMgcUnit);
            this.panel3.Controls.Add(this.offLockMgc);
            this.panel3.Controls.Add(this.autoZeroMgc);
            this.panel3.Controls.Add(this.dockLockMgc);
            this.panel3.Controls.Add(this.maintNoticeMgc);
            this.panel3.Controls.Add(this.selfTestLockMgc);
            this.panel3.Controls.Add(this.lelVolFactorMgc);
            this.panel3.Controls.Add(this.safeMgc);
            this.panel3.Controls.Add(this.stelIntervalMgc);
            this.panel3.Controls.Add(this.twaIntervalMgc);
            this.panel3.Controls.Add(this.twaMethodMgc);
            this.panel3.Controls.Add(this.languageMgc);
            this.panel3.Controls.Add(this.userIdMgc);
            this.panel3.Controls.Add(this.stelAlarmMgc);
            this.panel3.Controls.Add(this.highAlarmMgc);
            this.panel3.Controls.Add(this.twaAlarmMgc);
            this.panel3.Controls.Add(this.lowAlarmMgc);
            this.panel3.Controls.Add(this.bumpIntervalMgc);
            this.panel3.Controls.Add(this.calIntervalMgc);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Name = "panel3";
            // 
            // mshaModeMgcUnit
            // 
            resources.ApplyResources(this.mshaModeMgcUnit, "mshaModeMgcUnit");
            this.mshaModeMgcUnit.Name = "mshaModeMgcUnit";
            this.mshaModeMgcUnit.Tag = "MSHA Mode";
            this.mshaModeMgcUnit.UseVisualStyleBackColor = true;
            // 
            // mshaModeMgc
            // 
            resources.ApplyResources(this.mshaModeMgc, "mshaModeMgc");
            this.mshaModeMgc.Name = "mshaModeMgc";
            this.toolTip.SetToolTip(this.mshaModeMgc, resources.GetString("mshaModeMgc.ToolTip"));
            this.mshaModeMgc.UseVisualStyleBackColor = true;
            this.mshaModeMgc.CheckedChanged += new System.EventHandler(this.MgcOptionCheckedChanged);
            // 
            // actLedMgcLabel
            // 
            resources.ApplyResources(this.actLedMgcLabel, "actLedMgcLabel");
            this.actLedMgcLabel.Name = "actLedMgcLabel";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.stelAlarmMgcH2s);
            this.panel4.Controls.Add(this.twaAlarmMgcH2s);
            this.panel4.Controls.Add(this.highAlarmMgcH2s);
            this.panel4.Controls.Add(this.lowAlarmMgcH2s);
            this.panel4.Controls.Add(this.bumpIntervalMgcH2s);
            this.panel4.Controls.Add(this.calIntervalMgcH2s);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.calIntervalMgcCo);
            this.panel5.Controls.Add(this.bumpIntervalMgcCo);
            this.panel5.Controls.Add(this.stelAlarmMgcCo);
            this.panel5.Controls.Add(this.highAlarmMgcCo);
            this.panel5.Controls.Add(this.twaAlarmMgcCo);
            this.panel5.Controls.Add(this.lowAlarmMgcCo);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // lelByVolMgcUnit
            // 
            resources.ApplyResources(this.lelByVolMgcUnit, "lelByVolMgcUnit");
            this.lelByVolMgcUnit.Name = "lelByVolMgcUnit";
            this.lelByVolMgcUnit.Tag = "LEL By Vol";
            this.lelByVolMgcUnit.UseVisualStyleBackColor = true;
            // 
            // latchMgcUnit
            // 
            resources.ApplyResources(this.latchMgcUnit, "latchMgcUnit");
            this.latchMgcUnit.Name = "latchMgcUnit";
            this.latchMgcUnit.Tag = "Latching";
            this.latchMgcUnit.UseVisualStyleBackColor = true;
            // 
            // offLockMgcUnit
            // 
            resources.ApplyResources(this.offLockMgcUnit, "offLockMgcUnit");
            this.offLockMgcUnit.Name = "offLockMgcUnit";
            this.offLockMgcUnit.Tag = "Off Lock";
            this.offLockMgcUnit.UseVisualStyleBackColor = true;
            // 
            // autoZeroMgcUnit
            // 
            resources.ApplyResources(this.autoZeroMgcUnit, "autoZeroMgcUnit");
            this.autoZeroMgcUnit.Checked = true;
            this.autoZeroMgcUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoZeroMgcUnit.Name = "autoZeroMgcUnit";
            this.autoZeroMgcUnit.Tag = "Autozero";
            this.autoZeroMgcUnit.UseVisualStyleBackColor = true;
            // 
            // dockLockMgcUnit
            // 
            resources.ApplyResources(this.dockLockMgcUnit, "dockLockMgcUnit");
            this.dockLockMgcUnit.Name = "dockLockMgcUnit";
            this.dockLockMgcUnit.Tag = "Dock Lock";
            this.dockLockMgcUnit.UseVisualStyleBackColor = true;
            // 
            // maintNoticeMgcUnit
            // 
            resources.ApplyResources(this.maintNoticeMgcUnit, "maintNoticeMgcUnit");
            this.maintNoticeMgcUnit.Name = "maintNoticeMgcUnit";
            this.maintNoticeMgcUnit.Tag = "Maintenance";
            this.maintNoticeMgcUnit.UseVisualStyleBackColor = true;
            // 
            // selfTestLockMgcUnit
            // 
            resources.ApplyResources(this.selfTestLockMgcUnit, "selfTestLockMgcUnit");
            this.selfTestLockMgcUnit.Name = "selfTestLockMgcUnit";
            this.selfTestLockMgcUnit.Tag = "Self-Test Lock";
            this.selfTestLockMgcUnit.UseVisualStyleBackColor = true;
            // 
            // twaMethodMgcUnit
            // 
            resources.ApplyResources(this.twaMethodMgcUnit, "twaMethodMgcUnit");
            this.twaMethodMgcUnit.Name = "twaMethodMgcUnit";
            this.twaMethodMgcUnit.Tag = "TWA ACGIH";
            this.twaMethodMgcUnit.UseVisualStyleBackColor = true;
            // 
            // safeMgcUnit
            // 
            resources.ApplyResources(this.safeMgcUnit, "safeMgcUnit");
            this.safeMgcUnit.Name = "safeMgcUnit";
            this.safeMgcUnit.Tag = "Safe";
            this.safeMgcUnit.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // languageMgcUnit
            // 
            this.languageMgcUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.languageMgcUnit, "languageMgcUnit");
            this.languageMgcUnit.FormattingEnabled = true;
            this.languageMgcUnit.Name = "languageMgcUnit";
            this.languageMgcUnit.Tag = "Language";
            // 
            // twaMethodMgcH2s
            // 
            this.twaMethodMgcH2s.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.twaMethodMgcH2s, "twaMethodMgcH2s");
            this.twaMethodMgcH2s.FormattingEnabled = true;
            this.twaMethodMgcH2s.Items.AddRange(new object[] {
            resources.GetString("twaMethodMgcH2s.Items"),
            resources.GetString("twaMethodMgcH2s.Items1")});
            this.twaMethodMgcH2s.Name = "twaMethodMgcH2s";
            this.twaMethodMgcH2s.Tag = "";
            // 
            // userIdMgcBot
            // 
            resources.ApplyResources(this.userIdMgcBot, "userIdMgcBot");
            this.userIdMgcBot.Name = "userIdMgcBot";
            this.userIdMgcBot.Tag = "Msg Bot";
            // 
            // userIdMgcTop
            // 
            resources.ApplyResources(this.userIdMgcTop, "userIdMgcTop");
            this.userIdMgcTop.Name = "userIdMgcTop";
            this.userIdMgcTop.Tag = "Msg Top";
            // 
            // userIdMgcUnit
            // 
            resources.ApplyResources(this.userIdMgcUnit, "userIdMgcUnit");
            this.userIdMgcUnit.Name = "userIdMgcUnit";
            this.userIdMgcUnit.TextChanged += new System.EventHandler(this.MgcUserIdTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.highAlarmMgcLel);
            this.panel7.Controls.Add(this.lowAlarmMgcLel);
            this.panel7.Controls.Add(this.bumpIntervalMgcLel);
            this.panel7.Controls.Add(this.calIntervalMgcLel);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.highAlarmMgcO2);
            this.panel6.Controls.Add(this.lowAlarmMgcO2);
            this.panel6.Controls.Add(this.bumpIntervalMgcO2);
            this.panel6.Controls.Add(this.calIntervalMgcO2);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // tabPageMgcPump
            // 
            resources.ApplyResources(this.tabPageMgcPump, "tabPageMgcPump");
            this.tabPageMgcPump.BackColor = System.Drawing.Color.Azure;
            this.tabPageMgcPump.Controls.Add(this.panel8);
            this.tabPageMgcPump.Name = "tabPageMgcPump";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.actLedMgcPumpLabel);
            this.panel8.Controls.Add(this.actLedMgcPumpUnit);
            this.panel8.Controls.Add(this.actLedMgcPump);
            this.panel8.Controls.Add(this.groupBox13);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Controls.Add(this.groupBox4);
            this.panel8.Controls.Add(this.pumpTestMgcPumpUnit);
            this.panel8.Controls.Add(this.lelByVolMgcPumpUnit);
            this.panel8.Controls.Add(this.latchMgcPumpUnit);
            this.panel8.Controls.Add(this.autoZeroMgcPumpUnit);
            this.panel8.Controls.Add(this.dockLockMgcPumpUnit);
            this.panel8.Controls.Add(this.maintNoticeMgcPumpUnit);
            this.panel8.Controls.Add(this.selfTestLockMgcPumpUnit);
            this.panel8.Controls.Add(this.twaMethodMgcPumpUnit);
            this.panel8.Controls.Add(this.safeMgcPumpUnit);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.label16);
            this.panel8.Controls.Add(this.languageMgcPumpUnit);
            this.panel8.Controls.Add(this.twaMethodMgcPumpH2s);
            this.panel8.Controls.Add(this.twaIntervalMgcPumpUnit);
            this.panel8.Controls.Add(this.lelVolFactorMgcPumpUnit);
            this.panel8.Controls.Add(this.stelIntervalMgcPumpUnit);
            this.panel8.Controls.Add(this.userIdMgcPumpBot);
            this.panel8.Controls.Add(this.userIdMgcPumpTop);
            this.panel8.Controls.Add(this.pumpTestMgcPump);
            this.panel8.Controls.Add(this.lelByVolMgcPump);
            this.panel8.Controls.Add(this.latchMgcPump);
            this.panel8.Controls.Add(this.userIdMgcPumpUnit);
            this.panel8.Controls.Add(this.autoZeroMgcPump);
            this.panel8.Controls.Add(this.dockLockMgcPump);
            this.panel8.Controls.Add(this.maintNoticeMgcPump);
            this.panel8.Controls.Add(this.selfTestLockMgcPump);
            this.panel8.Controls.Add(this.lelVolFactorMgcPump);
            this.panel8.Controls.Add(this.safeMgcPump);
            this.panel8.Controls.Add(this.stelIntervalMgcPump);
            this.panel8.Controls.Add(this.twaIntervalMgcPump);
            this.panel8.Controls.Add(this.twaMethodMgcPump);
            this.panel8.Controls.Add(this.languageMgcPump);
            this.panel8.Controls.Add(this.userIdMgcPump);
            this.panel8.Controls.Add(this.stelAlarmMgcPump);
            this.panel8.Controls.Add(this.highAlarmMgcPump);
            this.panel8.Controls.Add(this.twaAlarmMgcPump);
            this.panel8.Controls.Add(this.lowAlarmMgcPump);
            this.panel8.Controls.Add(this.bumpIntervalMgcPump);
            this.panel8.Controls.Add(this.calIntervalMgcPump);
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Controls.Add(this.label19);
            this.panel8.Controls.Add(this.label20);
            this.panel8.Controls.Add(this.label21);
            this.panel8.Controls.Add(this.panel11);
            this.panel8.Controls.Add(this.panel12);
            this.panel8.Name = "panel8";
            // 
            // actLedMgcPumpLabel
            // 
            resources.ApplyResources(this.actLedMgcPumpLabel, "actLedMgcPumpLabel");
            this.actLedMgcPumpLabel.Name = "actLedMgcPumpLabel";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.stelAlarmMgcPumpH2s);
            this.panel9.Controls.Add(this.twaAlarmMgcPumpH2s);
            this.panel9.Controls.Add(this.highAlarmMgcPumpH2s);
            this.panel9.Controls.Add(this.lowAlarmMgcPumpH2s);
            this.panel9.Controls.Add(this.bumpIntervalMgcPumpH2s);
            this.panel9.Controls.Add(this.calIntervalMgcPumpH2s);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.calIntervalMgcPumpCo);
            this.panel10.Controls.Add(this.bumpIntervalMgcPumpCo);
            this.panel10.Controls.Add(this.stelAlarmMgcPumpCo);
            this.panel10.Controls.Add(this.highAlarmMgcPumpCo);
            this.panel10.Controls.Add(this.twaAlarmMgcPumpCo);
            this.panel10.Controls.Add(this.lowAlarmMgcPumpCo);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // pumpTestMgcPumpUnit
            // 
            resources.ApplyResources(this.pumpTestMgcPumpUnit, "pumpTestMgcPumpUnit");
            this.pumpTestMgcPumpUnit.Name = "pumpTestMgcPumpUnit";
            this.pumpTestMgcPumpUnit.Tag = "Pump Test";
            this.pumpTestMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // lelByVolMgcPumpUnit
            // 
            resources.ApplyResources(this.lelByVolMgcPumpUnit, "lelByVolMgcPumpUnit");
            this.lelByVolMgcPumpUnit.Name = "lelByVolMgcPumpUnit";
            this.lelByVolMgcPumpUnit.Tag = "LEL By Vol";
            this.lelByVolMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // latchMgcPumpUnit
            // 
            resources.ApplyResources(this.latchMgcPumpUnit, "latchMgcPumpUnit");
            this.latchMgcPumpUnit.Name = "latchMgcPumpUnit";
            this.latchMgcPumpUnit.Tag = "Latching";
            this.latchMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // autoZeroMgcPumpUnit
            // 
            resources.ApplyResources(this.autoZeroMgcPumpUnit, "autoZeroMgcPumpUnit");
            this.autoZeroMgcPumpUnit.Checked = true;
            this.autoZeroMgcPumpUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoZeroMgcPumpUnit.Name = "autoZeroMgcPumpUnit";
            this.autoZeroMgcPumpUnit.Tag = "Autozero";
            this.autoZeroMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // dockLockMgcPumpUnit
            // 
            resources.ApplyResources(this.dockLockMgcPumpUnit, "dockLockMgcPumpUnit");
            this.dockLockMgcPumpUnit.Name = "dockLockMgcPumpUnit";
            this.dockLockMgcPumpUnit.Tag = "Dock Lock";
            this.dockLockMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // maintNoticeMgcPumpUnit
            // 
            resources.ApplyResources(this.maintNoticeMgcPumpUnit, "maintNoticeMgcPumpUnit");
            this.maintNoticeMgcPumpUnit.Name = "maintNoticeMgcPumpUnit";
            this.maintNoticeMgcPumpUnit.Tag = "Maintenance";
            this.maintNoticeMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // selfTestLockMgcPumpUnit
            // 
            resources.ApplyResources(this.selfTestLockMgcPumpUnit, "selfTestLockMgcPumpUnit");
            this.selfTestLockMgcPumpUnit.Name = "selfTestLockMgcPumpUnit";
            this.selfTestLockMgcPumpUnit.Tag = "Self-Test Lock";
            this.selfTestLockMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // twaMethodMgcPumpUnit
            // 
            resources.ApplyResources(this.twaMethodMgcPumpUnit, "twaMethodMgcPumpUnit");
            this.twaMethodMgcPumpUnit.Name = "twaMethodMgcPumpUnit";
            this.twaMethodMgcPumpUnit.Tag = "TWA ACGIH";
            this.twaMethodMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // safeMgcPumpUnit
            // 
            resources.ApplyResources(this.safeMgcPumpUnit, "safeMgcPumpUnit");
            this.safeMgcPumpUnit.Name = "safeMgcPumpUnit";
            this.safeMgcPumpUnit.Tag = "Safe";
            this.safeMgcPumpUnit.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // languageMgcPumpUnit
            // 
            this.languageMgcPumpUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.languageMgcPumpUnit, "languageMgcPumpUnit");
            this.languageMgcPumpUnit.FormattingEnabled = true;
            this.languageMgcPumpUnit.Name = "languageMgcPumpUnit";
            this.languageMgcPumpUnit.Tag = "Language";
            // 
            // twaMethodMgcPumpH2s
            // 
            this.twaMethodMgcPumpH2s.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.twaMethodMgcPumpH2s, "twaMethodMgcPumpH2s");
            this.twaMethodMgcPumpH2s.FormattingEnabled = true;
            this.twaMethodMgcPumpH2s.Items.AddRange(new object[] {
            resources.GetString("twaMethodMgcPumpH2s.Items"),
            resources.GetString("twaMethodMgcPumpH2s.Items1")});
            this.twaMethodMgcPumpH2s.Name = "twaMethodMgcPumpH2s";
            this.twaMethodMgcPumpH2s.Tag = "";
            // 
            // userIdMgcPumpBot
            // 
            resources.ApplyResources(this.userIdMgcPumpBot, "userIdMgcPumpBot");
            this.userIdMgcPumpBot.Name = "userIdMgcPumpBot";
            this.userIdMgcPumpBot.Tag = "Msg Bot";
            // 
            // userIdMgcPumpTop
            // 
            resources.ApplyResources(this.userIdMgcPumpTop, "userIdMgcPumpTop");
            this.userIdMgcPumpTop.Name = "userIdMgcPumpTop";
            this.userIdMgcPumpTop.Tag = "Msg Top";
            // 
            // userIdMgcPumpUnit
            // 
            resources.ApplyResources(this.userIdMgcPumpUnit, "userIdMgcPumpUnit");
            this.userIdMgcPumpUnit.Name = "userIdMgcPumpUnit";
            this.userIdMgcPumpUnit.TextChanged += new System.EventHandler(this.MgcUserIdTextChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.highAlarmMgcPumpLel);
            this.panel11.Controls.Add(this.lowAlarmMgcPumpLel);
            this.panel11.Controls.Add(this.bumpIntervalMgcPumpLel);
            this.panel11.Controls.Add(this.calIntervalMgcPumpLel);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.highAlarmMgcPumpO2);
            this.panel12.Controls.Add(this.lowAlarmMgcPumpO2);
            this.panel12.Controls.Add(this.bumpIntervalMgcPumpO2);
            this.panel12.Controls.Add(this.calIntervalMgcPumpO2);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // tabPageMgcS
            // 
            resources.ApplyResources(this.tabPageMgcS, "tabPageMgcS");
            this.tabPageMgcS.BackColor = System.Drawing.Color.Azure;
            this.tabPageMgcS.Controls.Add(this.panel13);
            this.tabPageMgcS.Name = "tabPageMgcS";
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.offLockMgcSUnit);
            this.panel13.Controls.Add(this.offLockMgcS);
            this.panel13.Controls.Add(this.actLedMgcSLabel);
            this.panel13.Controls.Add(this.actLedMgcSUnit);
            this.panel13.Controls.Add(this.actLedMgcS);
            this.panel13.Controls.Add(this.groupBox17);
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Controls.Add(this.groupBox18);
            this.panel13.Controls.Add(this.lelByVolMgcSUnit);
            this.panel13.Controls.Add(this.latchMgcSUnit);
            this.panel13.Controls.Add(this.lifeDisplayMgcSUnit);
            this.panel13.Controls.Add(this.autoZeroMgcSUnit);
            this.panel13.Controls.Add(this.dockLockMgcSUnit);
            this.panel13.Controls.Add(this.maintNoticeMgcSUnit);
            this.panel13.Controls.Add(this.selfTestLockMgcSUnit);
            this.panel13.Controls.Add(this.twaMethodMgcSUnit);
            this.panel13.Controls.Add(this.safeMgcSUnit);
            this.panel13.Controls.Add(this.label57);
            this.panel13.Controls.Add(this.label58);
            this.panel13.Controls.Add(this.label59);
            this.panel13.Controls.Add(this.languageMgcSUnit);
            this.panel13.Controls.Add(this.twaMethodMgcSH2s);
            this.panel13.Controls.Add(this.twaIntervalMgcSUnit);
            this.panel13.Controls.Add(this.lelVolFactorMgcSUnit);
            this.panel13.Controls.Add(this.stelIntervalMgcSUnit);
            this.panel13.Controls.Add(this.userIdMgcSBot);
            this.panel13.Controls.Add(this.userIdMgcSTop);
            this.panel13.Controls.Add(this.lelByVolMgcS);
            this.panel13.Controls.Add(this.latchMgcS);
            this.panel13.Controls.Add(this.userIdMgcSUnit);
            this.panel13.Controls.Add(this.lifeDisplayMgcS);
            this.panel13.Controls.Add(this.autoZeroMgcS);
            this.panel13.Controls.Add(this.dockLockMgcS);
            this.panel13.Controls.Add(this.maintNoticeMgcS);
            this.panel13.Controls.Add(this.selfTestLockMgcS);
            this.panel13.Controls.Add(this.lelVolFactorMgcS);
            this.panel13.Controls.Add(this.safeMgcS);
            this.panel13.Controls.Add(this.stelIntervalMgcS);
            this.panel13.Controls.Add(this.twaIntervalMgcS);
            this.panel13.Controls.Add(this.twaMethodMgcS);
            this.panel13.Controls.Add(this.languageMgcS);
            this.panel13.Controls.Add(this.userIdMgcS);
            this.panel13.Controls.Add(this.stelAlarmMgcS);
            this.panel13.Controls.Add(this.highAlarmMgcS);
            this.panel13.Controls.Add(this.twaAlarmMgcS);
            this.panel13.Controls.Add(this.lowAlarmMgcS);
            this.panel13.Controls.Add(this.bumpIntervalMgcS);
            this.panel13.Controls.Add(this.calIntervalMgcS);
            this.panel13.Controls.Add(this.label62);
            this.panel13.Controls.Add(this.label63);
            this.panel13.Controls.Add(this.label64);
            this.panel13.Controls.Add(this.label65);
            this.panel13.Controls.Add(this.label66);
            this.panel13.Controls.Add(this.panel16);
            this.panel13.Controls.Add(this.panel17);
            this.panel13.Name = "panel13";
            // 
            // offLockMgcSUnit
            // 
            resources.ApplyResources(this.offLockMgcSUnit, "offLockMgcSUnit");
            this.offLockMgcSUnit.Name = "offLockMgcSUnit";
            this.offLockMgcSUnit.Tag = "Off Lock";
            this.offLockMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // offLockMgcS
            // 
            resources.ApplyResources(this.offLockMgcS, "offLockMgcS");
            this.offLockMgcS.Name = "offLockMgcS";
            this.toolTip.SetToolTip(this.offLockMgcS, resources.GetString("offLockMgcS.ToolTip"));
            this.offLockMgcS.UseVisualStyleBackColor = true;
            this.offLockMgcS.CheckedChanged += new System.EventHandler(this.MgcOptionCheckedChanged);
            // 
            // actLedMgcSLabel
            // 
            resources.ApplyResources(this.actLedMgcSLabel, "actLedMgcSLabel");
            this.actLedMgcSLabel.Name = "actLedMgcSLabel";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.stelAlarmMgcSH2s);
            this.panel14.Controls.Add(this.twaAlarmMgcSH2s);
            this.panel14.Controls.Add(this.highAlarmMgcSH2s);
            this.panel14.Controls.Add(this.lowAlarmMgcSH2s);
            this.panel14.Controls.Add(this.bumpIntervalMgcSH2s);
            this.panel14.Controls.Add(this.calIntervalMgcSH2s);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.calIntervalMgcSCo);
            this.panel15.Controls.Add(this.bumpIntervalMgcSCo);
            this.panel15.Controls.Add(this.stelAlarmMgcSCo);
            this.panel15.Controls.Add(this.highAlarmMgcSCo);
            this.panel15.Controls.Add(this.twaAlarmMgcSCo);
            this.panel15.Controls.Add(this.lowAlarmMgcSCo);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // lelByVolMgcSUnit
            // 
            resources.ApplyResources(this.lelByVolMgcSUnit, "lelByVolMgcSUnit");
            this.lelByVolMgcSUnit.Name = "lelByVolMgcSUnit";
            this.lelByVolMgcSUnit.Tag = "LEL By Vol";
            this.lelByVolMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // latchMgcSUnit
            // 
            resources.ApplyResources(this.latchMgcSUnit, "latchMgcSUnit");
            this.latchMgcSUnit.Name = "latchMgcSUnit";
            this.latchMgcSUnit.Tag = "Latching";
            this.latchMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // lifeDisplayMgcSUnit
            // 
            resources.ApplyResources(this.lifeDisplayMgcSUnit, "lifeDisplayMgcSUnit");
            this.lifeDisplayMgcSUnit.Name = "lifeDisplayMgcSUnit";
            this.lifeDisplayMgcSUnit.Tag = "Life Display";
            this.lifeDisplayMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // autoZeroMgcSUnit
            // 
            resources.ApplyResources(this.autoZeroMgcSUnit, "autoZeroMgcSUnit");
            this.autoZeroMgcSUnit.Checked = true;
            this.autoZeroMgcSUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoZeroMgcSUnit.Name = "autoZeroMgcSUnit";
            this.autoZeroMgcSUnit.Tag = "Autozero";
            this.autoZeroMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // dockLockMgcSUnit
            // 
            resources.ApplyResources(this.dockLockMgcSUnit, "dockLockMgcSUnit");
            this.dockLockMgcSUnit.Name = "dockLockMgcSUnit";
            this.dockLockMgcSUnit.Tag = "Dock Lock";
            this.dockLockMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // maintNoticeMgcSUnit
            // 
            resources.ApplyResources(this.maintNoticeMgcSUnit, "maintNoticeMgcSUnit");
            this.maintNoticeMgcSUnit.Name = "maintNoticeMgcSUnit";
            this.maintNoticeMgcSUnit.Tag = "Maintenance";
            this.maintNoticeMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // selfTestLockMgcSUnit
            // 
            resources.ApplyResources(this.selfTestLockMgcSUnit, "selfTestLockMgcSUnit");
            this.selfTestLockMgcSUnit.Name = "selfTestLockMgcSUnit";
            this.selfTestLockMgcSUnit.Tag = "Self-Test Lock";
            this.selfTestLockMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // twaMethodMgcSUnit
            // 
            resources.ApplyResources(this.twaMethodMgcSUnit, "twaMethodMgcSUnit");
            this.twaMethodMgcSUnit.Name = "twaMethodMgcSUnit";
            this.twaMethodMgcSUnit.Tag = "TWA ACGIH";
            this.twaMethodMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // safeMgcSUnit
            // 
            resources.ApplyResources(this.safeMgcSUnit, "safeMgcSUnit");
            this.safeMgcSUnit.Name = "safeMgcSUnit";
            this.safeMgcSUnit.Tag = "Safe";
            this.safeMgcSUnit.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // languageMgcSUnit
            // 
            this.languageMgcSUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.languageMgcSUnit, "languageMgcSUnit");
            this.languageMgcSUnit.FormattingEnabled = true;
            this.languageMgcSUnit.Name = "languageMgcSUnit";
            this.languageMgcSUnit.Tag = "Language";
            // 
            // twaMethodMgcSH2s
            // 
            this.twaMethodMgcSH2s.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.twaMethodMgcSH2s, "twaMethodMgcSH2s");
            this.twaMethodMgcSH2s.FormattingEnabled = true;
            this.twaMethodMgcSH2s.Items.AddRange(new object[] {
            resources.GetString("twaMethodMgcSH2s.Items"),
            resources.GetString("twaMethodMgcSH2s.Items1")});
            this.twaMethodMgcSH2s.Name = "twaMethodMgcSH2s";
            this.twaMethodMgcSH2s.Tag = "";
            // 
            // userIdMgcSBot
            // 
            resources.ApplyResources(this.userIdMgcSBot, "userIdMgcSBot");
            this.userIdMgcSBot.Name = "userIdMgcSBot";
            this.userIdMgcSBot.Tag = "Msg Bot";
            // 
            // userIdMgcSTop
            // 
            resources.ApplyResources(this.userIdMgcSTop, "userIdMgcSTop");
            this.userIdMgcSTop.Name = "userIdMgcSTop";
            this.userIdMgcSTop.Tag = "Msg Top";
            // 
            // userIdMgcSUnit
            // 
            resources.ApplyResources(this.userIdMgcSUnit, "userIdMgcSUnit");
            this.userIdMgcSUnit.Name = "userIdMgcSUnit";
            this.userIdMgcSUnit.TextChanged += new System.EventHandler(this.MgcUserIdTextChanged);
            // 
            // lifeDisplayMgcS
            // 
            resources.ApplyResources(this.lifeDisplayMgcS, "lifeDisplayMgcS");
            this.lifeDisplayMgcS.Name = "lifeDisplayMgcS";
            this.toolTip.SetToolTip(this.lifeDisplayMgcS, resources.GetString("lifeDisplayMgcS.ToolTip"));
            this.lifeDisplayMgcS.UseVisualStyleBackColor = true;
            this.lifeDisplayMgcS.CheckedChanged += new System.EventHandler(this.MgcOptionCheckedChanged);
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.highAlarmMgcSLel);
            this.panel16.Controls.Add(this.lowAlarmMgcSLel);
            this.panel16.Controls.Add(this.bumpIntervalMgcSLel);
            this.panel16.Controls.Add(this.calIntervalMgcSLel);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.highAlarmMgcSO2);
            this.panel17.Controls.Add(this.lowAlarmMgcSO2);
            this.panel17.Controls.Add(this.bumpIntervalMgcSO2);
            this.panel17.Controls.Add(this.calIntervalMgcSO2);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // tabPageLogs
            // 
            this.tabPageLogs.ContextMenuStrip = this.contextMenuLogs;
            this.tabPageLogs.Controls.Add(this.label55);
            this.tabPageLogs.Controls.Add(this.label54);
            this.tabPageLogs.Controls.Add(this.buttonPurgeLogs);
            this.tabPageLogs.Controls.Add(this.purgeDays);
            this.tabPageLogs.Controls.Add(this.logSelectAll);
            this.tabPageLogs.Controls.Add(this.listViewFiles);
            resources.ApplyResources(this.tabPageLogs, "tabPageLogs");
            this.tabPageLogs.Name = "tabPageLogs";
            this.tabPageLogs.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // buttonPurgeLogs
            // 
            resources.ApplyResources(this.buttonPurgeLogs, "buttonPurgeLogs");
            this.buttonPurgeLogs.Name = "buttonPurgeLogs";
            this.toolTip.SetToolTip(this.buttonPurgeLogs, resources.GetString("buttonPurgeLogs.ToolTip"));
            this.buttonPurgeLogs.UseVisualStyleBackColor = true;
            this.buttonPurgeLogs.Click += new System.EventHandler(this.buttonPurgeLogs_Click);
            // 
            // purgeDays
            // 
            resources.ApplyResources(this.purgeDays, "purgeDays");
            this.purgeDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.purgeDays.Name = "purgeDays";
            this.toolTip.SetToolTip(this.purgeDays, resources.GetString("purgeDays.ToolTip"));
            this.purgeDays.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // listViewFiles
            // 
            resources.ApplyResources(this.listViewFiles, "listViewFiles");
            this.listViewFiles.CheckBoxes = true;
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewFiles.ContextMenuStrip = this.contextMenuLogs;
            this.listViewFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFiles.HideSelection = false;
            this.listViewFiles.Name = "listViewFiles";
            this.toolTip.SetToolTip(this.listViewFiles, resources.GetString("listViewFiles.ToolTip"));
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListViewFilesItemChecked);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // tabAutoReport
            // 
            this.tabAutoReport.Controls.Add(this.webBrowser1);
            resources.ApplyResources(this.tabAutoReport, "tabAutoReport");
            this.tabAutoReport.Name = "tabAutoReport";
            this.tabAutoReport.UseVisualStyleBackColor = true;
            this.tabAutoReport.UseWaitCursor = true;
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // tabCalCert
            // 
            resources.ApplyResources(this.tabCalCert, "tabCalCert");
            this.tabCalCert.Controls.Add(this.calCertComboBox);
            this.tabCalCert.Controls.Add(this.calCertPreparedByLabel);
            this.tabCalCert.Controls.Add(this.calCertPreparedBy);
            this.tabCalCert.Controls.Add(this.calCertWebBrowser);
            this.tabCalCert.Controls.Add(this.calCertPrint);
            this.tabCalCert.Controls.Add(this.calCertPrintPreview);
            this.tabCalCert.Name = "tabCalCert";
            this.tabCalCert.UseVisualStyleBackColor = true;
            this.tabCalCert.Enter += new System.EventHandler(this.tabCalCert_Enter);
            // 
            // calCertWebBrowser
            // 
            resources.ApplyResources(this.calCertWebBrowser, "calCertWebBrowser");
            this.calCertWebBrowser.Name = "calCertWebBrowser";
            this.calCertWebBrowser.WebBrowserShortcutsEnabled = false;
            this.calCertWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.calCertWebBrowser_DocumentCompleted);
            // 
            // tabAuto
            // 
            resources.ApplyResources(this.tabAuto, "tabAuto");
            this.tabAuto.Controls.Add(this.tabControl1);
            this.tabAuto.Name = "tabAuto";
            this.tabAuto.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Azure;
            this.tabPage1.Controls.Add(this.cbAutoUpgradeFW);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.cbStartAutoOnStartup);
            this.tabPage1.Controls.Add(this.dateTimePoll1);
            this.tabPage1.Controls.Add(this.dateTimePoll2);
            this.tabPage1.Controls.Add(this.dateTimePoll3);
            this.tabPage1.Controls.Add(this.cbPoll1Mo);
            this.tabPage1.Controls.Add(this.cbPoll1Tu);
            this.tabPage1.Controls.Add(this.cbAutoRunOnce);
            this.tabPage1.Controls.Add(this.cbPoll1We);
            this.tabPage1.Controls.Add(this.cbPoll4Su);
            this.tabPage1.Controls.Add(this.cbPoll1Th);
            this.tabPage1.Controls.Add(this.cbPoll1Fr);
            this.tabPage1.Controls.Add(this.cbPoll4Sa);
            this.tabPage1.Controls.Add(this.cbPoll1Sa);
            this.tabPage1.Controls.Add(this.cbPoll4Fr);
            this.tabPage1.Controls.Add(this.cbPoll1Su);
            this.tabPage1.Controls.Add(this.cbPoll4Th);
            this.tabPage1.Controls.Add(this.cbPoll2Mo);
            this.tabPage1.Controls.Add(this.cbPoll4We);
            this.tabPage1.Controls.Add(this.cbPoll2Tu);
            this.tabPage1.Controls.Add(this.cbPoll4Tu);
            this.tabPage1.Controls.Add(this.cbPoll2We);
            this.tabPage1.Controls.Add(this.cbPoll4Mo);
            this.tabPage1.Controls.Add(this.cbPoll2Th);
            this.tabPage1.Controls.Add(this.dateTimePoll4);
            this.tabPage1.Controls.Add(this.cbPoll2Fr);
            this.tabPage1.Controls.Add(this.cbPoll3Su);
            this.tabPage1.Controls.Add(this.cbPoll2Sa);
            this.tabPage1.Controls.Add(this.cbPoll3Sa);
            this.tabPage1.Controls.Add(this.cbPoll2Su);
            this.tabPage1.Controls.Add(this.cbPoll3Fr);
            this.tabPage1.Controls.Add(this.cbPoll3Mo);
            this.tabPage1.Controls.Add(this.cbPoll3Th);
            this.tabPage1.Controls.Add(this.cbPoll3Tu);
            this.tabPage1.Controls.Add(this.cbPoll3We);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.autoReportPath);
            this.groupBox8.Controls.Add(this.autoBrowsePath);
            this.groupBox8.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // autoReportPath
            // 
            this.autoReportPath.AllowDrop = true;
            resources.ApplyResources(this.autoReportPath, "autoReportPath");
            this.autoReportPath.Name = "autoReportPath";
            // 
            // autoBrowsePath
            // 
            resources.ApplyResources(this.autoBrowsePath, "autoBrowsePath");
            this.autoBrowsePath.Name = "autoBrowsePath";
            this.autoBrowsePath.UseVisualStyleBackColor = true;
            this.autoBrowsePath.Click += new System.EventHandler(this.autoBrowsePathClick);
            // 
            // dateTimePoll1
            // 
            this.dateTimePoll1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePoll1, "dateTimePoll1");
            this.dateTimePoll1.Name = "dateTimePoll1";
            this.dateTimePoll1.ShowUpDown = true;
            this.dateTimePoll1.Value = new System.DateTime(2016, 9, 12, 2, 0, 0, 0);
            this.dateTimePoll1.ValueChanged += new System.EventHandler(this.dateTimePollValueChanged);
            // 
            // dateTimePoll2
            // 
            this.dateTimePoll2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimePoll2, "dateTimePoll2");
            this.dateTimePoll2.Name = "dateTimePoll2";
            this.dateTimePoll2.ShowUpDown = true;
            this.dateTimePoll2.Value = new System.DateTime(2016, 9, 12, 8, 0, 0, 0);
        }

        #endregion
    }
}
