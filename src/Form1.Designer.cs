namespace LinradIcomNetworkCom {
  partial class Form1 {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      SetFreqBut = new System.Windows.Forms.Button();
      freqInBox = new System.Windows.Forms.TextBox();
      freqOutBox = new System.Windows.Forms.TextBox();
      label1 = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      radioNumBox = new System.Windows.Forms.ComboBox();
      groupBox1 = new System.Windows.Forms.GroupBox();
      but20 = new System.Windows.Forms.RadioButton();
      but30 = new System.Windows.Forms.RadioButton();
      but40 = new System.Windows.Forms.RadioButton();
      but80 = new System.Windows.Forms.RadioButton();
      but160 = new System.Windows.Forms.RadioButton();
      textBox160 = new System.Windows.Forms.TextBox();
      textBox80 = new System.Windows.Forms.TextBox();
      textBox40 = new System.Windows.Forms.TextBox();
      textBox30 = new System.Windows.Forms.TextBox();
      textBox20 = new System.Windows.Forms.TextBox();
      label3 = new System.Windows.Forms.Label();
      DivBy10Box = new System.Windows.Forms.CheckBox();
      fileSystemWatcher1 = new System.IO.FileSystemWatcher();
      groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)fileSystemWatcher1).BeginInit();
      SuspendLayout();
      // 
      // SetFreqBut
      // 
      SetFreqBut.Location = new System.Drawing.Point(12, 12);
      SetFreqBut.Name = "SetFreqBut";
      SetFreqBut.Size = new System.Drawing.Size(75, 65);
      SetFreqBut.TabIndex = 0;
      SetFreqBut.Text = "Re-Send\r\nFreq";
      SetFreqBut.UseVisualStyleBackColor = true;
      SetFreqBut.Click += SetFreqBut_Click;
      // 
      // freqInBox
      // 
      freqInBox.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      freqInBox.Location = new System.Drawing.Point(93, 12);
      freqInBox.MaximumSize = new System.Drawing.Size(250, 50);
      freqInBox.Name = "freqInBox";
      freqInBox.ReadOnly = true;
      freqInBox.Size = new System.Drawing.Size(200, 43);
      freqInBox.TabIndex = 2;
      freqInBox.TextChanged += freqInBox_TextChanged;
      // 
      // freqOutBox
      // 
      freqOutBox.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      freqOutBox.Location = new System.Drawing.Point(93, 64);
      freqOutBox.MaximumSize = new System.Drawing.Size(250, 50);
      freqOutBox.Name = "freqOutBox";
      freqOutBox.Size = new System.Drawing.Size(200, 43);
      freqOutBox.TabIndex = 3;
      freqOutBox.TextChanged += freqOutBox_TextChanged;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(299, 12);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(40, 45);
      label1.TabIndex = 4;
      label1.Text = "Input \r\nfrom\r\nLinrad";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(299, 64);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(48, 45);
      label2.TabIndex = 5;
      label2.Text = "Output \r\nto\r\nN1MM";
      // 
      // radioNumBox
      // 
      radioNumBox.FormattingEnabled = true;
      radioNumBox.Items.AddRange(new object[] { "1", "2" });
      radioNumBox.Location = new System.Drawing.Point(12, 86);
      radioNumBox.MaxDropDownItems = 2;
      radioNumBox.Name = "radioNumBox";
      radioNumBox.Size = new System.Drawing.Size(61, 23);
      radioNumBox.TabIndex = 6;
      radioNumBox.SelectedIndexChanged += radioNumBox_SelectedIndexChanged;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(but20);
      groupBox1.Controls.Add(but30);
      groupBox1.Controls.Add(but40);
      groupBox1.Controls.Add(but80);
      groupBox1.Controls.Add(but160);
      groupBox1.Location = new System.Drawing.Point(12, 119);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(51, 190);
      groupBox1.TabIndex = 7;
      groupBox1.TabStop = false;
      groupBox1.Text = "Band";
      // 
      // but20
      // 
      but20.AutoSize = true;
      but20.Location = new System.Drawing.Point(5, 160);
      but20.Name = "but20";
      but20.Size = new System.Drawing.Size(37, 19);
      but20.TabIndex = 4;
      but20.Text = "20";
      but20.UseVisualStyleBackColor = true;
      // 
      // but30
      // 
      but30.AutoSize = true;
      but30.Location = new System.Drawing.Point(5, 125);
      but30.Name = "but30";
      but30.Size = new System.Drawing.Size(37, 19);
      but30.TabIndex = 3;
      but30.Text = "30";
      but30.UseVisualStyleBackColor = true;
      // 
      // but40
      // 
      but40.AutoSize = true;
      but40.Location = new System.Drawing.Point(5, 90);
      but40.Name = "but40";
      but40.Size = new System.Drawing.Size(37, 19);
      but40.TabIndex = 2;
      but40.Text = "40";
      but40.UseVisualStyleBackColor = true;
      // 
      // but80
      // 
      but80.AutoSize = true;
      but80.Location = new System.Drawing.Point(5, 55);
      but80.Name = "but80";
      but80.Size = new System.Drawing.Size(37, 19);
      but80.TabIndex = 1;
      but80.Text = "80";
      but80.UseVisualStyleBackColor = true;
      // 
      // but160
      // 
      but160.AutoSize = true;
      but160.Checked = true;
      but160.Location = new System.Drawing.Point(5, 20);
      but160.Name = "but160";
      but160.Size = new System.Drawing.Size(43, 19);
      but160.TabIndex = 0;
      but160.TabStop = true;
      but160.Text = "160";
      but160.UseVisualStyleBackColor = true;
      // 
      // textBox160
      // 
      textBox160.Location = new System.Drawing.Point(93, 138);
      textBox160.Name = "textBox160";
      textBox160.Size = new System.Drawing.Size(100, 23);
      textBox160.TabIndex = 8;
      textBox160.TextChanged += textBox160_TextChanged;
      // 
      // textBox80
      // 
      textBox80.Location = new System.Drawing.Point(93, 170);
      textBox80.Name = "textBox80";
      textBox80.Size = new System.Drawing.Size(100, 23);
      textBox80.TabIndex = 9;
      textBox80.TextChanged += textBox80_TextChanged;
      // 
      // textBox40
      // 
      textBox40.Location = new System.Drawing.Point(93, 208);
      textBox40.Name = "textBox40";
      textBox40.Size = new System.Drawing.Size(100, 23);
      textBox40.TabIndex = 10;
      textBox40.TextChanged += textBox40_TextChanged;
      // 
      // textBox30
      // 
      textBox30.Location = new System.Drawing.Point(93, 244);
      textBox30.Name = "textBox30";
      textBox30.Size = new System.Drawing.Size(100, 23);
      textBox30.TabIndex = 11;
      textBox30.TextChanged += textBox30_TextChanged;
      // 
      // textBox20
      // 
      textBox20.Location = new System.Drawing.Point(93, 278);
      textBox20.Name = "textBox20";
      textBox20.Size = new System.Drawing.Size(100, 23);
      textBox20.TabIndex = 12;
      textBox20.TextChanged += textBox20_TextChanged;
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(117, 117);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(56, 15);
      label3.TabIndex = 13;
      label3.Text = "Shift (Hz)";
      // 
      // DivBy10Box
      // 
      DivBy10Box.AutoSize = true;
      DivBy10Box.Location = new System.Drawing.Point(248, 187);
      DivBy10Box.Name = "DivBy10Box";
      DivBy10Box.Size = new System.Drawing.Size(90, 19);
      DivBy10Box.TabIndex = 14;
      DivBy10Box.Text = "Divide By 10";
      DivBy10Box.UseVisualStyleBackColor = true;
      DivBy10Box.CheckedChanged += DivBy10Box_CheckedChanged;
      // 
      // fileSystemWatcher1
      // 
      fileSystemWatcher1.EnableRaisingEvents = true;
      fileSystemWatcher1.SynchronizingObject = this;
      // 
      // Form1
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(382, 312);
      Controls.Add(DivBy10Box);
      Controls.Add(label3);
      Controls.Add(textBox20);
      Controls.Add(textBox30);
      Controls.Add(textBox40);
      Controls.Add(textBox80);
      Controls.Add(textBox160);
      Controls.Add(groupBox1);
      Controls.Add(radioNumBox);
      Controls.Add(label2);
      Controls.Add(label1);
      Controls.Add(freqOutBox);
      Controls.Add(freqInBox);
      Controls.Add(SetFreqBut);
      Name = "Form1";
      Text = "RENBEZO Linrad Radio Controller";
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)fileSystemWatcher1).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button SetFreqBut;
    private System.Windows.Forms.TextBox freqInBox;
    private System.Windows.Forms.TextBox freqOutBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox radioNumBox;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton but40;
    private System.Windows.Forms.RadioButton but80;
    private System.Windows.Forms.RadioButton but160;
    private System.Windows.Forms.RadioButton but20;
    private System.Windows.Forms.RadioButton but30;
    private System.Windows.Forms.TextBox textBox160;
    private System.Windows.Forms.TextBox textBox80;
    private System.Windows.Forms.TextBox textBox40;
    private System.Windows.Forms.TextBox textBox30;
    private System.Windows.Forms.TextBox textBox20;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox DivBy10Box;
    private System.IO.FileSystemWatcher fileSystemWatcher1;
  }
}
