namespace UCCA
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.buttonConfigure = new System.Windows.Forms.Button();
			this.buttonCacheStart = new System.Windows.Forms.Button();
			this.buttonCacheStop = new System.Windows.Forms.Button();
			this.tbEventDetail = new System.Windows.Forms.TextBox();
			this.textBoxConfig = new System.Windows.Forms.TextBox();
			this.buttonDoAction = new System.Windows.Forms.Button();
			this.comboBoxClass = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.buttonLoad = new System.Windows.Forms.Button();
			this.textBoxContactId = new System.Windows.Forms.TextBox();
			this.buttonGetContactData = new System.Windows.Forms.Button();
			this.textBoxErrors = new System.Windows.Forms.TextBox();
			this.listBoxEvents = new System.Windows.Forms.ListBox();
			this.textBoxAddin = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonConfigNew = new System.Windows.Forms.Button();
			this.buttonGetPicture = new System.Windows.Forms.Button();
			this.pictureBoxPicture = new System.Windows.Forms.PictureBox();
			this.buttonGetProperty = new System.Windows.Forms.Button();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.buttonUnload = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxAddins = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.buttonTime = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxFindWhat = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxFindWhere = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxFindWho = new System.Windows.Forms.TextBox();
			this.textBoxFindLimit = new System.Windows.Forms.TextBox();
			this.textBoxFindTel = new System.Windows.Forms.TextBox();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.labelCacheCount = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lblWait = new System.Windows.Forms.Label();
			this.buttonSpecial = new System.Windows.Forms.Button();
			this.comboBoxAction = new System.Windows.Forms.ComboBox();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBoxClientConfig = new System.Windows.Forms.ComboBox();
			this.treeViewDetail = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonConfigure
			// 
			this.buttonConfigure.Location = new System.Drawing.Point(44, 235);
			this.buttonConfigure.Name = "buttonConfigure";
			this.buttonConfigure.Size = new System.Drawing.Size(99, 23);
			this.buttonConfigure.TabIndex = 9;
			this.buttonConfigure.Text = "Phone config...";
			this.buttonConfigure.UseVisualStyleBackColor = true;
			this.buttonConfigure.Click += new System.EventHandler(this.buttonConfigure_Click);
			// 
			// buttonCacheStart
			// 
			this.buttonCacheStart.Location = new System.Drawing.Point(138, 491);
			this.buttonCacheStart.Name = "buttonCacheStart";
			this.buttonCacheStart.Size = new System.Drawing.Size(75, 23);
			this.buttonCacheStart.TabIndex = 28;
			this.buttonCacheStart.Text = "start";
			this.buttonCacheStart.UseVisualStyleBackColor = true;
			this.buttonCacheStart.Click += new System.EventHandler(this.buttonCacheStart_Click);
			// 
			// buttonCacheStop
			// 
			this.buttonCacheStop.Location = new System.Drawing.Point(219, 491);
			this.buttonCacheStop.Name = "buttonCacheStop";
			this.buttonCacheStop.Size = new System.Drawing.Size(75, 23);
			this.buttonCacheStop.TabIndex = 29;
			this.buttonCacheStop.Text = "stop";
			this.buttonCacheStop.UseVisualStyleBackColor = true;
			this.buttonCacheStop.Click += new System.EventHandler(this.buttonCacheStop_Click);
			// 
			// tbEventDetail
			// 
			this.tbEventDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbEventDetail.Location = new System.Drawing.Point(459, 36);
			this.tbEventDetail.Multiline = true;
			this.tbEventDetail.Name = "tbEventDetail";
			this.tbEventDetail.Size = new System.Drawing.Size(294, 615);
			this.tbEventDetail.TabIndex = 44;
			// 
			// textBoxConfig
			// 
			this.textBoxConfig.Location = new System.Drawing.Point(44, 264);
			this.textBoxConfig.Name = "textBoxConfig";
			this.textBoxConfig.Size = new System.Drawing.Size(250, 20);
			this.textBoxConfig.TabIndex = 11;
			// 
			// buttonDoAction
			// 
			this.buttonDoAction.Location = new System.Drawing.Point(138, 569);
			this.buttonDoAction.Name = "buttonDoAction";
			this.buttonDoAction.Size = new System.Drawing.Size(75, 23);
			this.buttonDoAction.TabIndex = 36;
			this.buttonDoAction.Text = "doaction";
			this.buttonDoAction.UseVisualStyleBackColor = true;
			this.buttonDoAction.Click += new System.EventHandler(this.buttonShowContact_Click);
			// 
			// comboBoxClass
			// 
			this.comboBoxClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxClass.FormattingEnabled = true;
			this.comboBoxClass.Items.AddRange(new object[] {
			"Sugar",
			"NetSuite",
			"salesforce.com"});
			this.comboBoxClass.Location = new System.Drawing.Point(44, 107);
			this.comboBoxClass.Name = "comboBoxClass";
			this.comboBoxClass.Size = new System.Drawing.Size(250, 21);
			this.comboBoxClass.TabIndex = 5;
			this.comboBoxClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxClass_SelectedIndexChanged);
			// 
			// timer1
			// 
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(219, 290);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(75, 23);
			this.buttonLoad.TabIndex = 13;
			this.buttonLoad.Text = "init/load";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// textBoxContactId
			// 
			this.textBoxContactId.Location = new System.Drawing.Point(80, 542);
			this.textBoxContactId.Name = "textBoxContactId";
			this.textBoxContactId.Size = new System.Drawing.Size(52, 20);
			this.textBoxContactId.TabIndex = 32;
			// 
			// buttonGetContactData
			// 
			this.buttonGetContactData.Location = new System.Drawing.Point(219, 540);
			this.buttonGetContactData.Name = "buttonGetContactData";
			this.buttonGetContactData.Size = new System.Drawing.Size(75, 23);
			this.buttonGetContactData.TabIndex = 34;
			this.buttonGetContactData.Text = "getdata";
			this.buttonGetContactData.UseVisualStyleBackColor = true;
			this.buttonGetContactData.Click += new System.EventHandler(this.buttonGetContactData_Click);
			// 
			// textBoxErrors
			// 
			this.textBoxErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxErrors.Location = new System.Drawing.Point(759, 36);
			this.textBoxErrors.Multiline = true;
			this.textBoxErrors.Name = "textBoxErrors";
			this.textBoxErrors.Size = new System.Drawing.Size(165, 615);
			this.textBoxErrors.TabIndex = 45;
			// 
			// listBoxEvents
			// 
			this.listBoxEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxEvents.FormattingEnabled = true;
			this.listBoxEvents.IntegralHeight = false;
			this.listBoxEvents.Location = new System.Drawing.Point(310, 36);
			this.listBoxEvents.Name = "listBoxEvents";
			this.listBoxEvents.Size = new System.Drawing.Size(143, 494);
			this.listBoxEvents.TabIndex = 43;
			this.listBoxEvents.SelectedIndexChanged += new System.EventHandler(this.listBoxEvents_SelectedIndexChanged);
			// 
			// textBoxAddin
			// 
			this.textBoxAddin.Location = new System.Drawing.Point(44, 81);
			this.textBoxAddin.Name = "textBoxAddin";
			this.textBoxAddin.Size = new System.Drawing.Size(169, 20);
			this.textBoxAddin.TabIndex = 3;
			this.textBoxAddin.TextChanged += new System.EventHandler(this.textBoxAddin_TextChanged);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(219, 79);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 4;
			this.buttonBrowse.Text = "browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Addins|addin*.dll|All files|*.*";
			// 
			// buttonConfigNew
			// 
			this.buttonConfigNew.Location = new System.Drawing.Point(195, 235);
			this.buttonConfigNew.Name = "buttonConfigNew";
			this.buttonConfigNew.Size = new System.Drawing.Size(99, 23);
			this.buttonConfigNew.TabIndex = 10;
			this.buttonConfigNew.Text = "Connect config...";
			this.buttonConfigNew.UseVisualStyleBackColor = true;
			this.buttonConfigNew.Click += new System.EventHandler(this.buttonConfigNew_Click);
			// 
			// buttonGetPicture
			// 
			this.buttonGetPicture.Location = new System.Drawing.Point(219, 569);
			this.buttonGetPicture.Name = "buttonGetPicture";
			this.buttonGetPicture.Size = new System.Drawing.Size(75, 23);
			this.buttonGetPicture.TabIndex = 37;
			this.buttonGetPicture.Text = "getpicture";
			this.buttonGetPicture.UseVisualStyleBackColor = true;
			this.buttonGetPicture.Click += new System.EventHandler(this.buttonGetPicture_Click);
			// 
			// pictureBoxPicture
			// 
			this.pictureBoxPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBoxPicture.Location = new System.Drawing.Point(310, 536);
			this.pictureBoxPicture.Name = "pictureBoxPicture";
			this.pictureBoxPicture.Size = new System.Drawing.Size(143, 113);
			this.pictureBoxPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxPicture.TabIndex = 31;
			this.pictureBoxPicture.TabStop = false;
			this.pictureBoxPicture.Click += new System.EventHandler(this.pictureBoxPicture_Click);
			// 
			// buttonGetProperty
			// 
			this.buttonGetProperty.Location = new System.Drawing.Point(138, 540);
			this.buttonGetProperty.Name = "buttonGetProperty";
			this.buttonGetProperty.Size = new System.Drawing.Size(75, 23);
			this.buttonGetProperty.TabIndex = 33;
			this.buttonGetProperty.Text = "getproperty";
			this.buttonGetProperty.UseVisualStyleBackColor = true;
			this.buttonGetProperty.Click += new System.EventHandler(this.buttonProp_Click);
			// 
			// buttonCreate
			// 
			this.buttonCreate.Location = new System.Drawing.Point(219, 188);
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(75, 23);
			this.buttonCreate.TabIndex = 7;
			this.buttonCreate.Text = "create";
			this.buttonCreate.UseVisualStyleBackColor = true;
			this.buttonCreate.Click += new System.EventHandler(this.buttonInit_Click);
			// 
			// buttonUnload
			// 
			this.buttonUnload.Location = new System.Drawing.Point(219, 627);
			this.buttonUnload.Name = "buttonUnload";
			this.buttonUnload.Size = new System.Drawing.Size(75, 23);
			this.buttonUnload.TabIndex = 42;
			this.buttonUnload.Text = "unload";
			this.buttonUnload.UseVisualStyleBackColor = true;
			this.buttonUnload.Click += new System.EventHandler(this.buttonUnload_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(12, 9);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(157, 21);
			this.label10.TabIndex = 0;
			this.label10.Text = "1. select addin to use:";
			// 
			// comboBoxAddins
			// 
			this.comboBoxAddins.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.comboBoxAddins.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxAddins.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxAddins.Enabled = false;
			this.comboBoxAddins.FormattingEnabled = true;
			this.comboBoxAddins.Location = new System.Drawing.Point(44, 33);
			this.comboBoxAddins.Name = "comboBoxAddins";
			this.comboBoxAddins.Size = new System.Drawing.Size(250, 21);
			this.comboBoxAddins.TabIndex = 37;
			this.comboBoxAddins.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxAddins_DrawItem);
			this.comboBoxAddins.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddins_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(25, 57);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(92, 21);
			this.label11.TabIndex = 2;
			this.label11.Text = "...or browse:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(12, 187);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(184, 21);
			this.label12.TabIndex = 6;
			this.label12.Text = "2. create an instance of it:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label13.Location = new System.Drawing.Point(12, 210);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(108, 21);
			this.label13.TabIndex = 8;
			this.label13.Text = "3. configure it:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(157, 234);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(25, 21);
			this.label14.TabIndex = 41;
			this.label14.Text = "or";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label15.Location = new System.Drawing.Point(12, 289);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(150, 21);
			this.label15.TabIndex = 12;
			this.label15.Text = "4. initialize && load it:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label16.Location = new System.Drawing.Point(12, 312);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(125, 21);
			this.label16.TabIndex = 14;
			this.label16.Text = "5. test searching:";
			// 
			// buttonTime
			// 
			this.buttonTime.Location = new System.Drawing.Point(219, 598);
			this.buttonTime.Name = "buttonTime";
			this.buttonTime.Size = new System.Drawing.Size(75, 23);
			this.buttonTime.TabIndex = 40;
			this.buttonTime.Text = "time";
			this.buttonTime.UseVisualStyleBackColor = true;
			this.buttonTime.Click += new System.EventHandler(this.buttonTime_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(77, 417);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 13);
			this.label9.TabIndex = 21;
			this.label9.Text = "what:";
			// 
			// textBoxFindWhat
			// 
			this.textBoxFindWhat.Location = new System.Drawing.Point(161, 414);
			this.textBoxFindWhat.Name = "textBoxFindWhat";
			this.textBoxFindWhat.Size = new System.Drawing.Size(133, 20);
			this.textBoxFindWhat.TabIndex = 22;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(77, 446);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 13);
			this.label6.TabIndex = 23;
			this.label6.Text = "max:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(77, 391);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "where:";
			// 
			// textBoxFindWhere
			// 
			this.textBoxFindWhere.Location = new System.Drawing.Point(161, 388);
			this.textBoxFindWhere.Name = "textBoxFindWhere";
			this.textBoxFindWhere.Size = new System.Drawing.Size(133, 20);
			this.textBoxFindWhere.TabIndex = 20;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(77, 365);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "who:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(77, 339);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(21, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "tel:";
			this.label3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label3_MouseDoubleClick);
			// 
			// textBoxFindWho
			// 
			this.textBoxFindWho.Location = new System.Drawing.Point(161, 362);
			this.textBoxFindWho.Name = "textBoxFindWho";
			this.textBoxFindWho.Size = new System.Drawing.Size(133, 20);
			this.textBoxFindWho.TabIndex = 18;
			// 
			// textBoxFindLimit
			// 
			this.textBoxFindLimit.Location = new System.Drawing.Point(161, 443);
			this.textBoxFindLimit.Name = "textBoxFindLimit";
			this.textBoxFindLimit.Size = new System.Drawing.Size(52, 20);
			this.textBoxFindLimit.TabIndex = 24;
			this.textBoxFindLimit.Text = "10";
			// 
			// textBoxFindTel
			// 
			this.textBoxFindTel.Location = new System.Drawing.Point(161, 336);
			this.textBoxFindTel.Name = "textBoxFindTel";
			this.textBoxFindTel.Size = new System.Drawing.Size(133, 20);
			this.textBoxFindTel.TabIndex = 16;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(219, 443);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 25;
			this.buttonSearch.Text = "search";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(25, 467);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(94, 21);
			this.label7.TabIndex = 26;
			this.label7.Text = "...or caching:";
			// 
			// labelCacheCount
			// 
			this.labelCacheCount.Location = new System.Drawing.Point(80, 496);
			this.labelCacheCount.Name = "labelCacheCount";
			this.labelCacheCount.Size = new System.Drawing.Size(52, 18);
			this.labelCacheCount.TabIndex = 27;
			this.labelCacheCount.Text = "0";
			this.labelCacheCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(25, 517);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(133, 21);
			this.label2.TabIndex = 30;
			this.label2.Text = "...or anything else:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(38, 545);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 13);
			this.label8.TabIndex = 31;
			this.label8.Text = "value:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label17.Location = new System.Drawing.Point(12, 626);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(178, 21);
			this.label17.TabIndex = 41;
			this.label17.Text = "6. unload when finished:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(306, 9);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(58, 21);
			this.label18.TabIndex = 61;
			this.label18.Text = "events:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label19.Location = new System.Drawing.Point(455, 9);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(93, 21);
			this.label19.TabIndex = 62;
			this.label19.Text = "event detail:";
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(755, 9);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(55, 21);
			this.label20.TabIndex = 63;
			this.label20.Text = "errors:";
			// 
			// lblWait
			// 
			this.lblWait.BackColor = System.Drawing.Color.White;
			this.lblWait.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWait.Location = new System.Drawing.Point(48, 34);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(226, 19);
			this.lblWait.TabIndex = 1;
			this.lblWait.Text = "Please wait...";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblWait.UseWaitCursor = true;
			// 
			// buttonSpecial
			// 
			this.buttonSpecial.Location = new System.Drawing.Point(138, 598);
			this.buttonSpecial.Name = "buttonSpecial";
			this.buttonSpecial.Size = new System.Drawing.Size(75, 23);
			this.buttonSpecial.TabIndex = 39;
			this.buttonSpecial.Text = "special";
			this.buttonSpecial.UseVisualStyleBackColor = true;
			this.buttonSpecial.Click += new System.EventHandler(this.buttonSpecial_Click);
			// 
			// comboBoxAction
			// 
			this.comboBoxAction.FormattingEnabled = true;
			this.comboBoxAction.Items.AddRange(new object[] {
			"ShowContact",
			"CreatePhoneActivity",
			"ShowAppointment",
			"CreateAppointment"});
			this.comboBoxAction.Location = new System.Drawing.Point(41, 571);
			this.comboBoxAction.Name = "comboBoxAction";
			this.comboBoxAction.Size = new System.Drawing.Size(91, 21);
			this.comboBoxAction.TabIndex = 35;
			this.comboBoxAction.Text = "ShowContact";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Location = new System.Drawing.Point(41, 600);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(91, 21);
			this.comboBoxLanguage.TabIndex = 38;
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			this.comboBoxLanguage.TextChanged += new System.EventHandler(this.comboBoxLanguage_TextChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label21.Location = new System.Drawing.Point(25, 131);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(165, 21);
			this.label21.TabIndex = 64;
			this.label21.Text = "...or use a client config:";
			// 
			// comboBoxClientConfig
			// 
			this.comboBoxClientConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxClientConfig.Enabled = false;
			this.comboBoxClientConfig.FormattingEnabled = true;
			this.comboBoxClientConfig.Location = new System.Drawing.Point(44, 155);
			this.comboBoxClientConfig.Name = "comboBoxClientConfig";
			this.comboBoxClientConfig.Size = new System.Drawing.Size(250, 21);
			this.comboBoxClientConfig.TabIndex = 65;
			this.comboBoxClientConfig.SelectedIndexChanged += new System.EventHandler(this.comboBoxClientCfg_SelectedIndexChanged);
			// 
			// treeViewDetail
			// 
			this.treeViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewDetail.Location = new System.Drawing.Point(459, 36);
			this.treeViewDetail.Name = "treeViewDetail";
			this.treeViewDetail.ShowNodeToolTips = true;
			this.treeViewDetail.Size = new System.Drawing.Size(294, 615);
			this.treeViewDetail.TabIndex = 66;
			this.treeViewDetail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDetail_AfterSelect);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(934, 659);
			this.Controls.Add(this.treeViewDetail);
			this.Controls.Add(this.comboBoxClientConfig);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.comboBoxLanguage);
			this.Controls.Add(this.comboBoxAction);
			this.Controls.Add(this.buttonSpecial);
			this.Controls.Add(this.lblWait);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelCacheCount);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.buttonTime);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.textBoxFindWhat);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxFindWhere);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxFindWho);
			this.Controls.Add(this.textBoxFindLimit);
			this.Controls.Add(this.textBoxFindTel);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.comboBoxAddins);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.buttonUnload);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.buttonGetProperty);
			this.Controls.Add(this.pictureBoxPicture);
			this.Controls.Add(this.buttonGetPicture);
			this.Controls.Add(this.buttonConfigNew);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxAddin);
			this.Controls.Add(this.listBoxEvents);
			this.Controls.Add(this.textBoxErrors);
			this.Controls.Add(this.buttonGetContactData);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxContactId);
			this.Controls.Add(this.buttonLoad);
			this.Controls.Add(this.comboBoxClass);
			this.Controls.Add(this.buttonDoAction);
			this.Controls.Add(this.textBoxConfig);
			this.Controls.Add(this.tbEventDetail);
			this.Controls.Add(this.buttonCacheStop);
			this.Controls.Add(this.buttonCacheStart);
			this.Controls.Add(this.buttonConfigure);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "UC Contacts Addins";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Button buttonConfigure;
		private System.Windows.Forms.Button buttonCacheStart;
		private System.Windows.Forms.Button buttonCacheStop;
		private System.Windows.Forms.TextBox tbEventDetail;
		private System.Windows.Forms.TextBox textBoxConfig;
		private System.Windows.Forms.Button buttonDoAction;
		private System.Windows.Forms.ComboBox comboBoxClass;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.TextBox textBoxContactId;
		private System.Windows.Forms.Button buttonGetContactData;
		private System.Windows.Forms.TextBox textBoxErrors;
		private System.Windows.Forms.ListBox listBoxEvents;
		private System.Windows.Forms.TextBox textBoxAddin;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonConfigNew;
		private System.Windows.Forms.Button buttonGetPicture;
		private System.Windows.Forms.PictureBox pictureBoxPicture;
		private System.Windows.Forms.Button buttonGetProperty;
		private System.Windows.Forms.Button buttonCreate;
		private System.Windows.Forms.Button buttonUnload;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox comboBoxAddins;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button buttonTime;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxFindWhat;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxFindWhere;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFindWho;
		private System.Windows.Forms.TextBox textBoxFindLimit;
		private System.Windows.Forms.TextBox textBoxFindTel;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelCacheCount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Button buttonSpecial;
		private System.Windows.Forms.ComboBox comboBoxAction;
		private System.Windows.Forms.ComboBox comboBoxLanguage;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBoxClientConfig;
		private System.Windows.Forms.TreeView treeViewDetail;
	}
}
