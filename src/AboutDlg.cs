/*
 * Shows a modal, fixed-size about box and, when the form loads, replaces the built-in version
 * label text with the running executable's file version. ShowAboutDialog is the only way to open
 * it because the constructor is private, and it disposes the form once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace sqldbmon
{
  public partial class AboutDlg : Form
  {
    #region IDisposable Members

    /// <summary>
    /// When disposing, the component container is released first, and the finally block makes sure
    /// the base form is still disposed if that throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          DisposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);        
      }
    }

    #endregion

    public static void ShowAboutDialog(IWin32Window owner)
    {
      using (AboutDlg f = new AboutDlg())
      {
        f.ShowDialog(owner);
      }
    }
    private AboutDlg()
    {
      // If InitializeComponent throws, the partly built form is disposed here before the exception
      // leaves the constructor.
      bool initialized = false;
      try
      {
        this.InitializeComponent();
        initialized = true;
      }
      finally
      {
        if (!initialized)
        {
          base.Dispose(true);
        }
      }
    }

    private void DisposeComponents()
    {
      if (this.components != null)
      {
        this.components.Dispose();
      }
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDlg));
      this.pictureBox1 = new PictureBox();
      this.btnOK = new Button();
      this.lblCopyright = new Label();
      this.lblProductVersion = new Label();
      this.lblCpol1 = new Label();
      this.lblShowCpol = new LinkLabel();
      ((ISupportInitialize)this.pictureBox1).BeginInit();
      base.SuspendLayout();
      this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
      this.pictureBox1.Location = new Point(15, 8);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(277, 262);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      this.btnOK.DialogResult = DialogResult.Cancel;
      this.btnOK.Location = new Point(111, 408);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 25);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.CloseHandler);
      this.lblCopyright.Location = new Point(12, 319);
      this.lblCopyright.Name = "lblCopyright";
      this.lblCopyright.Size = new Size(280, 35);
      this.lblCopyright.TabIndex = 3;
      this.lblCopyright.Text = "Copyright © Contoso, 2002 - 2013. All Rights Reserved.";
      this.lblProductVersion.AutoSize = true;
      this.lblProductVersion.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.lblProductVersion.Location = new Point(30, 293);
      this.lblProductVersion.Name = "lblProductVersion";
      this.lblProductVersion.Size = new Size(239, 20);
      this.lblProductVersion.TabIndex = 5;
      this.lblProductVersion.Text = "Contoso SQL Tracker v. 1.2.3.4567";
      this.lblCpol1.Location = new Point(12, 354);
      this.lblCpol1.Name = "lblCpol1";
      this.lblCpol1.Size = new Size(280, 30);
      this.lblCpol1.TabIndex = 6;
      this.lblCpol1.Text = "This product uses ZipStorer component from CodeProject, covered under the:";
      this.lblShowCpol.Location = new Point(15, 389);
      this.lblShowCpol.Name = "lblShowCpol";
      this.lblShowCpol.Size = new Size(277, 13);
      this.lblShowCpol.TabIndex = 8;
      this.lblShowCpol.TabStop = true;
      this.lblShowCpol.Text = "Code Project Open License";
      this.lblShowCpol.TextAlign = ContentAlignment.MiddleCenter;
      this.lblShowCpol.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblShowCpol_LinkClicked);
      base.AcceptButton = this.btnOK;
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.CancelButton = this.btnOK;
      base.ClientSize = new Size(306, 445);
      base.Controls.Add(this.lblShowCpol);
      base.Controls.Add(this.lblCpol1);
      base.Controls.Add(this.lblProductVersion);
      base.Controls.Add(this.lblCopyright);
      base.Controls.Add(this.btnOK);
      base.Controls.Add(this.pictureBox1);
      base.FormBorderStyle = FormBorderStyle.FixedDialog;
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "AboutDlg";
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.CenterParent;
      this.Text = "About SQL Tracker";
      base.Load += new EventHandler(this.AboutDlg_Load);
      ((ISupportInitialize)this.pictureBox1).EndInit();
      base.ResumeLayout(false);
      base.PerformLayout();      
    }

    private void CloseHandler(object sender, EventArgs e)
    {
      base.Close();
    }

    private void AboutDlg_Load(object sender, EventArgs e)
    {
      FileVersionInfo info = FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
      string v = info.FileVersion.Replace(',', '.');
      this.lblProductVersion.Text = string.Format("Contoso SQL Tracker v. {0}", v);
    }

    private PictureBox pictureBox1;
    private Button btnOK;
    private Label lblCopyright;
    private Label lblProductVersion;
    private Label lblCpol1;
    private LinkLabel lblShowCpol;
    private System.ComponentModel.Container components;
  }
}
