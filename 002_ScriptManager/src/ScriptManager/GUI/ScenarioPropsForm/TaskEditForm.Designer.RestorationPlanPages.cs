using System;
using System.Windows.Forms;

namespace ScriptManager.GUI.ScenarioPropsForm
{
	partial class TaskEditForm
	{
		void InitializeComponentPart3()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditForm));
            ((Telerik.WinControls.RadItem)(this.btnCRP_EditConnection.RootElement)).Text = resources.GetString("btnCRP_EditConnection.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnCRP_EditConnection.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCRP_EditConnection.RootElement.TextOrientation")));
            this.btnCRP_EditConnection.Click += new System.EventHandler(this.btnCRP_EditConnection_Click);
            ((Telerik.WinControls.UI.RadButtonItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnCRP_EditConnection.GetChildAt(0))))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnCRP_EditConnection.GetChildAt(0))))).Text = resources.GetString("resource.Text2");
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnCRP_EditConnection.GetChildAt(0).GetChildAt(2))).Width = 0F;
            ((Telerik.WinControls.RadElement)(((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnCRP_EditConnection.GetChildAt(0).GetChildAt(2))))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            //
            // radLabel17
            //
            resources.ApplyResources(this.radLabel17, "radLabel17");
            this.radLabel17.Name = "radLabel17";
            ((Telerik.WinControls.RadItem)(this.radLabel17.RootElement)).AccessibleDescription = resources.GetString("radLabel17.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel17.RootElement)).AccessibleName = resources.GetString("radLabel17.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel17.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel17.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel17.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel17.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel17.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel17.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel17.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel17.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel17.RootElement)).Text = resources.GetString("radLabel17.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel17.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel17.RootElement.TextOrientation")));
            //     
            // radGroupBox6
            //     
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox6, "radGroupBox6");
            this.radGroupBox6.Controls.Add(this.btnCRP_ChooseSrcDatabase);
            this.radGroupBox6.Controls.Add(this.radLabel18);
            this.radGroupBox6.Controls.Add(this.radLabel14);
            this.radGroupBox6.Controls.Add(this.tbCRP_SrcDatabases);
            this.radGroupBox6.Name = "radGroupBox6";
            ((Telerik.WinControls.RadItem)(this.radGroupBox6.RootElement)).AccessibleDescription = resources.GetString("radGroupBox6.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radGroupBox6.RootElement)).AccessibleName = resources.GetString("radGroupBox6.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radGroupBox6.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox6.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox6.RootElement)).AngleTransform = ((float)(resources.GetObject("radGroupBox6.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox6.RootElement)).FlipText = ((bool)(resources.GetObject("radGroupBox6.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox6.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox6.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox6.RootElement)).Text = resources.GetString("radGroupBox6.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radGroupBox6.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox6.RootElement.TextOrientation")));
            //     
            // btnCRP_ChooseSrcDatabase
            //     
            resources.ApplyResources(this.btnCRP_ChooseSrcDatabase, "btnCRP_ChooseSrcDatabase");
            this.btnCRP_ChooseSrcDatabase.Name = "btnCRP_ChooseSrcDatabase";
            ((Telerik.WinControls.RadItem)(this.btnCRP_ChooseSrcDatabase.RootElement)).AccessibleDescription = resources.GetString("btnCRP_ChooseSrcDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.btnCRP_ChooseSrcDatabase.RootElement)).AccessibleName = resources.GetString("btnCRP_ChooseSrcDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.btnCRP_ChooseSrcDatabase.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCRP_ChooseSrcDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.btnCRP_ChooseSrcDatabase.RootElement)).AngleTransform = ((float)(resources.GetObject("btnCRP_ChooseSrcDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.btnCRP_ChooseSrcDatabase.RootElement)).FlipText = ((bool)(resources.GetObject("btnCRP_ChooseSrcDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.btnCRP_ChooseSrcDatabase.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCRP_ChooseSrcDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.btnCRP_ChooseSrcDatabase.RootElement)).Text = resources.GetString("btnCRP_ChooseSrcDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnCRP_ChooseSrcDatabase.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCRP_ChooseSrcDatabase.RootElement.TextOrientation")));
            //     
            // radLabel18
            //     
            resources.ApplyResources(this.radLabel18, "radLabel18");
            this.radLabel18.ForeColor = System.Drawing.Color.DimGray;
            this.radLabel18.Name = "radLabel18";
            ((Telerik.WinControls.RadItem)(this.radLabel18.RootElement)).AccessibleDescription = resources.GetString("radLabel18.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel18.RootElement)).AccessibleName = resources.GetString("radLabel18.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel18.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel18.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel18.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel18.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel18.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel18.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel18.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel18.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel18.RootElement)).Text = resources.GetString("radLabel18.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel18.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel18.RootElement.TextOrientation")));
            //     
            // radLabel14
            //     
            resources.ApplyResources(this.radLabel14, "radLabel14");
            this.radLabel14.Name = "radLabel14";
            ((Telerik.WinControls.RadItem)(this.radLabel14.RootElement)).AccessibleDescription = resources.GetString("radLabel14.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel14.RootElement)).AccessibleName = resources.GetString("radLabel14.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel14.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel14.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel14.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel14.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel14.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel14.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel14.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel14.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel14.RootElement)).Text = resources.GetString("radLabel14.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel14.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel14.RootElement.TextOrientation")));
            //     
            // tbCRP_SrcDatabases
            //     
            resources.ApplyResources(this.tbCRP_SrcDatabases, "tbCRP_SrcDatabases");
            this.tbCRP_SrcDatabases.Name = "tbCRP_SrcDatabases";
            ((Telerik.WinControls.RadItem)(this.tbCRP_SrcDatabases.RootElement)).AccessibleDescription = resources.GetString("tbCRP_SrcDatabases.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.tbCRP_SrcDatabases.RootElement)).AccessibleName = resources.GetString("tbCRP_SrcDatabases.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.tbCRP_SrcDatabases.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbCRP_SrcDatabases.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.tbCRP_SrcDatabases.RootElement)).AngleTransform = ((float)(resources.GetObject("tbCRP_SrcDatabases.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.tbCRP_SrcDatabases.RootElement)).FlipText = ((bool)(resources.GetObject("tbCRP_SrcDatabases.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.tbCRP_SrcDatabases.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbCRP_SrcDatabases.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.tbCRP_SrcDatabases.RootElement)).Text = resources.GetString("tbCRP_SrcDatabases.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.tbCRP_SrcDatabases.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbCRP_SrcDatabases.RootElement.TextOrientation")));
            //     
            // radLabel4
            //     
            resources.ApplyResources(this.radLabel4, "radLabel4");
            this.radLabel4.Name = "radLabel4";
            ((Telerik.WinControls.RadItem)(this.radLabel4.RootElement)).AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel4.RootElement)).AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel4.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel4.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel4.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel4.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel4.RootElement)).Text = resources.GetString("radLabel4.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel4.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
            //     
            // pictureBox3
            //     
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pageApplyRestorationPlan.Controls.Add(this.btnARP_SelectXmlRestorationPlan);
            this.pageApplyRestorationPlan.Controls.Add(this.radGroupBox4);
            this.pageApplyRestorationPlan.Controls.Add(this.radGroupBox3);
            this.pageApplyRestorationPlan.Controls.Add(this.cbARP_CheckRestoredDatabase);
            this.pageApplyRestorationPlan.Controls.Add(this.tbARP_PlanFileName);
            this.pageApplyRestorationPlan.Controls.Add(this.radLabel20);
            this.pageApplyRestorationPlan.Controls.Add(this.btnARP_EditConnection);
            this.pageApplyRestorationPlan.Controls.Add(this.ddARP_Connections);
            this.pageApplyRestorationPlan.Controls.Add(this.radLabel21);
            this.pageApplyRestorationPlan.Controls.Add(this.radLabel19);
            this.pageApplyRestorationPlan.Controls.Add(this.pictureBox4);
            this.pageApplyRestorationPlan.ItemSize = new System.Drawing.SizeF(72F, 28F);
            resources.ApplyResources(this.pageApplyRestorationPlan, "pageApplyRestorationPlan");
            this.pageApplyRestorationPlan.Name = "pageApplyRestorationPlan";
            //     
            // btnARP_SelectXmlRestorationPlan
            //     
            resources.ApplyResources(this.btnARP_SelectXmlRestorationPlan, "btnARP_SelectXmlRestorationPlan");
            this.btnARP_SelectXmlRestorationPlan.Name = "btnARP_SelectXmlRestorationPlan";
            ((Telerik.WinControls.RadItem)(this.btnARP_SelectXmlRestorationPlan.RootElement)).AccessibleDescription = resources.GetString("btnARP_SelectXmlRestorationPlan.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.btnARP_SelectXmlRestorationPlan.RootElement)).AccessibleName = resources.GetString("btnARP_SelectXmlRestorationPlan.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.btnARP_SelectXmlRestorationPlan.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnARP_SelectXmlRestorationPlan.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.btnARP_SelectXmlRestorationPlan.RootElement)).AngleTransform = ((float)(resources.GetObject("btnARP_SelectXmlRestorationPlan.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.btnARP_SelectXmlRestorationPlan.RootElement)).FlipText = ((bool)(resources.GetObject("btnARP_SelectXmlRestorationPlan.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.btnARP_SelectXmlRestorationPlan.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnARP_SelectXmlRestorationPlan.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.btnARP_SelectXmlRestorationPlan.RootElement)).Text = resources.GetString("btnARP_SelectXmlRestorationPlan.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnARP_SelectXmlRestorationPlan.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnARP_SelectXmlRestorationPlan.RootElement.TextOrientation")));
            this.btnARP_SelectXmlRestorationPlan.Click += new System.EventHandler(this.btnARP_SelectXmlRestorationPlan_Click);
            //     
            // radGroupBox4
            //     
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox4, "radGroupBox4");
            this.radGroupBox4.Controls.Add(this.rbARP_RestoreBackupDestDbIsTemp);
            this.radGroupBox4.Controls.Add(this.tbARP_DstDatabase);
            this.radGroupBox4.Controls.Add(this.rbARP_RestoreToTheSameDb);
            this.radGroupBox4.Controls.Add(this.rbARP_SpecifiedRestoreBackupDb);
            this.radGroupBox4.Controls.Add(this.btnARP_ChooseDstDatabase);
            this.radGroupBox4.Name = "radGroupBox4";
            ((Telerik.WinControls.RadItem)(this.radGroupBox4.RootElement)).AccessibleDescription = resources.GetString("radGroupBox4.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radGroupBox4.RootElement)).AccessibleName = resources.GetString("radGroupBox4.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radGroupBox4.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox4.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox4.RootElement)).AngleTransform = ((float)(resources.GetObject("radGroupBox4.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox4.RootElement)).FlipText = ((bool)(resources.GetObject("radGroupBox4.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox4.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox4.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox4.RootElement)).Text = resources.GetString("radGroupBox4.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radGroupBox4.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox4.RootElement.TextOrientation")));
            //     
            // rbARP_RestoreBackupDestDbIsTemp
            //     
            resources.ApplyResources(this.rbARP_RestoreBackupDestDbIsTemp, "rbARP_RestoreBackupDestDbIsTemp");
            this.rbARP_RestoreBackupDestDbIsTemp.Name = "rbARP_RestoreBackupDestDbIsTemp";
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).AccessibleDescription = resources.GetString("rbARP_RestoreBackupDestDbIsTemp.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).AccessibleName = resources.GetString("rbARP_RestoreBackupDestDbIsTemp.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbARP_RestoreBackupDestDbIsTemp.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).AngleTransform = ((float)(resources.GetObject("rbARP_RestoreBackupDestDbIsTemp.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).FlipText = ((bool)(resources.GetObject("rbARP_RestoreBackupDestDbIsTemp.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbARP_RestoreBackupDestDbIsTemp.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).Text = resources.GetString("rbARP_RestoreBackupDestDbIsTemp.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreBackupDestDbIsTemp.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbARP_RestoreBackupDestDbIsTemp.RootElement.TextOrientation")));
            this.rbARP_RestoreBackupDestDbIsTemp.TabStop = false;
            this.rbARP_RestoreBackupDestDbIsTemp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbARP_RestoreBackupDestDbIsTemp_ToggleStateChanged);
            //     
            // tbARP_DstDatabase
            //     
            resources.ApplyResources(this.tbARP_DstDatabase, "tbARP_DstDatabase");
            this.tbARP_DstDatabase.Name = "tbARP_DstDatabase";
            ((Telerik.WinControls.RadItem)(this.tbARP_DstDatabase.RootElement)).AccessibleDescription = resources.GetString("tbARP_DstDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.tbARP_DstDatabase.RootElement)).AccessibleName = resources.GetString("tbARP_DstDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.tbARP_DstDatabase.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbARP_DstDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.tbARP_DstDatabase.RootElement)).AngleTransform = ((float)(resources.GetObject("tbARP_DstDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.tbARP_DstDatabase.RootElement)).FlipText = ((bool)(resources.GetObject("tbARP_DstDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.tbARP_DstDatabase.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbARP_DstDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.tbARP_DstDatabase.RootElement)).Text = resources.GetString("tbARP_DstDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.tbARP_DstDatabase.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbARP_DstDatabase.RootElement.TextOrientation")));
            //     
            // rbARP_RestoreToTheSameDb
            //     
            resources.ApplyResources(this.rbARP_RestoreToTheSameDb, "rbARP_RestoreToTheSameDb");
            this.rbARP_RestoreToTheSameDb.Name = "rbARP_RestoreToTheSameDb";
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreToTheSameDb.RootElement)).AccessibleDescription = resources.GetString("rbARP_RestoreToTheSameDb.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreToTheSameDb.RootElement)).AccessibleName = resources.GetString("rbARP_RestoreToTheSameDb.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreToTheSameDb.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbARP_RestoreToTheSameDb.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreToTheSameDb.RootElement)).AngleTransform = ((float)(resources.GetObject("rbARP_RestoreToTheSameDb.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreToTheSameDb.RootElement)).FlipText = ((bool)(resources.GetObject("rbARP_RestoreToTheSameDb.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.rbARP_RestoreToTheSameDb.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbARP_RestoreToTheSameDb.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreToTheSameDb.RootElement)).Text = resources.GetString("rbARP_RestoreToTheSameDb.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.rbARP_RestoreToTheSameDb.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbARP_RestoreToTheSameDb.RootElement.TextOrientation")));
            this.rbARP_RestoreToTheSameDb.TabStop = false;
            //     
            // rbARP_SpecifiedRestoreBackupDb
            //     
            this.rbARP_SpecifiedRestoreBackupDb.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.rbARP_SpecifiedRestoreBackupDb, "rbARP_SpecifiedRestoreBackupDb");
            this.rbARP_SpecifiedRestoreBackupDb.Name = "rbARP_SpecifiedRestoreBackupDb";
            ((Telerik.WinControls.RadItem)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).AccessibleDescription = resources.GetString("rbARP_SpecifiedRestoreBackupDb.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).AccessibleName = resources.GetString("rbARP_SpecifiedRestoreBackupDb.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbARP_SpecifiedRestoreBackupDb.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).AngleTransform = ((float)(resources.GetObject("rbARP_SpecifiedRestoreBackupDb.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).FlipText = ((bool)(resources.GetObject("rbARP_SpecifiedRestoreBackupDb.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbARP_SpecifiedRestoreBackupDb.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).Text = resources.GetString("rbARP_SpecifiedRestoreBackupDb.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.rbARP_SpecifiedRestoreBackupDb.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbARP_SpecifiedRestoreBackupDb.RootElement.TextOrientation")));
            this.rbARP_SpecifiedRestoreBackupDb.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbARP_SpecifiedRestoreBackupDb.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbARP_SpecifiedRestoreBackupDb_ToggleStateChanged);
            //     
            // btnARP_ChooseDstDatabase
            //     
            resources.ApplyResources(this.btnARP_ChooseDstDatabase, "btnARP_ChooseDstDatabase");
            this.btnARP_ChooseDstDatabase.Name = "btnARP_ChooseDstDatabase";
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseDstDatabase.RootElement)).AccessibleDescription = resources.GetString("btnARP_ChooseDstDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseDstDatabase.RootElement)).AccessibleName = resources.GetString("btnARP_ChooseDstDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseDstDatabase.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnARP_ChooseDstDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseDstDatabase.RootElement)).AngleTransform = ((float)(resources.GetObject("btnARP_ChooseDstDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseDstDatabase.RootElement)).FlipText = ((bool)(resources.GetObject("btnARP_ChooseDstDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseDstDatabase.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnARP_ChooseDstDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseDstDatabase.RootElement)).Text = resources.GetString("btnARP_ChooseDstDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseDstDatabase.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnARP_ChooseDstDatabase.RootElement.TextOrientation")));
            this.btnARP_ChooseDstDatabase.Click += new System.EventHandler(this.btnARP_ChooseDstDatabase_Click);
            //     
            // radGroupBox3
            //     
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox3, "radGroupBox3");
            this.radGroupBox3.Controls.Add(this.rbARP_SourceDbIsAllDbOfRestPlan);
            this.radGroupBox3.Controls.Add(this.tbARP_SourceDatabases);
            this.radGroupBox3.Controls.Add(this.rbARP_SourceDbIsSpecifiedDb);
            this.radGroupBox3.Controls.Add(this.btnARP_ChooseSrcDatabases);
            this.radGroupBox3.Name = "radGroupBox3";
            ((Telerik.WinControls.RadItem)(this.radGroupBox3.RootElement)).AccessibleDescription = resources.GetString("radGroupBox3.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radGroupBox3.RootElement)).AccessibleName = resources.GetString("radGroupBox3.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radGroupBox3.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox3.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox3.RootElement)).AngleTransform = ((float)(resources.GetObject("radGroupBox3.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox3.RootElement)).FlipText = ((bool)(resources.GetObject("radGroupBox3.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radGroupBox3.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox3.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radGroupBox3.RootElement)).Text = resources.GetString("radGroupBox3.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radGroupBox3.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox3.RootElement.TextOrientation")));
            //     
            // rbARP_SourceDbIsAllDbOfRestPlan
            //     
            resources.ApplyResources(this.rbARP_SourceDbIsAllDbOfRestPlan, "rbARP_SourceDbIsAllDbOfRestPlan");
            this.rbARP_SourceDbIsAllDbOfRestPlan.Name = "rbARP_SourceDbIsAllDbOfRestPlan";
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).AccessibleDescription = resources.GetString("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).AccessibleName = resources.GetString("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).AngleTransform = ((float)(resources.GetObject("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).FlipText = ((bool)(resources.GetObject("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).Text = resources.GetString("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsAllDbOfRestPlan.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbARP_SourceDbIsAllDbOfRestPlan.RootElement.TextOrientation")));
            this.rbARP_SourceDbIsAllDbOfRestPlan.TabStop = false;
            //     
            // tbARP_SourceDatabases
            //     
            resources.ApplyResources(this.tbARP_SourceDatabases, "tbARP_SourceDatabases");
            this.tbARP_SourceDatabases.Name = "tbARP_SourceDatabases";
            ((Telerik.WinControls.RadItem)(this.tbARP_SourceDatabases.RootElement)).AccessibleDescription = resources.GetString("tbARP_SourceDatabases.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.tbARP_SourceDatabases.RootElement)).AccessibleName = resources.GetString("tbARP_SourceDatabases.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.tbARP_SourceDatabases.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbARP_SourceDatabases.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.tbARP_SourceDatabases.RootElement)).AngleTransform = ((float)(resources.GetObject("tbARP_SourceDatabases.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.tbARP_SourceDatabases.RootElement)).FlipText = ((bool)(resources.GetObject("tbARP_SourceDatabases.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.tbARP_SourceDatabases.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbARP_SourceDatabases.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.tbARP_SourceDatabases.RootElement)).Text = resources.GetString("tbARP_SourceDatabases.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.tbARP_SourceDatabases.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbARP_SourceDatabases.RootElement.TextOrientation")));
            //     
            // rbARP_SourceDbIsSpecifiedDb
            //     
            this.rbARP_SourceDbIsSpecifiedDb.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.rbARP_SourceDbIsSpecifiedDb, "rbARP_SourceDbIsSpecifiedDb");
            this.rbARP_SourceDbIsSpecifiedDb.Name = "rbARP_SourceDbIsSpecifiedDb";
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).AccessibleDescription = resources.GetString("rbARP_SourceDbIsSpecifiedDb.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).AccessibleName = resources.GetString("rbARP_SourceDbIsSpecifiedDb.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbARP_SourceDbIsSpecifiedDb.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).AngleTransform = ((float)(resources.GetObject("rbARP_SourceDbIsSpecifiedDb.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).FlipText = ((bool)(resources.GetObject("rbARP_SourceDbIsSpecifiedDb.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbARP_SourceDbIsSpecifiedDb.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).Text = resources.GetString("rbARP_SourceDbIsSpecifiedDb.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.rbARP_SourceDbIsSpecifiedDb.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbARP_SourceDbIsSpecifiedDb.RootElement.TextOrientation")));
            this.rbARP_SourceDbIsSpecifiedDb.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbARP_SourceDbIsSpecifiedDb.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbARP_SourceDbIsSpecifiedDb_ToggleStateChanged);
            //     
            // btnARP_ChooseSrcDatabases
            //     
            resources.ApplyResources(this.btnARP_ChooseSrcDatabases, "btnARP_ChooseSrcDatabases");
            this.btnARP_ChooseSrcDatabases.Name = "btnARP_ChooseSrcDatabases";
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseSrcDatabases.RootElement)).AccessibleDescription = resources.GetString("btnARP_ChooseSrcDatabases.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseSrcDatabases.RootElement)).AccessibleName = resources.GetString("btnARP_ChooseSrcDatabases.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseSrcDatabases.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnARP_ChooseSrcDatabases.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseSrcDatabases.RootElement)).AngleTransform = ((float)(resources.GetObject("btnARP_ChooseSrcDatabases.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseSrcDatabases.RootElement)).FlipText = ((bool)(resources.GetObject("btnARP_ChooseSrcDatabases.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.btnARP_ChooseSrcDatabases.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnARP_ChooseSrcDatabases.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseSrcDatabases.RootElement)).Text = resources.GetString("btnARP_ChooseSrcDatabases.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnARP_ChooseSrcDatabases.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnARP_ChooseSrcDatabases.RootElement.TextOrientation")));
            this.btnARP_ChooseSrcDatabases.Click += new System.EventHandler(this.btnARP_ChooseSrcDatabases_Click);
            //     
            // cbARP_CheckRestoredDatabase
            //     
            resources.ApplyResources(this.cbARP_CheckRestoredDatabase, "cbARP_CheckRestoredDatabase");
            this.cbARP_CheckRestoredDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbARP_CheckRestoredDatabase.Name = "cbARP_CheckRestoredDatabase";
            ((Telerik.WinControls.RadItem)(this.cbARP_CheckRestoredDatabase.RootElement)).AccessibleDescription = resources.GetString("cbARP_CheckRestoredDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.cbARP_CheckRestoredDatabase.RootElement)).AccessibleName = resources.GetString("cbARP_CheckRestoredDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.cbARP_CheckRestoredDatabase.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbARP_CheckRestoredDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.cbARP_CheckRestoredDatabase.RootElement)).AngleTransform = ((float)(resources.GetObject("cbARP_CheckRestoredDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.cbARP_CheckRestoredDatabase.RootElement)).FlipText = ((bool)(resources.GetObject("cbARP_CheckRestoredDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.cbARP_CheckRestoredDatabase.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbARP_CheckRestoredDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.cbARP_CheckRestoredDatabase.RootElement)).Text = resources.GetString("cbARP_CheckRestoredDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.cbARP_CheckRestoredDatabase.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbARP_CheckRestoredDatabase.RootElement.TextOrientation")));
            this.cbARP_CheckRestoredDatabase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            //     
            // tbARP_PlanFileName
            //     
            resources.ApplyResources(this.tbARP_PlanFileName, "tbARP_PlanFileName");
            this.tbARP_PlanFileName.Name = "tbARP_PlanFileName";
            ((Telerik.WinControls.RadItem)(this.tbARP_PlanFileName.RootElement)).AccessibleDescription = resources.GetString("tbARP_PlanFileName.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.tbARP_PlanFileName.RootElement)).AccessibleName = resources.GetString("tbARP_PlanFileName.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.tbARP_PlanFileName.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbARP_PlanFileName.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.tbARP_PlanFileName.RootElement)).AngleTransform = ((float)(resources.GetObject("tbARP_PlanFileName.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.tbARP_PlanFileName.RootElement)).FlipText = ((bool)(resources.GetObject("tbARP_PlanFileName.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.tbARP_PlanFileName.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbARP_PlanFileName.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.tbARP_PlanFileName.RootElement)).Text = resources.GetString("tbARP_PlanFileName.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.tbARP_PlanFileName.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbARP_PlanFileName.RootElement.TextOrientation")));
            this.tbARP_PlanFileName.TextChanged += new System.EventHandler(this.tbARP_PlanFileName_TextChanged);
            //     
            // radLabel20
            //     
            resources.ApplyResources(this.radLabel20, "radLabel20");
            this.radLabel20.Name = "radLabel20";
            ((Telerik.WinControls.RadItem)(this.radLabel20.RootElement)).AccessibleDescription = resources.GetString("radLabel20.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel20.RootElement)).AccessibleName = resources.GetString("radLabel20.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel20.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel20.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel20.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel20.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel20.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel20.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel20.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel20.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel20.RootElement)).Text = resources.GetString("radLabel20.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel20.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel20.RootElement.TextOrientation")));
            //     
            // btnARP_EditConnection
            //     
            resources.ApplyResources(this.btnARP_EditConnection, "btnARP_EditConnection");
            this.btnARP_EditConnection.Name = "btnARP_EditConnection";
            ((Telerik.WinControls.RadItem)(this.btnARP_EditConnection.RootElement)).AccessibleDescription = resources.GetString("btnARP_EditConnection.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.btnARP_EditConnection.RootElement)).AccessibleName = resources.GetString("btnARP_EditConnection.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.btnARP_EditConnection.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnARP_EditConnection.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.btnARP_EditConnection.RootElement)).AngleTransform = ((float)(resources.GetObject("btnARP_EditConnection.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.btnARP_EditConnection.RootElement)).FlipText = ((bool)(resources.GetObject("btnARP_EditConnection.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.btnARP_EditConnection.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnARP_EditConnection.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.btnARP_EditConnection.RootElement)).Text = resources.GetString("btnARP_EditConnection.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.btnARP_EditConnection.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnARP_EditConnection.RootElement.TextOrientation")));
            this.btnARP_EditConnection.Click += new System.EventHandler(this.btnARP_EditConnection_Click);
            ((Telerik.WinControls.UI.RadButtonItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnARP_EditConnection.GetChildAt(0))))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            ((Telerik.WinControls.UI.RadButtonItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnARP_EditConnection.GetChildAt(0))))).ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnARP_EditConnection.GetChildAt(0))))).Text = resources.GetString("resource.Text3");
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnARP_EditConnection.GetChildAt(0).GetChildAt(2))).Width = 0F;
            ((Telerik.WinControls.RadElement)(((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnARP_EditConnection.GetChildAt(0).GetChildAt(2))))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            //     
            // ddARP_Connections
            //     
            resources.ApplyResources(this.ddARP_Connections, "ddARP_Connections");
            this.ddARP_Connections.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddARP_Connections.Name = "ddARP_Connections";
            ((Telerik.WinControls.RadItem)(this.ddARP_Connections.RootElement)).AccessibleDescription = resources.GetString("ddARP_Connections.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.ddARP_Connections.RootElement)).AccessibleName = resources.GetString("ddARP_Connections.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.ddARP_Connections.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ddARP_Connections.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.ddARP_Connections.RootElement)).AngleTransform = ((float)(resources.GetObject("ddARP_Connections.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.ddARP_Connections.RootElement)).FlipText = ((bool)(resources.GetObject("ddARP_Connections.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.ddARP_Connections.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ddARP_Connections.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.ddARP_Connections.RootElement)).Text = resources.GetString("ddARP_Connections.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.ddARP_Connections.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ddARP_Connections.RootElement.TextOrientation")));
            this.ddARP_Connections.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddARP_Connections_SelectedIndexChanged);
            this.ddARP_Connections.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddARP_Connections_SelectedIndexChanging);
            //     
            // radLabel21
            //     
            resources.ApplyResources(this.radLabel21, "radLabel21");
            this.radLabel21.Name = "radLabel21";
            ((Telerik.WinControls.RadItem)(this.radLabel21.RootElement)).AccessibleDescription = resources.GetString("radLabel21.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel21.RootElement)).AccessibleName = resources.GetString("radLabel21.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel21.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel21.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel21.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel21.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel21.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel21.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel21.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel21.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel21.RootElement)).Text = resources.GetString("radLabel21.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel21.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel21.RootElement.TextOrientation")));
            //     
            // radLabel19
            //     
            resources.ApplyResources(this.radLabel19, "radLabel19");
            this.radLabel19.Name = "radLabel19";
            ((Telerik.WinControls.RadItem)(this.radLabel19.RootElement)).AccessibleDescription = resources.GetString("radLabel19.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel19.RootElement)).AccessibleName = resources.GetString("radLabel19.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel19.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel19.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel19.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel19.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel19.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel19.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel19.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel19.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel19.RootElement)).Text = resources.GetString("radLabel19.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel19.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel19.RootElement.TextOrientation")));
            //     
            // pictureBox4
            //     
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pageExecuteSELNORENJob.Controls.Add(this.radLabel15);
            this.pageExecuteSELNORENJob.Controls.Add(this.radLabel22);
            this.pageExecuteSELNORENJob.Controls.Add(this.radLabel24);
            this.pageExecuteSELNORENJob.Controls.Add(this.btnScenarioToExecute);
            this.pageExecuteSELNORENJob.Controls.Add(this.pictureBox5);
            this.pageExecuteSELNORENJob.Controls.Add(this.radLabel23);
            this.pageExecuteSELNORENJob.Controls.Add(this.eqmbjServer);
            this.pageExecuteSELNORENJob.Controls.Add(this.eqmbjPolicy);
            this.pageExecuteSELNORENJob.Controls.Add(this.tbScenarioToExecute);
            this.pageExecuteSELNORENJob.ItemSize = new System.Drawing.SizeF(72F, 28F);
            resources.ApplyResources(this.pageExecuteSELNORENJob, "pageExecuteSELNORENJob");
            this.pageExecuteSELNORENJob.Name = "pageExecuteSELNORENJob";
            //     
            // radLabel15
            //     
            resources.ApplyResources(this.radLabel15, "radLabel15");
            this.radLabel15.Name = "radLabel15";
            ((Telerik.WinControls.RadItem)(this.radLabel15.RootElement)).AccessibleDescription = resources.GetString("radLabel15.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel15.RootElement)).AccessibleName = resources.GetString("radLabel15.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel15.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel15.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel15.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel15.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel15.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel15.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel15.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel15.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel15.RootElement)).Text = resources.GetString("radLabel15.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel15.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel15.RootElement.TextOrientation")));
            //     
            // radLabel22
            //     
            resources.ApplyResources(this.radLabel22, "radLabel22");
            this.radLabel22.Name = "radLabel22";
            ((Telerik.WinControls.RadItem)(this.radLabel22.RootElement)).AccessibleDescription = resources.GetString("radLabel22.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel22.RootElement)).AccessibleName = resources.GetString("radLabel22.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)(this.radLabel22.RootElement)).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel22.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)(this.radLabel22.RootElement)).AngleTransform = ((float)(resources.GetObject("radLabel22.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)(this.radLabel22.RootElement)).FlipText = ((bool)(resources.GetObject("radLabel22.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)(this.radLabel22.RootElement)).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel22.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)(this.radLabel22.RootElement)).Text = resources.GetString("radLabel22.RootElement.Text");
            ((Telerik.WinControls.RadItem)(this.radLabel22.RootElement)).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel22.RootElement.TextOrientation")));
            //     
            // radLabel24
            //     
            resources.ApplyResources(this.radLabel24, "radLabel24");
            this.radLabel24.Name = "radLabel24";
            ((Telerik.WinControls.RadItem)(this.radLabel24.RootElement)).AccessibleDescription = resources.GetString("radLabel24.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)(this.radLabel24.RootElement)).AccessibleName = resources.GetString("radLabel24.RootElement.AccessibleName");
        }
    
	}
}
