/*
 * Asks the user whether to take part in experience feedback, starting from the current choice and
 * reporting the new one only when OK is pressed. The static entry point reads and writes the
 * caller's flag through a pointer, treating it as one byte where nonzero means true. It returns
 * whether the flag was updated.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace sqldbmon
{
  public class UserExperienceDlg : Form
  {
    public bool m_OptIn;

    #region IDisposable Members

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

    public static unsafe bool ShowUserExperienceDlg(IWin32Window owner, bool* optIn)
    {
      // The flag is read as a byte, so any nonzero value counts as opted in.
      using (UserExperienceDlg f = new UserExperienceDlg(*((byte*)optIn) != 0))
      {
        if (f.ShowDialog(owner) == DialogResult.OK)
        {
          *((byte*)optIn)= f.m_OptIn ? (byte)1 : (byte)0;
          return true;        
        }
      }
      return false;
    }

    public UserExperienceDlg(bool optIn)
    {
      bool initialized = false;
      try
      {
        this.InitializeComponent();
        m_OptIn = optIn;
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UserExperienceDlg));
      this.radioButton1 = new RadioButton();
      this.radioButton2 = new RadioButton();
      this.button1 = new Button();
      this.button2 = new Button();
      this.panel1 = new Panel();
      this.policyLink = new LinkLabel();
      this.moreInfoLink = new LinkLabel();
      this.textBox1 = new TextBox();
      this.panel1.SuspendLayout();
      base.SuspendLayout();
      this.radioButton1.AutoSize = true;
      this.radioButton1.Location = new Point(3, 3);
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.Size = new Size(145, 17);
      this.radioButton1.TabIndex = 1;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = "Yes, I want to participate.";
      this.radioButton1.UseVisualStyleBackColor = true;
      this.radioButton2.AutoSize = true;
      this.radioButton2.Location = new Point(3, 26);
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.Size = new Size(95, 17);
      this.radioButton2.TabIndex = 2;
      this.radioButton2.TabStop = true;
      this.radioButton2.Text = "No, thank you.";
      this.radioButton2.UseVisualStyleBackColor = true;
      this.button1.DialogResult = DialogResult.Cancel;
      this.button1.Location = new Point(261, 281);
      this.button1.Name = "button1";
      this.button1.Size = new Size(75, 23);
      this.button1.TabIndex = 4;
      this.button1.Text = "OK";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new EventHandler(this.button1_Click);
      this.button2.Location = new Point(344, 281);
      this.button2.Name = "button2";
      this.button2.Size = new Size(75, 23);
      this.button2.TabIndex = 5;
      this.button2.Text = "Cancel";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new EventHandler(this.button2_Click);
      this.panel1.Controls.Add(this.radioButton2);
      this.panel1.Controls.Add(this.radioButton1);
      this.panel1.Location = new Point(44, 205);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(282, 53);
      this.panel1.TabIndex = 6;
      this.policyLink.AutoSize = true;
      this.policyLink.Location = new Point(12, 161);
      this.policyLink.Name = "policyLink";
      this.policyLink.Size = new Size(73, 13);
      this.policyLink.TabIndex = 7;
      this.policyLink.TabStop = true;
      this.policyLink.Text = "Privacy Policy";
      this.policyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.policyLink_LinkClicked);
      this.moreInfoLink.AutoSize = true;
      this.moreInfoLink.Location = new Point(331, 161);
      this.moreInfoLink.Name = "moreInfoLink";
      this.moreInfoLink.Size = new Size(86, 13);
      this.moreInfoLink.TabIndex = 8;
      this.moreInfoLink.TabStop = true;
      this.moreInfoLink.Text = "More Information";
      this.moreInfoLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.moreInfoLink_LinkClicked);
      this.textBox1.BorderStyle = BorderStyle.None;
      this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.textBox1.Location = new Point(12, 11);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new Size(405, 124);
      this.textBox1.TabIndex = 3;
      this.textBox1.Text = resources.GetString("textBox1.Text");
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.ClientSize = new Size(431, 316);
      base.Controls.Add(this.moreInfoLink);
      base.Controls.Add(this.policyLink);
      base.Controls.Add(this.panel1);
      base.Controls.Add(this.button2);
      base.Controls.Add(this.button1);
      base.Controls.Add(this.textBox1);
      base.FormBorderStyle = FormBorderStyle.FixedDialog;
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "UserExperienceDlg";
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.CenterParent;
      this.Text = "User Experience Feedback";
      base.Load += new EventHandler(this.UserExperienceDlg_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    private void UserExperienceDlg_Load(object sender, EventArgs e)
    {
      // Sets the radio buttons to the value passed to the constructor.
      if (m_OptIn)
      {
        radioButton1.Select();
      }
      else
      {
        radioButton2.Select();
      }
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // The OK button's Cancel dialog result is applied before this handler runs, so setting OK
      // here replaces it. m_OptIn changes only on this path.
      m_OptIn = radioButton1.Checked;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void button2_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void policyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.contoso.example/legal/privacy.aspx");
    }

    private void moreInfoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The window opens modally with no owner and is disposed when closed.
      using (UserExperienceMoreInfoDlg f = new UserExperienceMoreInfoDlg())
      {
        f.ShowDialog();
      }
    }

    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private Button button1;
    private Button button2;
    private Panel panel1;
    private LinkLabel policyLink;
    private LinkLabel moreInfoLink;
    private TextBox textBox1;
    private System.ComponentModel.Container components;
  }
}
