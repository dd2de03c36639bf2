/*
 * A settings frame for a device's GSM module. Read gets the firmware version, the module config
 * block and the mail, access-point, NTP, FTP and TCP settings block through SSDUDrv, then fills
 * the controls. Write builds the same block from the controls and sends it inside a
 * SetConfMode/SetNormalMode pair. Both methods pick the field mask from the version, and in Write
 * each section's write checkbox clears that section's bits. The module config byte type_mod
 * carries the module kind in its low four bits and the network type in its high four bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// The constructor sets the BazeFrame flags isR, isW and isC, and Read and Write override the
    /// base methods that take the driver.
    /// </summary>
    public class FrameModM10 : BazeFrame
    {
        /// <summary>
        /// Owns toolTip1, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPassOMB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbLoginOMB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbOutMailBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbServSMTP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox tbAPN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbPassAPN;
        private System.Windows.Forms.TextBox tbLoginAPN;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown udPortSMTP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbInMailBox3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbInMailBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbInMailBox1;
        private System.Windows.Forms.NumericUpDown udPortNTP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbServNTP;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Enabled only while cbServerTCP is checked, through checkBox1_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udPortTCP;
        private System.Windows.Forms.CheckBox cbServerTCP;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbPassFTP;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbLoginFTP;
        private System.Windows.Forms.NumericUpDown udPortFTP;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbServFTP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbPatchFTP;
        /// <summary>
        /// The PaleTurquoise cbWr* boxes in each section header decide which field groups Write
        /// keeps in its mask.
        /// </summary>
        private System.Windows.Forms.CheckBox cbWrTcp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbWrApn;
        private System.Windows.Forms.CheckBox cbWrNtp;
        private System.Windows.Forms.CheckBox cbWrEmail;
        private System.Windows.Forms.CheckBox cbWrFtp;
        private ToolTip toolTip1;
        /// <summary>
        /// The item index is stored directly as SecTypeSMTP: 0 for no encryption, 1 for SSL, 2 for
        /// Start TLS.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSecType;
        /// <summary>
        /// Index 0, 1 or 2 maps to the high-nibble values 0, 16 and 32 of type_mod in Write.
        /// </summary>
        private System.Windows.Forms.ComboBox cbNetType;
        private Label label17;

        /// <summary>
        /// Disposes the container, and with it toolTip1, only on an explicit dispose, then lets the
        /// base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three-column table gives its middle column a fixed 687 px, which centres panel1. The
        /// sections are docked Top and stack in the reverse of their add order, so panel5 sits at
        /// the top and panel6 at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cbWrFtp = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbPatchFTP = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbPassFTP = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbLoginFTP = new System.Windows.Forms.TextBox();
            this.udPortFTP = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.tbServFTP = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbWrNtp = new System.Windows.Forms.CheckBox();
            this.udPortNTP = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.tbServNTP = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbSecType = new System.Windows.Forms.ComboBox();
            this.cbWrEmail = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbInMailBox3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbInMailBox2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbInMailBox1 = new System.Windows.Forms.TextBox();
            this.udPortSMTP = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPassOMB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLoginOMB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbOutMailBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbServSMTP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbWrApn = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPassAPN = new System.Windows.Forms.TextBox();
            this.tbLoginAPN = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.tbAPN = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbWrTcp = new System.Windows.Forms.CheckBox();
            this.cbServerTCP = new System.Windows.Forms.CheckBox();
            this.udPortTCP = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.cbNetType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortFTP)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortNTP)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortSMTP)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortTCP)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 687F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(768, 427);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(43, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 378);
            this.panel1.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cbWrFtp);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Controls.Add(this.tbPatchFTP);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.tbPassFTP);
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.tbLoginFTP);
            this.panel6.Controls.Add(this.udPortFTP);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.tbServFTP);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 352);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(662, 108);
            this.panel6.TabIndex = 15;
            // 
            // cbWrFtp
            // 
            this.cbWrFtp.AutoSize = true;
            this.cbWrFtp.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cbWrFtp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbWrFtp.FlatAppearance.BorderSize = 3;
            this.cbWrFtp.Location = new System.Drawing.Point(6, 3);
            this.cbWrFtp.Name = "cbWrFtp";
            this.cbWrFtp.Size = new System.Drawing.Size(15, 14);
            this.cbWrFtp.TabIndex = 37;
            this.toolTip1.SetToolTip(this.cbWrFtp, "Разрешить запись");
            this.cbWrFtp.UseVisualStyleBackColor = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(35, 82);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(162, 13);
            this.label23.TabIndex = 34;
            this.label23.Text = "Путь: /Каталог1/.../КаталогN/";
            // 
            // tbPatchFTP
            // 
            this.tbPatchFTP.Location = new System.Drawing.Point(205, 79);
            this.tbPatchFTP.Name = "tbPatchFTP";
            this.tbPatchFTP.Size = new System.Drawing.Size(262, 20);
            this.tbPatchFTP.TabIndex = 33;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(90, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 13);
            this.label21.TabIndex = 30;
            this.label21.Text = "Логин FTP сервера:";
            // 
            // tbPassFTP
            // 
            this.tbPassFTP.Location = new System.Drawing.Point(504, 54);
            this.tbPassFTP.Name = "tbPassFTP";
            this.tbPassFTP.Size = new System.Drawing.Size(149, 20);
            this.tbPassFTP.TabIndex = 29;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(382, 57);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(116, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "Пароль FTP сервера:";
            // 
            // tbLoginFTP
            // 
            this.tbLoginFTP.Location = new System.Drawing.Point(205, 54);
            this.tbLoginFTP.Name = "tbLoginFTP";
            this.tbLoginFTP.Size = new System.Drawing.Size(149, 20);
            this.tbLoginFTP.TabIndex = 27;
            // 
            // udPortFTP
            // 
            this.udPortFTP.Location = new System.Drawing.Point(401, 28);
            this.udPortFTP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udPortFTP.Name = "udPortFTP";
            this.udPortFTP.Size = new System.Drawing.Size(66, 20);
            this.udPortFTP.TabIndex = 26;
            this.udPortFTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udPortFTP.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(360, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Порт:";
            // 
            // tbServFTP
            // 
            this.tbServFTP.Location = new System.Drawing.Point(205, 28);
            this.tbServFTP.Name = "tbServFTP";
            this.tbServFTP.Size = new System.Drawing.Size(149, 20);
            this.tbServFTP.TabIndex = 25;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(128, 30);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(69, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "FTP сервер:";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(662, 20);
            this.label20.TabIndex = 14;
            this.label20.Text = "Параметры сервера FTP";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbWrNtp);
            this.panel4.Controls.Add(this.udPortNTP);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.tbServNTP);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 295);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(662, 57);
            this.panel4.TabIndex = 14;
            // 
            // cbWrNtp
            // 
            this.cbWrNtp.AutoSize = true;
            this.cbWrNtp.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cbWrNtp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbWrNtp.FlatAppearance.BorderSize = 3;
            this.cbWrNtp.Location = new System.Drawing.Point(6, 4);
            this.cbWrNtp.Name = "cbWrNtp";
            this.cbWrNtp.Size = new System.Drawing.Size(15, 14);
            this.cbWrNtp.TabIndex = 36;
            this.toolTip1.SetToolTip(this.cbWrNtp, "Разрешить запись");
            this.cbWrNtp.UseVisualStyleBackColor = false;
            // 
            // udPortNTP
            // 
            this.udPortNTP.Location = new System.Drawing.Point(401, 28);
            this.udPortNTP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udPortNTP.Name = "udPortNTP";
            this.udPortNTP.Size = new System.Drawing.Size(66, 20);
            this.udPortNTP.TabIndex = 26;
            this.udPortNTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udPortNTP.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(360, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Порт:";
            // 
            // tbServNTP
            // 
            this.tbServNTP.Location = new System.Drawing.Point(205, 28);
            this.tbServNTP.Name = "tbServNTP";
            this.tbServNTP.Size = new System.Drawing.Size(149, 20);
            this.tbServNTP.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(128, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "NTP сервер:";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(662, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Параметры синхронизации времени по серверу NTP";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbSecType);
            this.panel3.Controls.Add(this.cbWrEmail);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.tbInMailBox3);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.tbInMailBox2);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.tbInMailBox1);
            this.panel3.Controls.Add(this.udPortSMTP);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.tbPassOMB);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.tbLoginOMB);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.tbOutMailBox);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.tbServSMTP);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 110);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(662, 185);
            this.panel3.TabIndex = 13;
            // 
            // cbSecType
            // 
            this.cbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecType.Enabled = false;
            this.cbSecType.FormattingEnabled = true;
            this.cbSecType.Items.AddRange(new object[] {
            "Без шифрования",
            "Шифрование SSL",
            "Шифрование Start TLS"});
            this.cbSecType.Location = new System.Drawing.Point(504, 26);
            this.cbSecType.Name = "cbSecType";
            this.cbSecType.Size = new System.Drawing.Size(149, 21);
            this.cbSecType.TabIndex = 36;
            // 
            // cbWrEmail
            // 
            this.cbWrEmail.AutoSize = true;
            this.cbWrEmail.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cbWrEmail.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbWrEmail.FlatAppearance.BorderSize = 3;
            this.cbWrEmail.Location = new System.Drawing.Point(6, 3);
            this.cbWrEmail.Name = "cbWrEmail";
            this.cbWrEmail.Size = new System.Drawing.Size(15, 14);
            this.cbWrEmail.TabIndex = 35;
            this.toolTip1.SetToolTip(this.cbWrEmail, "Разрешить запись");
            this.cbWrEmail.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(68, 159);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(131, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Получатель рассылки 3:";
            // 
            // tbInMailBox3
            // 
            this.tbInMailBox3.Location = new System.Drawing.Point(205, 156);
            this.tbInMailBox3.Name = "tbInMailBox3";
            this.tbInMailBox3.Size = new System.Drawing.Size(262, 20);
            this.tbInMailBox3.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(68, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Получатель рассылки 2:";
            // 
            // tbInMailBox2
            // 
            this.tbInMailBox2.Location = new System.Drawing.Point(205, 130);
            this.tbInMailBox2.Name = "tbInMailBox2";
            this.tbInMailBox2.Size = new System.Drawing.Size(262, 20);
            this.tbInMailBox2.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(68, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "Получатель рассылки 1:";
            // 
            // tbInMailBox1
            // 
            this.tbInMailBox1.Location = new System.Drawing.Point(205, 104);
            this.tbInMailBox1.Name = "tbInMailBox1";
            this.tbInMailBox1.Size = new System.Drawing.Size(262, 20);
            this.tbInMailBox1.TabIndex = 22;
            // 
            // udPortSMTP
            // 
            this.udPortSMTP.Location = new System.Drawing.Point(401, 26);
            this.udPortSMTP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udPortSMTP.Name = "udPortSMTP";
            this.udPortSMTP.Size = new System.Drawing.Size(66, 20);
            this.udPortSMTP.TabIndex = 18;
            this.udPortSMTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udPortSMTP.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(360, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Порт:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(68, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Логин почтового ящика:";
            // 
            // tbPassOMB
            // 
            this.tbPassOMB.Location = new System.Drawing.Point(504, 78);
            this.tbPassOMB.Name = "tbPassOMB";
            this.tbPassOMB.Size = new System.Drawing.Size(149, 20);
            this.tbPassOMB.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(360, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Пароль почтового ящика:";
            // 
            // tbLoginOMB
            // 
            this.tbLoginOMB.Location = new System.Drawing.Point(205, 78);
            this.tbLoginOMB.Name = "tbLoginOMB";
            this.tbLoginOMB.Size = new System.Drawing.Size(149, 20);
            this.tbLoginOMB.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Почтовый ящик для отправки писем:";
            // 
            // tbOutMailBox
            // 
            this.tbOutMailBox.Location = new System.Drawing.Point(205, 52);
            this.tbOutMailBox.Name = "tbOutMailBox";
            this.tbOutMailBox.Size = new System.Drawing.Size(262, 20);
            this.tbOutMailBox.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "SMTP сервер:";
            // 
            // tbServSMTP
            // 
            this.tbServSMTP.Location = new System.Drawing.Point(205, 26);
            this.tbServSMTP.Name = "tbServSMTP";
            this.tbServSMTP.Size = new System.Drawing.Size(149, 20);
            this.tbServSMTP.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(662, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Параметры почты";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbWrApn);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.tbPassAPN);
            this.panel2.Controls.Add(this.tbLoginAPN);
            this.panel2.Controls.Add(this.lblHeader);
            this.panel2.Controls.Add(this.tbAPN);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 54);
            this.panel2.TabIndex = 12;
            // 
            // cbWrApn
            // 
            this.cbWrApn.AutoSize = true;
            this.cbWrApn.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cbWrApn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbWrApn.FlatAppearance.BorderSize = 3;
            this.cbWrApn.Location = new System.Drawing.Point(6, 3);
            this.cbWrApn.Name = "cbWrApn";
            this.cbWrApn.Size = new System.Drawing.Size(15, 14);
            this.cbWrApn.TabIndex = 17;
            this.toolTip1.SetToolTip(this.cbWrApn, "Разрешить запись");
            this.cbWrApn.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(473, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Пароль:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(277, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Имя пользователя:";
            // 
            // tbPassAPN
            // 
            this.tbPassAPN.Location = new System.Drawing.Point(527, 26);
            this.tbPassAPN.Name = "tbPassAPN";
            this.tbPassAPN.Size = new System.Drawing.Size(116, 20);
            this.tbPassAPN.TabIndex = 16;
            // 
            // tbLoginAPN
            // 
            this.tbLoginAPN.Location = new System.Drawing.Point(389, 26);
            this.tbLoginAPN.Name = "tbLoginAPN";
            this.tbLoginAPN.Size = new System.Drawing.Size(78, 20);
            this.tbLoginAPN.TabIndex = 15;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(662, 20);
            this.lblHeader.TabIndex = 12;
            this.lblHeader.Text = "Параметры точки доступа";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbAPN
            // 
            this.tbAPN.Location = new System.Drawing.Point(92, 26);
            this.tbAPN.Name = "tbAPN";
            this.tbAPN.Size = new System.Drawing.Size(179, 20);
            this.tbAPN.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Точка доступа:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbNetType);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.cbWrTcp);
            this.panel5.Controls.Add(this.cbServerTCP);
            this.panel5.Controls.Add(this.udPortTCP);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(662, 56);
            this.panel5.TabIndex = 11;
            // 
            // cbWrTcp
            // 
            this.cbWrTcp.AutoSize = true;
            this.cbWrTcp.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cbWrTcp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbWrTcp.FlatAppearance.BorderSize = 3;
            this.cbWrTcp.Location = new System.Drawing.Point(6, 4);
            this.cbWrTcp.Name = "cbWrTcp";
            this.cbWrTcp.Size = new System.Drawing.Size(15, 14);
            this.cbWrTcp.TabIndex = 15;
            this.toolTip1.SetToolTip(this.cbWrTcp, "Разрешить запись ");
            this.cbWrTcp.UseVisualStyleBackColor = false;
            // 
            // cbServerTCP
            // 
            this.cbServerTCP.AutoSize = true;
            this.cbServerTCP.Location = new System.Drawing.Point(237, 29);
            this.cbServerTCP.Name = "cbServerTCP";
            this.cbServerTCP.Size = new System.Drawing.Size(158, 17);
            this.cbServerTCP.TabIndex = 12;
            this.cbServerTCP.Text = "Режим TCP-сервер. Порт:";
            this.cbServerTCP.UseVisualStyleBackColor = true;
            this.cbServerTCP.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // udPortTCP
            // 
            this.udPortTCP.Enabled = false;
            this.udPortTCP.Location = new System.Drawing.Point(401, 28);
            this.udPortTCP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udPortTCP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udPortTCP.Name = "udPortTCP";
            this.udPortTCP.Size = new System.Drawing.Size(66, 20);
            this.udPortTCP.TabIndex = 13;
            this.udPortTCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udPortTCP.Value = new decimal(new int[] {
            10001,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(662, 20);
            this.label18.TabIndex = 14;
            this.label18.Text = "Параметры GSM-модуля";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(480, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 13);
            this.label17.TabIndex = 16;
            this.label17.Text = "Тип сети:";
            // 
            // cbNetType
            // 
            this.cbNetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetType.Enabled = false;
            this.cbNetType.FormattingEnabled = true;
            this.cbNetType.Items.AddRange(new object[] {
            "Авто",
            "2G",
            "3G"});
            this.cbNetType.Location = new System.Drawing.Point(541, 27);
            this.cbNetType.Name = "cbNetType";
            this.cbNetType.Size = new System.Drawing.Size(84, 21);
            this.cbNetType.TabIndex = 37;
            // 
            // FrameModM10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrameModM10";
            this.Size = new System.Drawing.Size(768, 427);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortFTP)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortNTP)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortSMTP)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPortTCP)).EndInit();
            this.ResumeLayout(false);

        }

        public FrameModM10()
        {
            this.InitializeComponent();
            this.isR = true;
            this.isW = true;
            this.isC = false;
            cbSecType.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the controls from the device. A null settings reply throws, and a failing
        /// assignment stops the remaining fields without an error.
        /// </summary>
        public override void Read(SSDUDrv rd)
        {
            rd.OpName = "Чтение версии";
            float ver = rd.GetSoftVerFlt();

            // Only firmware 2.15 and later is asked for the module config block; older versions
            // get a plain header.
            if (ver >= 2.15f)
            {
                QSetT0 qs0 = new QSetT0(5);
                // SendToStream is called once with a null buffer to get the length, and again to
                // fill the array.
                byte[] qs0bin = new byte[qs0.SendToStream(null, 0)];
                qs0.SendToStream(qs0bin, 0);
                byte[] cf = rd.GetSSDU(TypePrmSSDU.tpssConfigSSDU, TypeActSSDU.actRead, qs0bin);

                MConfigSSDU cfg = new MConfigSSDU(32, cf, 0);
                // The low nibble of type_mod picks the header text. Only value 2 lets the user
                // choose an encryption type; every other value forces index 0 and disables
                // cbSecType.
                if ((cfg.type_mod & 0x0F) == 0)
                {
                    label18.Text = "Параметры GSM модуля: неизвестно (выключите опто-порт и дождитесь инициализации модуля)";
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = false;
                }
                else if ((cfg.type_mod & 0x0F) == 1)
                {
                    label18.Text = "Параметры GSM модуля: M10 SSL/TLS не поддерживается";
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = false;
                }
                else if ((cfg.type_mod & 0x0F) == 2)
                {
                    label18.Text = "Параметры GSM модуля: M95 SSL/TLS поддерживается";
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = true;
                }
                else if ((cfg.type_mod & 0x0F) == 3)
                {
                    // For kind 3 the header text depends on the firmware version, with 2.18 as the
                    // threshold.
                    if (ver < 2.18f)
                    {
                        label18.Text = "Параметры GSM модуля: модуль не установлен";
                    }
                    else
                    {
                        label18.Text = "Параметры GSM модуля: UBLOX SMTP/FTP не поддерживается";
                    }
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = false;
                }
                else if ((cfg.type_mod & 0x0F) == 4)
                {
                    // Kind 4 follows the same rule, with 2.19 as the threshold.
                    if (ver < 2.19f)
                    {
                        label18.Text = "Параметры GSM модуля: модуль не установлен";
                    }
                    else
                    {
                        label18.Text = "Параметры GSM модуля: UBLOX_3G SMTP/FTP не поддерживается";
                    }
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = false;
                }
                else
                {
                    label18.Text = "Параметры GSM модуля: модуль не установлен (неизвестный модуль)";
                    cbSecType.SelectedIndex = 0;
                    cbSecType.Enabled = false;
                }

                // The network type can be edited only for kind 4 on firmware 2.19 or later.
                if ((ver >= 2.19f) && ((cfg.type_mod & 0x0F) == 4))
                    cbNetType.Enabled = true;
                else
                    cbNetType.Enabled = false;

                try
                {
                    if (cbNetType.Enabled)
                    {
                        // The high nibble becomes the index. For example, type_mod 0x14 gives
                        // (0x10 >> 4) = 1, which selects "2G". A nibble above 2 makes ComboBox
                        // throw ArgumentOutOfRangeException, which is caught below, and the
                        // current selection stays.
                        cbNetType.SelectedIndex = (cfg.type_mod & 0xF0) >> 4;
                    }
                    else
                    {
                        cbNetType.SelectedIndex = 0;
                    }
                }
                catch
                {
                    ;
                }
            }
            else
            {
                label18.Text = "Параметры GSM модуля";
                cbSecType.SelectedIndex = 0;
                cbSecType.Enabled = false;
            }

            // 16383 selects the larger field set for firmware above 2.06; older firmware uses 255.
            // The same mask is passed to FromStream so the parser knows which fields the reply
            // holds.
            ushort indx = (ushort)(ver > 2.06 ? 16383 : 255);
            rd.OpName = "Чтение данных";
            QSetT6 qs = new QSetT6(indx);
            byte[] qsbin = new byte[qs.SendToStream(null, 0)];
            qs.SendToStream(qsbin, 0);

            byte[] gcf = rd.GetSSDU(TypePrmSSDU.tpssSmtpCfg, TypeActSSDU.actRead, qsbin);
            // A missing reply raises an exception before any control changes, so the caller sees
            // the read as failed.
            if (gcf == null)
            {
                throw new Exception();
            }

            MConfModM10 conf = new MConfModM10();
            conf.FromStream(indx, gcf, 0);
            try
            {
                tbAPN.Text = conf.GetAPN();
                tbLoginAPN.Text = conf.GetLogAPN();
                tbPassAPN.Text = conf.GetPassAPN();

                tbServSMTP.Text = conf.GetServSMTP();
                // When cbSecType is disabled, the index 0 chosen above stays, whatever the device
                // stores.
                if (cbSecType.Enabled)
                    cbSecType.SelectedIndex = conf.SecTypeSMTP;
                // NumericUpDown.Value throws outside Minimum..Maximum. That jumps to the catch and
                // skips every later assignment.
                udPortSMTP.Value = conf.GetPortSMTP();

                tbOutMailBox.Text = conf.Sender;
                tbLoginOMB.Text = conf.Login;
                tbPassOMB.Text = conf.Password;

                tbInMailBox1.Text = conf.Recepient1;
                tbInMailBox2.Text = conf.Recepient2;
                tbInMailBox3.Text = conf.Recepient3;

                if (ver > 2.06)
                {
                    // A port of 0 means server mode is off, and in that case udPortTCP keeps its
                    // previous value. Setting Checked raises CheckedChanged, which enables or
                    // disables udPortTCP to match.
                    if (conf.TCP_Port != 0)
                    {
                        udPortTCP.Value = conf.TCP_Port;
                        cbServerTCP.Checked = true;
                    }
                    else
                    {
                        cbServerTCP.Checked = false;
                    }

                    tbServNTP.Text = conf.GetServNTP();
                    udPortNTP.Value = conf.GetPortNTP();

                    tbServFTP.Text = conf.GetServFTP();
                    udPortFTP.Value = conf.GetPortFTP();
                    tbLoginFTP.Text = conf.FTP_User;
                    tbPassFTP.Text = conf.FTP_Pass;
                    tbPatchFTP.Text = conf.FTP_Dir;
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Sends only the field groups whose write checkbox is ticked. It returns early if config
        /// mode cannot be entered, and throws if the settings write fails.
        /// </summary>
        public override void Write(SSDUDrv wr)
        {
            wr.OpName = "Чтение версии";
            float ver = wr.GetSoftVerFlt();

            ushort indx = (ushort)(ver > 2.06 ? 16383 : 255);

            wr.OpName = "Запись данных";
            MConfModM10 conf = new MConfModM10();

            // Builds a quoted, comma-separated triple. For example, APN a, login b and password c
            // become "a","b","c".
            conf.ApnLoginPassword = "\"" + tbAPN.Text + "\",\"" + tbLoginAPN.Text + "\",\"" + tbPassAPN.Text + "\"";

            // The server is quoted and the port follows unquoted. For example, host h with port 25
            // becomes "h",25.
            conf.SMTP_Server = "\"" + tbServSMTP.Text + "\"" + "," + udPortSMTP.Value.ToString();
            conf.Sender = tbOutMailBox.Text;
            conf.Login = tbLoginOMB.Text;
            conf.Password = tbPassOMB.Text;

            conf.Recepient1 = tbInMailBox1.Text;
            conf.Recepient2 = tbInMailBox2.Text;
            conf.Recepient3 = tbInMailBox3.Text;

            conf.NTP_Server = "\"" + tbServNTP.Text + "\"" + "," + udPortNTP.Value.ToString();
            // 0 switches TCP server mode off, which is the same convention Read decodes.
            conf.TCP_Port = cbServerTCP.Checked ? (ushort)udPortTCP.Value : (ushort)0;

            conf.FTP_Server = "\"" + tbServFTP.Text + "\"" + "," + udPortFTP.Value.ToString();
            conf.FTP_User = tbLoginFTP.Text;
            conf.FTP_Pass = tbPassFTP.Text;
            conf.FTP_Dir = tbPatchFTP.Text;

            conf.SecTypeSMTP = cbSecType.Enabled ? cbSecType.SelectedIndex : 0;

            // Clearing a section's bits keeps its fields out of both the serialized payload and
            // the device write.
            if (!cbWrTcp.Checked)
                indx &= (ushort)~MConfModM10.IDX_TCP_PORT;

            if (!cbWrApn.Checked)
            {
                indx &= (ushort)~MConfModM10.IDX_APN;
            }

            if (!cbWrEmail.Checked)
            {
                indx &= (ushort)~(MConfModM10.IDX_SMTP_SRV +
                    MConfModM10.IDX_SMTP_LOG +
                    MConfModM10.IDX_SMTP_PAS +
                    MConfModM10.IDX_SMTP_SENDER +
                    MConfModM10.IDX_SMTP_REC1 +
                    MConfModM10.IDX_SMTP_REC2 +
                    MConfModM10.IDX_SMTP_REC3);
            }

            if (!cbWrNtp.Checked)
            {
                indx &= (ushort)~MConfModM10.IDX_NTP_SRV;
            }

            if (!cbWrFtp.Checked)
            {
                indx &= (ushort)~(MConfModM10.IDX_FTP_SRV +
                    MConfModM10.IDX_FTP_USR +
                    MConfModM10.IDX_FTP_PAS +
                    MConfModM10.IDX_FTP_DIR);
            }

            // A mask of 0 means no section was ticked, so no call goes to the device.
            if (indx != 0)
            {
                if (!wr.SetConfMode())
                {
                    MessageBox.Show("Не удалось войти в режим конфигурации!");
                    return;
                }

                // The network type is stored in the module config block, not in the settings
                // block. It is written only when the TCP section is ticked and the firmware is
                // 2.19 or later.
                if (cbWrTcp.Checked && ver >= 2.19)
                {
                    QSetT0 qs0 = new QSetT0(5);
                    byte[] qs0bin = new byte[qs0.SendToStream(null, 0)];
                    qs0.SendToStream(qs0bin, 0);
                    byte[] cf = wr.GetSSDU(TypePrmSSDU.tpssConfigSSDU, TypeActSSDU.actRead, qs0bin);

                    MConfigSSDU cfg = new MConfigSSDU(32, cf, 0);
                    if (cbNetType.SelectedIndex >= 0)
                    {
                        byte[] bt = { 0, 16, 32 };
                        // Replaces the high nibble and keeps the module kind. For example,
                        // type_mod 0x04 with index 2 gives 32 + 4 = 0x24.
                        cfg.type_mod = (byte)((bt[cbNetType.SelectedIndex] & 0xF0) + (cfg.type_mod & 0x0F));
                    }

                    // The buffer is the header length plus the config length. The config is
                    // written at the offset that the header write returns.
                    byte[] c = new byte[qs0.SendToStream(null, 0) + cfg.ToStream(32, null, 0)];
                    cfg.ToStream(32, c, qs0.SendToStream(c, 0));
                    // A failure here only shows a message, and the settings write still goes
                    // ahead.
                    if (wr.GetSSDU(TypePrmSSDU.tpssConfigSSDU, TypeActSSDU.actWrite, c) == null)
                    {
                        MessageBox.Show("Не удалось записать тип сети!");
                    }
                }

                QSetT6 qs = new QSetT6(indx);
                // Same layout as above: the QSetT6 header first, then the masked fields at the
                // offset it returns.
                byte[] bin = new byte[qs.SendToStream(null, 0) + conf.ToStream(indx, null, 0)];
                conf.ToStream(indx, bin, qs.SendToStream(bin, 0));

                if (wr.GetSSDU(TypePrmSSDU.tpssSmtpCfg, TypeActSSDU.actWrite, bin) == null)
                {
                    // Tries to leave config mode before throwing, so the device is not left stuck
                    // in it.
                    if (!wr.SetNormalMode())
                    {
                        MessageBox.Show("Не удалось вернуться в режим опроса!");
                    }
                    throw new Exception();
                }

                if (!wr.SetNormalMode())
                {
                    MessageBox.Show("Не удалось вернуться в режим опроса!");
                }
            }
            else
            {
                MessageBox.Show("Не выбраны параметры для записи.");
            }
        }

        /// <summary>
        /// Keeps udPortTCP's enabled state in step with cbServerTCP, both for user clicks and when
        /// Read sets Checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            udPortTCP.Enabled = cbServerTCP.Checked;
        }
    }
}
