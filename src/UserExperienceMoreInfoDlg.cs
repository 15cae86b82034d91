/*
 * Shows a read-only, borderless block of text loaded from the form's resources, with a single OK
 * button that closes the form through its Cancel dialog result. Construction and disposal follow
 * the same guarded pattern as the other dialogs: if InitializeComponent throws, the form is freed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace sqldbmon
{
  public class UserExperienceMoreInfoDlg : Form
  {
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

    public UserExperienceMoreInfoDlg()
    {      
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UserExperienceMoreInfoDlg));
      this.textBox1 = new TextBox();
      this.button1 = new Button();
      base.SuspendLayout();
      this.textBox1.BorderStyle = BorderStyle.None;
      this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.textBox1.Location = new Point(12, 12);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new Size(450, 199);
      this.textBox1.TabIndex = 2;
      this.textBox1.Text = resources.GetString("textBox1.Text");
      this.button1.DialogResult = DialogResult.Cancel;
      this.button1.Location = new Point(387, 217);
      this.button1.Name = "button1";
      this.button1.Size = new Size(75, 23);
      this.button1.TabIndex = 1;
      this.button1.Text = "OK";
      this.button1.UseVisualStyleBackColor = true;
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.ClientSize = new Size(476, 255);
      base.Controls.Add(this.button1);
      base.Controls.Add(this.textBox1);
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "UserExperienceMoreInfoDlg";
      base.ShowIcon = false;
      base.ShowInTaskbar = false;
      base.StartPosition = FormStartPosition.CenterParent;
      this.Text = "More Info";
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    private TextBox textBox1;
    private Button button1;
    private System.ComponentModel.Container components;
  }
}
