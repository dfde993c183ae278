namespace Syrazo.eR.DocTypes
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
            this.tree = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.dbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dbUser = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dbPass = new System.Windows.Forms.TextBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.undoAppButton = new System.Windows.Forms.Button();
            this.newAppButton = new System.Windows.Forms.Button();
            this.saveAppButton = new System.Windows.Forms.Button();
            this.labAppDescr = new System.Windows.Forms.TextBox();
            this.labAppCod = new System.Windows.Forms.TextBox();
            this.labAppId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.undoTypButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.newTypButton = new System.Windows.Forms.Button();
            this.saveTypButton = new System.Windows.Forms.Button();
            this.changeButton = new System.Windows.Forms.Button();
            this.checkLinks = new System.Windows.Forms.CheckBox();
            this.checkRes = new System.Windows.Forms.CheckBox();
            this.checkArq = new System.Windows.Forms.CheckBox();
            this.labTipoDocDescr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labTipoDocCod = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labTipoDocId = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttSprite = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textShell = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Location = new System.Drawing.Point(12, 102);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(261, 436);
            this.tree.TabIndex = 0;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "DB:";
            // 
            // dbName
            // 
            this.dbName.Location = new System.Drawing.Point(40, 6);
            this.dbName.Name = "dbName";
            this.dbName.Size = new System.Drawing.Size(116, 20);
            this.dbName.TabIndex = 2;
            this.dbName.Text = "DEMODB";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "User:";
            // 
            // dbUser
            // 
            this.dbUser.Location = new System.Drawing.Point(193, 6);
            this.dbUser.Name = "dbUser";
            this.dbUser.Size = new System.Drawing.Size(145, 20);
            this.dbUser.TabIndex = 2;
            this.dbUser.Text = "ERESULTS_V2_13R101";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(344, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Pass:";
            // 
            // dbPass
            // 
            this.dbPass.Location = new System.Drawing.Point(375, 6);
            this.dbPass.Name = "dbPass";
            this.dbPass.Size = new System.Drawing.Size(145, 20);
            this.dbPass.TabIndex = 2;
            this.dbPass.Text = "PASSWORD_PLACEHOLDER";
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(533, 4);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 3;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(614, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Disconnect";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "APLICACAO_ID:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "CODIGO:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "DESCRICAO:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.undoAppButton);
            this.groupBox1.Controls.Add(this.newAppButton);
            this.groupBox1.Controls.Add(this.saveAppButton);
            this.groupBox1.Controls.Add(this.labAppDescr);
            this.groupBox1.Controls.Add(this.labAppCod);
            this.groupBox1.Controls.Add(this.labAppId);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(279, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 112);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aplicação";
            // 
            // undoAppButton
            // 
            this.undoAppButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.undo;
            this.undoAppButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.undoAppButton.Enabled = false;
            this.undoAppButton.Location = new System.Drawing.Point(317, 19);
            this.undoAppButton.Name = "undoAppButton";
            this.undoAppButton.Size = new System.Drawing.Size(25, 26);
            this.undoAppButton.TabIndex = 11;
            this.undoAppButton.UseVisualStyleBackColor = true;
            this.undoAppButton.Visible = false;
            this.undoAppButton.Click += new System.EventHandler(this.undoAppButton_Click);
            // 
            // newAppButton
            // 
            this.newAppButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.document_plain_new;
            this.newAppButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newAppButton.Enabled = false;
            this.newAppButton.Location = new System.Drawing.Point(348, 19);
            this.newAppButton.Name = "newAppButton";
            this.newAppButton.Size = new System.Drawing.Size(25, 26);
            this.newAppButton.TabIndex = 10;
            this.newAppButton.UseVisualStyleBackColor = true;
            this.newAppButton.Click += new System.EventHandler(this.newAppButton_Click);
            // 
            // saveAppButton
            // 
            this.saveAppButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.disk_blue;
            this.saveAppButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveAppButton.Enabled = false;
            this.saveAppButton.Location = new System.Drawing.Point(379, 19);
            this.saveAppButton.Name = "saveAppButton";
            this.saveAppButton.Size = new System.Drawing.Size(25, 26);
            this.saveAppButton.TabIndex = 9;
            this.saveAppButton.UseVisualStyleBackColor = true;
            this.saveAppButton.Click += new System.EventHandler(this.saveAppButton_Click);
            // 
            // labAppDescr
            // 
            this.labAppDescr.Location = new System.Drawing.Point(130, 75);
            this.labAppDescr.Name = "labAppDescr";
            this.labAppDescr.Size = new System.Drawing.Size(274, 20);
            this.labAppDescr.TabIndex = 8;
            this.labAppDescr.TextChanged += new System.EventHandler(this.labAppId_TextChanged);
            // 
            // labAppCod
            // 
            this.labAppCod.Location = new System.Drawing.Point(130, 50);
            this.labAppCod.Name = "labAppCod";
            this.labAppCod.Size = new System.Drawing.Size(111, 20);
            this.labAppCod.TabIndex = 8;
            this.labAppCod.TextChanged += new System.EventHandler(this.labAppId_TextChanged);
            // 
            // labAppId
            // 
            this.labAppId.Location = new System.Drawing.Point(130, 25);
            this.labAppId.Name = "labAppId";
            this.labAppId.ReadOnly = true;
            this.labAppId.Size = new System.Drawing.Size(111, 20);
            this.labAppId.TabIndex = 8;
            this.labAppId.TextChanged += new System.EventHandler(this.labAppId_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.undoTypButton);
            this.groupBox2.Controls.Add(this.saveButton);
            this.groupBox2.Controls.Add(this.newTypButton);
            this.groupBox2.Controls.Add(this.saveTypButton);
            this.groupBox2.Controls.Add(this.changeButton);
            this.groupBox2.Controls.Add(this.checkLinks);
            this.groupBox2.Controls.Add(this.checkRes);
            this.groupBox2.Controls.Add(this.checkArq);
            this.groupBox2.Controls.Add(this.labTipoDocDescr);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.labTipoDocCod);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.labTipoDocId);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.pictureBox);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(279, 230);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 308);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo de Documento";
            // 
            // undoTypButton
            // 
            this.undoTypButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.undo;
            this.undoTypButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.undoTypButton.Enabled = false;
            this.undoTypButton.Location = new System.Drawing.Point(317, 16);
            this.undoTypButton.Name = "undoTypButton";
            this.undoTypButton.Size = new System.Drawing.Size(25, 26);
            this.undoTypButton.TabIndex = 14;
            this.undoTypButton.UseVisualStyleBackColor = true;
            this.undoTypButton.Visible = false;
            this.undoTypButton.Click += new System.EventHandler(this.undoTypButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(270, 261);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 15;
            this.saveButton.Text = "Guardar";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Visible = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // newTypButton
            // 
            this.newTypButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.document_plain_new;
            this.newTypButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newTypButton.Enabled = false;
            this.newTypButton.Location = new System.Drawing.Point(348, 16);
            this.newTypButton.Name = "newTypButton";
            this.newTypButton.Size = new System.Drawing.Size(25, 26);
            this.newTypButton.TabIndex = 13;
            this.newTypButton.UseVisualStyleBackColor = true;
            this.newTypButton.Click += new System.EventHandler(this.newTypButton_Click);
            // 
            // saveTypButton
            // 
            this.saveTypButton.BackgroundImage = global::Syrazo.eR.DocTypes.Properties.Resources.disk_blue;
            this.saveTypButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveTypButton.Enabled = false;
            this.saveTypButton.Location = new System.Drawing.Point(379, 16);
            this.saveTypButton.Name = "saveTypButton";
            this.saveTypButton.Size = new System.Drawing.Size(25, 26);
            this.saveTypButton.TabIndex = 12;
            this.saveTypButton.UseVisualStyleBackColor = true;
            this.saveTypButton.Click += new System.EventHandler(this.saveTypButton_Click);
            // 
            // changeButton
            // 
            this.changeButton.Enabled = false;
            this.changeButton.Location = new System.Drawing.Point(189, 261);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 15;
            this.changeButton.Text = "Alterar";
            this.changeButton.UseVisualStyleBackColor = true;
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // checkLinks
            // 
            this.checkLinks.AutoSize = true;
            this.checkLinks.Enabled = false;
            this.checkLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkLinks.Location = new System.Drawing.Point(9, 150);
            this.checkLinks.Name = "checkLinks";
            this.checkLinks.Size = new System.Drawing.Size(69, 20);
            this.checkLinks.TabIndex = 14;
            this.checkLinks.Text = "LINKS";
            this.checkLinks.UseVisualStyleBackColor = true;
            // 
            // checkRes
            // 
            this.checkRes.AutoSize = true;
            this.checkRes.Enabled = false;
            this.checkRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRes.Location = new System.Drawing.Point(9, 127);
            this.checkRes.Name = "checkRes";
            this.checkRes.Size = new System.Drawing.Size(225, 20);
            this.checkRes.TabIndex = 13;
            this.checkRes.Text = "RESULTADOS_ANALITICOS";
            this.checkRes.UseVisualStyleBackColor = true;
            // 
            // checkArq
            // 
            this.checkArq.AutoSize = true;
            this.checkArq.Enabled = false;
            this.checkArq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkArq.Location = new System.Drawing.Point(9, 104);
            this.checkArq.Name = "checkArq";
            this.checkArq.Size = new System.Drawing.Size(127, 20);
            this.checkArq.TabIndex = 12;
            this.checkArq.Text = "ARQUIVADOR";
            this.checkArq.UseVisualStyleBackColor = true;
            // 
            // labTipoDocDescr
            // 
            this.labTipoDocDescr.Location = new System.Drawing.Point(130, 75);
            this.labTipoDocDescr.Name = "labTipoDocDescr";
            this.labTipoDocDescr.Size = new System.Drawing.Size(274, 20);
            this.labTipoDocDescr.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "TIPO_DOC_ID:";
            // 
            // labTipoDocCod
            // 
            this.labTipoDocCod.Location = new System.Drawing.Point(130, 50);
            this.labTipoDocCod.Name = "labTipoDocCod";
            this.labTipoDocCod.Size = new System.Drawing.Size(111, 20);
            this.labTipoDocCod.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 183);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 16);
            this.label10.TabIndex = 5;
            this.label10.Text = "LOGOTIPO:";
            // 
            // labTipoDocId
            // 
            this.labTipoDocId.Location = new System.Drawing.Point(130, 25);
            this.labTipoDocId.Name = "labTipoDocId";
            this.labTipoDocId.ReadOnly = true;
            this.labTipoDocId.Size = new System.Drawing.Size(111, 20);
            this.labTipoDocId.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 16);
            this.label8.TabIndex = 5;
            this.label8.Text = "DESCRICAO:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(270, 183);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(134, 72);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(130, 183);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(134, 72);
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 16);
            this.label9.TabIndex = 5;
            this.label9.Text = "CODIGO:";
            // 
            // buttSprite
            // 
            this.buttSprite.Enabled = false;
            this.buttSprite.Location = new System.Drawing.Point(533, 30);
            this.buttSprite.Name = "buttSprite";
            this.buttSprite.Size = new System.Drawing.Size(156, 23);
            this.buttSprite.TabIndex = 16;
            this.buttSprite.Text = "Gerar Sprites (!!!)";
            this.buttSprite.UseVisualStyleBackColor = true;
            this.buttSprite.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textShell
            // 
            this.textShell.Location = new System.Drawing.Point(40, 32);
            this.textShell.Name = "textShell";
            this.textShell.Size = new System.Drawing.Size(480, 20);
            this.textShell.TabIndex = 9;
            this.textShell.Text = "E:\\SYRAZO\\DEMO\\SITE\\ERESULTSV2\\13R101\\Syrazo.Shell";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Shell:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 543);
            this.Controls.Add(this.buttSprite);
            this.Controls.Add(this.textShell);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.dbPass);
            this.Controls.Add(this.dbUser);
            this.Controls.Add(this.dbName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tree);
            this.Name = "Form1";
            this.Text = "eR Doc Types";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox dbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dbUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dbPass;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox labAppId;
        private System.Windows.Forms.TextBox labAppDescr;
        private System.Windows.Forms.TextBox labAppCod;
        private System.Windows.Forms.TextBox labTipoDocDescr;
        private System.Windows.Forms.TextBox labTipoDocCod;
        private System.Windows.Forms.TextBox labTipoDocId;
        private System.Windows.Forms.CheckBox checkLinks;
        private System.Windows.Forms.CheckBox checkRes;
        private System.Windows.Forms.CheckBox checkArq;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button changeButton;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button saveAppButton;
        private System.Windows.Forms.Button newAppButton;
        private System.Windows.Forms.Button undoAppButton;
        private System.Windows.Forms.Button undoTypButton;
        private System.Windows.Forms.Button newTypButton;
        private System.Windows.Forms.Button saveTypButton;
        private System.Windows.Forms.Button buttSprite;
        private System.Windows.Forms.TextBox textShell;
        private System.Windows.Forms.Label label11;
    }
}
