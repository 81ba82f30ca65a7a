namespace ScriptManager.GUI.ScenarioPropsForm
{
    partial class TaskEditForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditForm));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbDestDatabase)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbDestDatabase.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupDestDbIsTemp)).CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.radioRestoreBackupDestDbIsTemp, "radioRestoreBackupDestDbIsTemp");
            ((System.Windows.Forms.Control)(this.radioRestoreBackupDestDbIsTemp)).Name = "radioRestoreBackupDestDbIsTemp";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).AccessibleDescription = resources.GetString("radioRestoreBackupDestDbIsTemp.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).AccessibleName = resources.GetString("radioRestoreBackupDestDbIsTemp.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreBackupDestDbIsTemp.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).AngleTransform = ((float)(resources.GetObject("radioRestoreBackupDestDbIsTemp.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).FlipText = ((bool)(resources.GetObject("radioRestoreBackupDestDbIsTemp.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreBackupDestDbIsTemp.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).Text = resources.GetString("radioRestoreBackupDestDbIsTemp.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupDestDbIsTemp)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreBackupDestDbIsTemp.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupDestDbIsTemp)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupDestDbIsTemp)).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreBackupDestDbIsTemp_ToggleStateChanged);
            // 
            // radGroupBox1
            // 
            ((System.Windows.Forms.Control)(this.radGroupBox1)).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Controls.Add(this.btnChooseSrcDatabase);
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Controls.Add(this.radLabel6);
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Controls.Add(this.tbSrcDatabase);
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Controls.Add(this.radioRestoreBackupSourceDbSpecified);
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Controls.Add(this.radioRestoreBackupSourceDbFromPolicy);
            ((System.Windows.Forms.Control)(this.radGroupBox1)).Name = "radGroupBox1";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).AccessibleDescription = resources.GetString("radGroupBox1.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).AccessibleName = resources.GetString("radGroupBox1.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox1.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).AngleTransform = ((float)(resources.GetObject("radGroupBox1.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).FlipText = ((bool)(resources.GetObject("radGroupBox1.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox1.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).Text = resources.GetString("radGroupBox1.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox1)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox1.RootElement.TextOrientation")));
            // 
            // btnChooseSrcDatabase
            // 
            resources.ApplyResources(this.btnChooseSrcDatabase, "btnChooseSrcDatabase");
            ((System.Windows.Forms.Control)(this.btnChooseSrcDatabase)).Name = "btnChooseSrcDatabase";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).AccessibleDescription = resources.GetString("btnChooseSrcDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).AccessibleName = resources.GetString("btnChooseSrcDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseSrcDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).AngleTransform = ((float)(resources.GetObject("btnChooseSrcDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).FlipText = ((bool)(resources.GetObject("btnChooseSrcDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseSrcDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).Text = resources.GetString("btnChooseSrcDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnChooseSrcDatabase)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseSrcDatabase.RootElement.TextOrientation")));
            ((System.Windows.Forms.Control)(this.btnChooseSrcDatabase)).Click += new System.EventHandler(this.btnChooseSrcDatabase_Click);
            // 
            // radLabel6
            // 
            ((System.Windows.Forms.Control)(this.radLabel6)).ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.radLabel6, "radLabel6");
            ((System.Windows.Forms.Control)(this.radLabel6)).Name = "radLabel6";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).AccessibleDescription = resources.GetString("radLabel6.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).AccessibleName = resources.GetString("radLabel6.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel6.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel6.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel6.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel6.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).Text = resources.GetString("radLabel6.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel6)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel6.RootElement.TextOrientation")));
            // 
            // tbSrcDatabase
            // 
            resources.ApplyResources(this.tbSrcDatabase, "tbSrcDatabase");
            ((System.Windows.Forms.Control)(this.tbSrcDatabase)).Name = "tbSrcDatabase";
            ((Telerik.WinControls.UI.RadTextBoxBase)(this.tbSrcDatabase)).ReadOnly = true;
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).AccessibleDescription = resources.GetString("tbSrcDatabase.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).AccessibleName = resources.GetString("tbSrcDatabase.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSrcDatabase.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).AngleTransform = ((float)(resources.GetObject("tbSrcDatabase.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).FlipText = ((bool)(resources.GetObject("tbSrcDatabase.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSrcDatabase.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).Text = resources.GetString("tbSrcDatabase.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbSrcDatabase)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSrcDatabase.RootElement.TextOrientation")));
            // 
            // radioRestoreBackupSourceDbSpecified
            // 
            resources.ApplyResources(this.radioRestoreBackupSourceDbSpecified, "radioRestoreBackupSourceDbSpecified");
            ((System.Windows.Forms.Control)(this.radioRestoreBackupSourceDbSpecified)).Name = "radioRestoreBackupSourceDbSpecified";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).AccessibleDescription = resources.GetString("radioRestoreBackupSourceDbSpecified.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).AccessibleName = resources.GetString("radioRestoreBackupSourceDbSpecified.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreBackupSourceDbSpecified.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).AngleTransform = ((float)(resources.GetObject("radioRestoreBackupSourceDbSpecified.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).FlipText = ((bool)(resources.GetObject("radioRestoreBackupSourceDbSpecified.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreBackupSourceDbSpecified.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).Text = resources.GetString("radioRestoreBackupSourceDbSpecified.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbSpecified)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreBackupSourceDbSpecified.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupSourceDbSpecified)).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreBackupSourceDbSpecified_ToggleStateChanged);
            // 
            // radioRestoreBackupSourceDbFromPolicy
            // 
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupSourceDbFromPolicy)).CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.radioRestoreBackupSourceDbFromPolicy, "radioRestoreBackupSourceDbFromPolicy");
            ((System.Windows.Forms.Control)(this.radioRestoreBackupSourceDbFromPolicy)).Name = "radioRestoreBackupSourceDbFromPolicy";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).AccessibleDescription = resources.GetString("radioRestoreBackupSourceDbFromPolicy.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).AccessibleName = resources.GetString("radioRestoreBackupSourceDbFromPolicy.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreBackupSourceDbFromPolicy.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).AngleTransform = ((float)(resources.GetObject("radioRestoreBackupSourceDbFromPolicy.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).FlipText = ((bool)(resources.GetObject("radioRestoreBackupSourceDbFromPolicy.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreBackupSourceDbFromPolicy.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).Text = resources.GetString("radioRestoreBackupSourceDbFromPolicy.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radioRestoreBackupSourceDbFromPolicy)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreBackupSourceDbFromPolicy.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupSourceDbFromPolicy)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            ((Telerik.WinControls.UI.RadToggleButton)(this.radioRestoreBackupSourceDbFromPolicy)).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreBackupSourceDbFromPolicy_ToggleStateChanged);
            // 
            // pageBackupCopingParams
            // 
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Controls.Add(this.pictureBox2);
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Controls.Add(this.radLabel10);
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Controls.Add(this.radLabel9);
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Controls.Add(this.radLabel8);
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Controls.Add(this.radLabel7);
            this.pageBackupCopingParams.ItemSize = new System.Drawing.SizeF(72F, 28F);
            resources.ApplyResources(this.pageBackupCopingParams, "pageBackupCopingParams");
            ((System.Windows.Forms.Control)(this.pageBackupCopingParams)).Name = "pageBackupCopingParams";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // radLabel10
            // 
            resources.ApplyResources(this.radLabel10, "radLabel10");
            ((System.Windows.Forms.Control)(this.radLabel10)).Name = "radLabel10";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).AccessibleDescription = resources.GetString("radLabel10.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).AccessibleName = resources.GetString("radLabel10.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel10.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel10.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel10.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel10.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).Text = resources.GetString("radLabel10.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel10)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel10.RootElement.TextOrientation")));
            // 
            // radLabel9
            // 
            resources.ApplyResources(this.radLabel9, "radLabel9");
            ((System.Windows.Forms.Control)(this.radLabel9)).Name = "radLabel9";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).AccessibleDescription = resources.GetString("radLabel9.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).AccessibleName = resources.GetString("radLabel9.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel9.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel9.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel9.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel9.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).Text = resources.GetString("radLabel9.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel9)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel9.RootElement.TextOrientation")));
            // 
            // radLabel8
            // 
            resources.ApplyResources(this.radLabel8, "radLabel8");
            ((System.Windows.Forms.Control)(this.radLabel8)).Name = "radLabel8";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).AccessibleDescription = resources.GetString("radLabel8.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).AccessibleName = resources.GetString("radLabel8.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel8.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel8.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel8.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel8.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).Text = resources.GetString("radLabel8.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel8)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel8.RootElement.TextOrientation")));
            // 
            // radLabel7
            // 
            resources.ApplyResources(this.radLabel7, "radLabel7");
            ((System.Windows.Forms.Control)(this.radLabel7)).Name = "radLabel7";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).AccessibleDescription = resources.GetString("radLabel7.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).AccessibleName = resources.GetString("radLabel7.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel7.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel7.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel7.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel7.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).Text = resources.GetString("radLabel7.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel7)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel7.RootElement.TextOrientation")));
            // 
            // pageShellScriptExecParams
            // 
            ((System.Windows.Forms.Control)(this.pageShellScriptExecParams)).Controls.Add(this.rbExecuteShellOnServerSide);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecParams)).Controls.Add(this.rbExecuteShellOnSelnorenSide);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecParams)).Controls.Add(this.radLabel11);
            this.pageShellScriptExecParams.ItemSize = new System.Drawing.SizeF(72F, 28F);
            resources.ApplyResources(this.pageShellScriptExecParams, "pageShellScriptExecParams");
            ((System.Windows.Forms.Control)(this.pageShellScriptExecParams)).Name = "pageShellScriptExecParams";
            // 
            // rbExecuteShellOnServerSide
            // 
            resources.ApplyResources(this.rbExecuteShellOnServerSide, "rbExecuteShellOnServerSide");
            ((System.Windows.Forms.Control)(this.rbExecuteShellOnServerSide)).Name = "rbExecuteShellOnServerSide";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).AccessibleDescription = resources.GetString("rbExecuteShellOnServerSide.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).AccessibleName = resources.GetString("rbExecuteShellOnServerSide.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecuteShellOnServerSide.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).AngleTransform = ((float)(resources.GetObject("rbExecuteShellOnServerSide.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).FlipText = ((bool)(resources.GetObject("rbExecuteShellOnServerSide.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbExecuteShellOnServerSide.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).Text = resources.GetString("rbExecuteShellOnServerSide.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnServerSide)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbExecuteShellOnServerSide.RootElement.TextOrientation")));
            this.rbExecuteShellOnServerSide.TabStop = false;
            // 
            // rbExecuteShellOnSelnorenSide
            // 
            ((Telerik.WinControls.UI.RadToggleButton)(this.rbExecuteShellOnSelnorenSide)).CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.rbExecuteShellOnSelnorenSide, "rbExecuteShellOnSelnorenSide");
            ((System.Windows.Forms.Control)(this.rbExecuteShellOnSelnorenSide)).Name = "rbExecuteShellOnSelnorenSide";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).AccessibleDescription = resources.GetString("rbExecuteShellOnSelnorenSide.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).AccessibleName = resources.GetString("rbExecuteShellOnSelnorenSide.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecuteShellOnSelnorenSide.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).AngleTransform = ((float)(resources.GetObject("rbExecuteShellOnSelnorenSide.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).FlipText = ((bool)(resources.GetObject("rbExecuteShellOnSelnorenSide.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbExecuteShellOnSelnorenSide.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).Text = resources.GetString("rbExecuteShellOnSelnorenSide.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.rbExecuteShellOnSelnorenSide)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbExecuteShellOnSelnorenSide.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.rbExecuteShellOnSelnorenSide)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel11
            // 
            resources.ApplyResources(this.radLabel11, "radLabel11");
            ((System.Windows.Forms.Control)(this.radLabel11)).Name = "radLabel11";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).AccessibleDescription = resources.GetString("radLabel11.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).AccessibleName = resources.GetString("radLabel11.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel11.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel11.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel11.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel11.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).Text = resources.GetString("radLabel11.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel11)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel11.RootElement.TextOrientation")));
            // 
            // pageShellScriptExecCommands
            // 
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.btnAddMacrosToShellScript);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.checkUseShellScriptInStandaloneSelnorenJob);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.checkPassDbName_NonTSQL);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.dropDownExecShellEncodings);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.radLabel13);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.cbExecShellMsgLogInScript);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.tbShellScript);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.dropDownScriptExtension);
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Controls.Add(this.radLabel12);
            this.pageShellScriptExecCommands.ItemSize = new System.Drawing.SizeF(45F, 28F);
            resources.ApplyResources(this.pageShellScriptExecCommands, "pageShellScriptExecCommands");
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).Name = "pageShellScriptExecCommands";
            ((System.Windows.Forms.Control)(this.pageShellScriptExecCommands)).VisibleChanged += new System.EventHandler(this.pageShellScriptExecCommands_VisibleChanged);
            // 
            // btnAddMacrosToShellScript
            // 
            resources.ApplyResources(this.btnAddMacrosToShellScript, "btnAddMacrosToShellScript");
            ((System.Windows.Forms.Control)(this.btnAddMacrosToShellScript)).Name = "btnAddMacrosToShellScript";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).AccessibleDescription = resources.GetString("btnAddMacrosToShellScript.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).AccessibleName = resources.GetString("btnAddMacrosToShellScript.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddMacrosToShellScript.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).AngleTransform = ((float)(resources.GetObject("btnAddMacrosToShellScript.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).FlipText = ((bool)(resources.GetObject("btnAddMacrosToShellScript.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnAddMacrosToShellScript.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).Text = resources.GetString("btnAddMacrosToShellScript.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnAddMacrosToShellScript)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnAddMacrosToShellScript.RootElement.TextOrientation")));
            ((System.Windows.Forms.Control)(this.btnAddMacrosToShellScript)).Click += new System.EventHandler(this.btnAddMacrosToShellScript_Click);
            ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadButtonElement)(this.btnAddMacrosToShellScript.GetChildAt(0))))).Text = resources.GetString("resource.Text1");
            ((Telerik.WinControls.RadElement)(((Telerik.WinControls.UI.RadButtonElement)(this.btnAddMacrosToShellScript.GetChildAt(0))))).ToolTipText = resources.GetString("resource.ToolTipText1");
            // 
            // checkUseShellScriptInStandaloneSelnorenJob
            // 
            ((Telerik.WinControls.UI.RadToggleButton)(this.checkUseShellScriptInStandaloneSelnorenJob)).CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkUseShellScriptInStandaloneSelnorenJob, "checkUseShellScriptInStandaloneSelnorenJob");
            ((System.Windows.Forms.Control)(this.checkUseShellScriptInStandaloneSelnorenJob)).Name = "checkUseShellScriptInStandaloneSelnorenJob";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).AccessibleDescription = resources.GetString("checkUseShellScriptInStandaloneSelnorenJob.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).AccessibleName = resources.GetString("checkUseShellScriptInStandaloneSelnorenJob.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkUseShellScriptInStandaloneSelnorenJob.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).AngleTransform = ((float)(resources.GetObject("checkUseShellScriptInStandaloneSelnorenJob.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).FlipText = ((bool)(resources.GetObject("checkUseShellScriptInStandaloneSelnorenJob.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkUseShellScriptInStandaloneSelnorenJob.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).Text = resources.GetString("checkUseShellScriptInStandaloneSelnorenJob.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkUseShellScriptInStandaloneSelnorenJob)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkUseShellScriptInStandaloneSelnorenJob.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.checkUseShellScriptInStandaloneSelnorenJob)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            ((Telerik.WinControls.UI.RadToggleButton)(this.checkUseShellScriptInStandaloneSelnorenJob)).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkUseShellScriptInStandaloneSelnorenJob_ToggleStateChanged);
            // 
            // checkPassDbName_NonTSQL
            // 
            resources.ApplyResources(this.checkPassDbName_NonTSQL, "checkPassDbName_NonTSQL");
            ((System.Windows.Forms.Control)(this.checkPassDbName_NonTSQL)).Name = "checkPassDbName_NonTSQL";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).AccessibleDescription = resources.GetString("checkPassDbName_NonTSQL.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).AccessibleName = resources.GetString("checkPassDbName_NonTSQL.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkPassDbName_NonTSQL.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).AngleTransform = ((float)(resources.GetObject("checkPassDbName_NonTSQL.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).FlipText = ((bool)(resources.GetObject("checkPassDbName_NonTSQL.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkPassDbName_NonTSQL.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).Text = resources.GetString("checkPassDbName_NonTSQL.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.checkPassDbName_NonTSQL)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkPassDbName_NonTSQL.RootElement.TextOrientation")));
            // 
            // dropDownExecShellEncodings
            // 
            resources.ApplyResources(this.dropDownExecShellEncodings, "dropDownExecShellEncodings");
            this.dropDownExecShellEncodings.DefaultItemsCountInDropDown = 14;
            this.dropDownExecShellEncodings.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.dropDownExecShellEncodings)).Name = "dropDownExecShellEncodings";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).AccessibleDescription = resources.GetString("dropDownExecShellEncodings.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).AccessibleName = resources.GetString("dropDownExecShellEncodings.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("dropDownExecShellEncodings.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).AngleTransform = ((float)(resources.GetObject("dropDownExecShellEncodings.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).FlipText = ((bool)(resources.GetObject("dropDownExecShellEncodings.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dropDownExecShellEncodings.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).Text = resources.GetString("dropDownExecShellEncodings.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownExecShellEncodings)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dropDownExecShellEncodings.RootElement.TextOrientation")));
            this.dropDownExecShellEncodings.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.dropDownEncodings_VisualListItemFormatting);
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.dropDownExecShellEncodings.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            // 
            // radLabel13
            // 
            resources.ApplyResources(this.radLabel13, "radLabel13");
            ((System.Windows.Forms.Control)(this.radLabel13)).Name = "radLabel13";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).AccessibleDescription = resources.GetString("radLabel13.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).AccessibleName = resources.GetString("radLabel13.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel13.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel13.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel13.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel13.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).Text = resources.GetString("radLabel13.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel13)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel13.RootElement.TextOrientation")));
            // 
            // cbExecShellMsgLogInScript
            // 
            resources.ApplyResources(this.cbExecShellMsgLogInScript, "cbExecShellMsgLogInScript");
            ((System.Windows.Forms.Control)(this.cbExecShellMsgLogInScript)).Name = "cbExecShellMsgLogInScript";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).AccessibleDescription = resources.GetString("cbExecShellMsgLogInScript.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).AccessibleName = resources.GetString("cbExecShellMsgLogInScript.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbExecShellMsgLogInScript.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).AngleTransform = ((float)(resources.GetObject("cbExecShellMsgLogInScript.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).FlipText = ((bool)(resources.GetObject("cbExecShellMsgLogInScript.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbExecShellMsgLogInScript.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).Text = resources.GetString("cbExecShellMsgLogInScript.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbExecShellMsgLogInScript)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbExecShellMsgLogInScript.RootElement.TextOrientation")));
            // 
            // tbShellScript
            // 
            resources.ApplyResources(this.tbShellScript, "tbShellScript");
            this.tbShellScript.Name = "tbShellScript";
            this.tbShellScript.Styles.BraceBad.FontName = "Verdana\0";
            this.tbShellScript.Styles.BraceLight.FontName = "Verdana\0";
            this.tbShellScript.Styles.ControlChar.FontName = "Verdana\0";
            this.tbShellScript.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.tbShellScript.Styles.Default.FontName = "Verdana\0";
            this.tbShellScript.Styles.IndentGuide.FontName = "Verdana\0";
            this.tbShellScript.Styles.LastPredefined.FontName = "Verdana\0";
            this.tbShellScript.Styles.LineNumber.FontName = "Verdana\0";
            this.tbShellScript.Styles.Max.FontName = "Verdana\0";
            // 
            // dropDownScriptExtension
            // 
            resources.ApplyResources(this.dropDownScriptExtension, "dropDownScriptExtension");
            ((System.Windows.Forms.Control)(this.dropDownScriptExtension)).Name = "dropDownScriptExtension";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).AccessibleDescription = resources.GetString("dropDownScriptExtension.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).AccessibleName = resources.GetString("dropDownScriptExtension.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("dropDownScriptExtension.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).AngleTransform = ((float)(resources.GetObject("dropDownScriptExtension.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).FlipText = ((bool)(resources.GetObject("dropDownScriptExtension.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dropDownScriptExtension.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).Text = resources.GetString("dropDownScriptExtension.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.dropDownScriptExtension)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dropDownScriptExtension.RootElement.TextOrientation")));
            ((System.Windows.Forms.Control)(this.dropDownScriptExtension)).TextChanged += new System.EventHandler(this.dropDownScriptExtension_TextChanged);
            // 
            // radLabel12
            // 
            resources.ApplyResources(this.radLabel12, "radLabel12");
            ((System.Windows.Forms.Control)(this.radLabel12)).Name = "radLabel12";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).AccessibleDescription = resources.GetString("radLabel12.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).AccessibleName = resources.GetString("radLabel12.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel12.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel12.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel12.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel12.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).Text = resources.GetString("radLabel12.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel12)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel12.RootElement.TextOrientation")));
            // 
            // pageCreateRestorationPlan
            // 
            ((System.Windows.Forms.Control)(this.pageCreateRestorationPlan)).Controls.Add(this.radGroupBox5);
            ((System.Windows.Forms.Control)(this.pageCreateRestorationPlan)).Controls.Add(this.radGroupBox6);
            ((System.Windows.Forms.Control)(this.pageCreateRestorationPlan)).Controls.Add(this.radLabel4);
            ((System.Windows.Forms.Control)(this.pageCreateRestorationPlan)).Controls.Add(this.pictureBox3);
            this.pageCreateRestorationPlan.ItemSize = new System.Drawing.SizeF(72F, 28F);
            resources.ApplyResources(this.pageCreateRestorationPlan, "pageCreateRestorationPlan");
            ((System.Windows.Forms.Control)(this.pageCreateRestorationPlan)).Name = "pageCreateRestorationPlan";
            // 
            // radGroupBox5
            // 
            ((System.Windows.Forms.Control)(this.radGroupBox5)).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox5, "radGroupBox5");
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.radLabel16);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.ddCRP_Connections);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.cbCRP_CopyMissingFile);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.tbCRP_PlanFileName);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.btnCRP_EditConnection);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Controls.Add(this.radLabel17);
            ((System.Windows.Forms.Control)(this.radGroupBox5)).Name = "radGroupBox5";
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).AccessibleDescription = resources.GetString("radGroupBox5.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).AccessibleName = resources.GetString("radGroupBox5.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox5.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).AngleTransform = ((float)(resources.GetObject("radGroupBox5.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).FlipText = ((bool)(resources.GetObject("radGroupBox5.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox5.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).Text = resources.GetString("radGroupBox5.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radGroupBox5)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox5.RootElement.TextOrientation")));
            // 
            // radLabel16
            // 
            resources.ApplyResources(this.radLabel16, "radLabel16");
            ((System.Windows.Forms.Control)(this.radLabel16)).Name = "radLabel16";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).AccessibleDescription = resources.GetString("radLabel16.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).AccessibleName = resources.GetString("radLabel16.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel16.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).AngleTransform = ((float)(resources.GetObject("radLabel16.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).FlipText = ((bool)(resources.GetObject("radLabel16.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel16.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).Text = resources.GetString("radLabel16.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.radLabel16)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel16.RootElement.TextOrientation")));
            // 
            // ddCRP_Connections
            // 
            resources.ApplyResources(this.ddCRP_Connections, "ddCRP_Connections");
            this.ddCRP_Connections.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.ddCRP_Connections)).Name = "ddCRP_Connections";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).AccessibleDescription = resources.GetString("ddCRP_Connections.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).AccessibleName = resources.GetString("ddCRP_Connections.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ddCRP_Connections.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).AngleTransform = ((float)(resources.GetObject("ddCRP_Connections.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).FlipText = ((bool)(resources.GetObject("ddCRP_Connections.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ddCRP_Connections.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).Text = resources.GetString("ddCRP_Connections.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.ddCRP_Connections)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ddCRP_Connections.RootElement.TextOrientation")));
            this.ddCRP_Connections.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddCRP_Connections_SelectedIndexChanged);
            this.ddCRP_Connections.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddCRP_Connections_SelectedIndexChanging);
            // 
            // cbCRP_CopyMissingFile
            // 
            ((Telerik.WinControls.UI.RadToggleButton)(this.cbCRP_CopyMissingFile)).CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cbCRP_CopyMissingFile, "cbCRP_CopyMissingFile");
            ((System.Windows.Forms.Control)(this.cbCRP_CopyMissingFile)).Name = "cbCRP_CopyMissingFile";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).AccessibleDescription = resources.GetString("cbCRP_CopyMissingFile.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).AccessibleName = resources.GetString("cbCRP_CopyMissingFile.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbCRP_CopyMissingFile.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).AngleTransform = ((float)(resources.GetObject("cbCRP_CopyMissingFile.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).FlipText = ((bool)(resources.GetObject("cbCRP_CopyMissingFile.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbCRP_CopyMissingFile.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).Text = resources.GetString("cbCRP_CopyMissingFile.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.cbCRP_CopyMissingFile)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbCRP_CopyMissingFile.RootElement.TextOrientation")));
            ((Telerik.WinControls.UI.RadToggleButton)(this.cbCRP_CopyMissingFile)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // tbCRP_PlanFileName
            // 
            resources.ApplyResources(this.tbCRP_PlanFileName, "tbCRP_PlanFileName");
            ((System.Windows.Forms.Control)(this.tbCRP_PlanFileName)).Name = "tbCRP_PlanFileName";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).AccessibleDescription = resources.GetString("tbCRP_PlanFileName.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).AccessibleName = resources.GetString("tbCRP_PlanFileName.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbCRP_PlanFileName.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).AngleTransform = ((float)(resources.GetObject("tbCRP_PlanFileName.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).FlipText = ((bool)(resources.GetObject("tbCRP_PlanFileName.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbCRP_PlanFileName.RootElement.Margin")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).Text = resources.GetString("tbCRP_PlanFileName.RootElement.Text");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.tbCRP_PlanFileName)).RootElement).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbCRP_PlanFileName.RootElement.TextOrientation")));
            // 
            // btnCRP_EditConnection
            // 
            resources.ApplyResources(this.btnCRP_EditConnection, "btnCRP_EditConnection");
            ((System.Windows.Forms.Control)(this.btnCRP_EditConnection)).Name = "btnCRP_EditConnection";
            // 
            // 
            // 
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).AccessibleDescription = resources.GetString("btnCRP_EditConnection.RootElement.AccessibleDescription");
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).AccessibleName = resources.GetString("btnCRP_EditConnection.RootElement.AccessibleName");
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCRP_EditConnection.RootElement.Alignment")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).AngleTransform = ((float)(resources.GetObject("btnCRP_EditConnection.RootElement.AngleTransform")));
            ((Telerik.WinControls.RadItem)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).FlipText = ((bool)(resources.GetObject("btnCRP_EditConnection.RootElement.FlipText")));
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)(this.btnCRP_EditConnection)).RootElement).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCRP_EditConnection.RootElement.Margin")));
        }

        #endregion
    }
}
